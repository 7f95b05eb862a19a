#!/bin/bash
# Starts the program against the DTU stand-in (all of it stand-ins for the host and the device):
# a pseudo-terminal pair in place of the serial cable, the program's end listed as /dev/ttyUSB9,
# the DTU stand-in on the other end (its hex log in /tmp/dtu-standin.log), and the program
# through the DataReceived launcher, under Xvfb when no DISPLAY is set. Closing the program ends
# the stand-in and socat.
set -e
cd "$(dirname "$0")/.."
PORT=${DTU_PORT:-/dev/ttyUSB9}
DEVICE=/tmp/dtu-device
LOG=${DTU_LOG:-/tmp/dtu-standin.log}
dotnet build stubs/DtuHost/DtuHost.csproj -nologo -v q
dotnet build stubs/DtuStandIn/DtuStandIn.csproj -nologo -v q
mkdir -p stubs/bin
gcc -shared -fPIC -o stubs/bin/ptyshim.so stubs/ptyshim.c -ldl

socat pty,raw,echo=0,link="$PORT" pty,raw,echo=0,link="$DEVICE" &
socat_pid=$!
trap 'kill $dtu_pid $socat_pid 2>/dev/null || true' EXIT
for i in $(seq 50); do [ -e "$PORT" ] && [ -e "$DEVICE" ] && break; sleep 0.1; done
mono stubs/DtuStandIn/bin/Debug/net48/DtuStandIn.exe "$DEVICE" > "$LOG" &
dtu_pid=$!
echo "DTU stand-in on $DEVICE, program port $PORT, log $LOG"

run=(env LD_PRELOAD="$PWD/stubs/bin/ptyshim.so" mono stubs/DtuHost/bin/Debug/net48/DtuHost.exe)
if [ -z "$DISPLAY" ]; then
    xvfb-run -a "${run[@]}"
else
    "${run[@]}"
fi
