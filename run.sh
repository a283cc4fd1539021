#!/usr/bin/env bash
# Starts Dravoro Connector here: built by the .NET SDK, run by Mono, under Xvfb when there is no
# display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build DravoroConnector.sln -nologo -v q
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a mono src/bin/Debug/net48/DravoroConnector.exe
fi
exec mono src/bin/Debug/net48/DravoroConnector.exe
