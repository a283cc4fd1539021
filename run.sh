#!/usr/bin/env bash
# Starts Dravoro Connector here: built by the .NET SDK, run by Mono, under Xvfb when there is no
# display. The Dravoro service stand-in is started on 127.0.0.1:5080 unless something listens
# there already (its state goes to $DRAVORO_STATE), and the notepad.exe stand-in is put on PATH.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build DravoroConnector.sln -nologo -v q
export MONO_IOMAP=all PATH="$PWD/stubs/Notepad:$PATH"
if ! (exec 3<>/dev/tcp/127.0.0.1/5080) 2>/dev/null; then
  dotnet stubs/DravoroService/bin/Debug/net10.0/DravoroService.dll --urls http://127.0.0.1:5080 \
    --seed stubs/DravoroService/seed.json --state "${DRAVORO_STATE:-${TMPDIR:-/tmp}/dravoro-state.json}" &
  trap 'kill $! 2>/dev/null' EXIT
fi
if [ -z "${DISPLAY:-}" ]; then
  xvfb-run -a mono src/bin/Debug/net48/DravoroConnector.exe
else
  mono src/bin/Debug/net48/DravoroConnector.exe
fi
