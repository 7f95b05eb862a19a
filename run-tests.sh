#!/bin/bash
# Builds everything and runs every test: Mono runs the net48 tests under Xvfb, with the
# modem-line shim (stubs/ptyshim.c) preloaded so that SerialPort can open a pseudo-terminal.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p stubs/bin
gcc -shared -fPIC -o stubs/bin/ptyshim.so stubs/ptyshim.c -ldl
LD_PRELOAD="$PWD/stubs/bin/ptyshim.so" xvfb-run -a dotnet test tests/DtuDebugger.Tests.csproj "$@"
