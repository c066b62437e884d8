#!/usr/bin/env bash
# Starts the server stand-in, then the app on the phone stand-in (reads commands on stdin).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build CynoTo.sln -v q -nologo > /dev/null
dotnet run --no-build --project stubs/Api > /dev/null 2>&1 &
api=$!
trap 'kill $api' EXIT
sleep 3
dotnet run --no-build --project stubs/Device
