#!/usr/bin/env bash
# Installs what a new machine lacks, builds, starts the stand-in server on 127.0.0.1:8765 and starts the program
# through the Taobao-login stand-in (under Xvfb when there is no display).
set -eo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb
fi
dotnet build QuaveTro.sln -nologo -v q
mono stubs/StandInServer/bin/Debug/net48/StandInServer.exe 8765 &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
for i in $(seq 100); do (echo > /dev/tcp/127.0.0.1/8765) 2>/dev/null && break; sleep 0.2; done
# Beside the program, under a name whose ini file is the program's own (stubs/TaobaoLogin/Program.cs).
cp stubs/TaobaoLogin/bin/Debug/net48/TaobaoLogin.exe QuaveTro.Main/bin/Debug/net48/QuaveTro.Main.TaobaoLogin
cd QuaveTro.Main/bin/Debug/net48
if [ -n "$DISPLAY" ]; then
    MONO_IOMAP=all mono QuaveTro.Main.TaobaoLogin
else
    MONO_IOMAP=all xvfb-run -a mono QuaveTro.Main.TaobaoLogin
fi
