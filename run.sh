#!/usr/bin/env bash
# Starts Dravoro Connector here: built by the .NET SDK, run by Mono, under Xvfb when there is no
# display. The stand-ins from stubs/ are started unless something listens on their port already:
# the Dravoro service on 127.0.0.1:5080 (its state goes to $DRAVORO_STATE) and SQL Server on
# 127.0.0.1:14330 (the databases of the POHODA stand-in, in $POHODA_DATA_DIR). The notepad.exe
# stand-in is put on PATH; the POHODA and MRP K/S stand-ins run when an export points at them.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build DravoroConnector.sln -nologo -v q
export MONO_IOMAP=all PATH="$PWD/stubs/Notepad:$PATH"
listening() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
pids=()
if ! listening 5080; then
  dotnet stubs/DravoroService/bin/Debug/net10.0/DravoroService.dll --urls http://127.0.0.1:5080 \
    --seed stubs/DravoroService/seed.json --state "${DRAVORO_STATE:-${TMPDIR:-/tmp}/dravoro-state.json}" &
  pids+=($!)
fi
if ! listening 14330; then
  dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServerStandIn.dll --port 14330 --pohoda stubs/Pohoda/pohoda.json &
  pids+=($!)
fi
trap '[ ${#pids[@]} -eq 0 ] || kill "${pids[@]}" 2>/dev/null' EXIT
if [ -z "${DISPLAY:-}" ]; then
  xvfb-run -a mono src/bin/Debug/net48/DravoroConnector.exe
else
  mono src/bin/Debug/net48/DravoroConnector.exe
fi
