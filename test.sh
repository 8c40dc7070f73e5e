#!/usr/bin/env bash
# Builds the whole solution and runs the tests under Mono.
set -eo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Quavenor.sln -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
mono "$runner" tests/Quavenor.Tests/bin/Debug/net48/Quavenor.Tests.dll -noshadow -parallel none "$@"
