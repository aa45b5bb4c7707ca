#!/bin/sh
# Builds the program and its tests, then runs all tests under Mono on a virtual display.
set -e
top=$(cd "$(dirname "$0")" && pwd)
dotnet build "$top/tests/N_Vision.Tests/N_Vision.Tests.csproj" -c Release -nologo -v q
cd "$top/tests/N_Vision.Tests/bin/Release/net48"
MONO_IOMAP=all xvfb-run -a -s "-screen 0 1600x1200x24" mono N_Vision.Tests.exe -noColor "$@"
