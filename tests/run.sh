#!/usr/bin/env bash
# Builds the program and its tests, starts the SIP server and far end from stubs/, and runs the
# tests under Mono (inside xvfb-run, one at a time: the SIP manager is a singleton).
set -e
cd "$(dirname "$0")/.."
bash stubs/services.sh
dotnet build tests/Tests.csproj
MONO_IOMAP=all xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
    tests/bin/Debug/net48/Tests.dll -parallel none
