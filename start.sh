#!/bin/sh
# Builds if needed, points the update check at the stand-in document in stubs/update, places the
# stand-in updater beside the program and starts it under Mono.
set -e
top=$(cd "$(dirname "$0")" && pwd)
out="$top/src/N_Vision/bin/Release/net48"
dotnet build "$top/src/N_Vision/N_Vision.csproj" -c Release -nologo -v q
sed -i "s#<value>[^<]*Version.xml</value>#<value>file://$top/stubs/update/Version.xml</value>#" "$out/N_Vision.exe.config"
cp "$top/stubs/Update.exe" "$out/Update.exe"
cd "$out"
MONO_IOMAP=all exec mono N_Vision.exe
