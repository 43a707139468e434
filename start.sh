#!/usr/bin/env bash
# Builds, starts the stand-in server on 127.0.0.1:8765 and starts the program (under Xvfb when there is no display).
set -eo pipefail
cd "$(dirname "$0")"
dotnet build QuaveTro.sln -nologo -v q
mono stubs/StandInServer/bin/Debug/net48/StandInServer.exe 8765 &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
for i in $(seq 100); do (echo > /dev/tcp/127.0.0.1/8765) 2>/dev/null && break; sleep 0.2; done
cd 001_QuaveTroMain/bin/Debug/net48
if [ -n "$DISPLAY" ]; then
    MONO_IOMAP=all mono QuaveTro.Main.exe
else
    MONO_IOMAP=all xvfb-run -a mono QuaveTro.Main.exe
fi
