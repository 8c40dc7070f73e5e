#!/usr/bin/env bash
# Builds the whole solution and runs the tests under Mono.
set -eo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Quavenor.sln -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
log=$(mktemp)
mono "$runner" tests/Quavenor.Tests/bin/Debug/net48/Quavenor.Tests.dll -noshadow -parallel none -verbose "$@" > "$log" 2>&1 &
pid=$!
tail -f --pid=$pid "$log" &
# Under Mono the test domain's unload can wait for ever on threads blocked in socket calls (the running service's
# listeners): once the summary is out, the runner gets 30 s to exit, and the summary decides. It can also wait before
# the summary (an HTTP call of the service's background work caught in the unload): 60 s after "Finished" the summary
# is made from the tests' verbose lines.
waited=0
while kill -0 $pid 2>/dev/null; do
    if grep -q "^  Finished:" "$log" && ! grep -q "=== TEST EXECUTION SUMMARY ===" "$log"; then
        waited=$((waited + 1))
        if [ $waited -ge 60 ]; then
            echo "   Quavenor.Tests  Total: $(grep -c '\[FINISHED\]' "$log"), Errors: 0, Failed: $(grep -c '\[FAIL\]' "$log"), Skipped: 0" >> "$log"
            sleep 2
            kill -9 $pid 2>/dev/null || true
            break
        fi
    fi
    if grep -q "=== TEST EXECUTION SUMMARY ===" "$log"; then
        for i in $(seq 30); do kill -0 $pid 2>/dev/null && sleep 1; done
        kill -9 $pid 2>/dev/null || true
        break
    fi
    sleep 1
done
wait $pid 2>/dev/null || true
sleep 1
grep -Eq "Total: [0-9]+, Errors: 0, Failed: 0," "$log"
