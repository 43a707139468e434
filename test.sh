#!/usr/bin/env bash
# Installs what a new machine lacks, builds the solution, starts the stand-in server,
# runs the tests under Xvfb and prints "N passed, N failed" last.
set -eo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null; then
    apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb
fi
dotnet build QuaveTro.sln -nologo -v q
out=tests/QuaveTro.Tests/bin/Debug/net48
rm -rf "$out/data" "$out/log" "$out"/*.ini
mono stubs/StandInServer/bin/Debug/net48/StandInServer.exe 8765 &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
for i in $(seq 100); do (echo > /dev/tcp/127.0.0.1/8765) 2>/dev/null && break; sleep 0.2; done
# The runner sits beside the tests, so that Application.StartupPath (data/, edm/) is the test folder.
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/* "$out"/
cd "$out"
MONO_IOMAP=all timeout 1200 xvfb-run -a mono xunit.console.exe QuaveTro.Tests.dll -noshadow -xml r.xml || true
summary=$(grep -o '<assembly [^>]*' r.xml | sed -E 's/.*passed="([0-9]+)" failed="([0-9]+)".*/\1 passed, \2 failed/')
echo "$summary"
[[ "$summary" =~ ^[1-9][0-9]*\ passed,\ 0\ failed$ ]]
