#!/usr/bin/env bash
# Starts the service (Quavenor.Host) under Mono on 127.0.0.1, with the stand-ins of stubs/ it reaches:
# the head-office cloud and a network receipt printer, on the ports of the host's config file. Ctrl+C stops all.
set -eo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
bin=Quavenor.Host/bin/Debug/net48
config=Quavenor.Host/App.config
if [ ! -f "$bin/Quavenor.Host.exe" ] || [ -n "$(find . \( -name '*.cs' -o -name '*.csproj' -o -name '*.config' -o -name '*.sql' \) -newer "$bin/Quavenor.Host.exe" -not -path '*/bin/*' -not -path '*/obj/*' | head -1)" ]; then
    dotnet build Quavenor.sln -nologo -v q
fi
setting() { sed -n "s|.*key=\"$1\" value=\"\([^\"]*\)\".*|\1|p" "$config"; }

mkdir -p run
pids=()
trap 'kill "${pids[@]}" 2>/dev/null' EXIT INT TERM
if [ -f stubs/CloudStandIn/bin/Debug/net48/CloudStandIn.exe ]; then
    cloudport=$(setting CloudUrl | sed 's|.*:||')
    mono stubs/CloudStandIn/bin/Debug/net48/CloudStandIn.exe "$cloudport" "$(setting CloudWebService)" > run/cloud.log 2>&1 &
    pids+=($!)
fi
if [ -f stubs/EscPosPrinter/bin/Debug/net48/EscPosPrinter.exe ]; then
    mono stubs/EscPosPrinter/bin/Debug/net48/EscPosPrinter.exe "$(setting PrinterPort)" run/printer > run/printer.log 2>&1 &
    pids+=($!)
fi
if [ ! -f "$bin/libTSCLIB.so" ] && command -v gcc > /dev/null; then
    gcc -shared -fPIC -o "$bin/libTSCLIB.so" stubs/TSCLIB/tsclib.c
fi
sleep 2
cd "$bin"
mono Quavenor.Host.exe &
pids+=($!)
wait $!
