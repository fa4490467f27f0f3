#!/usr/bin/env bash
# Starts the program with the stand-ins: the rotor on the serial port ROTOR_PORT (a socat pty, /dev/ttyUSB0 by default)
# and the LD_PRELOAD library that lets Mono open a pty as a serial port. Under xvfb-run where there is no display.
set -euo pipefail
cd "$(dirname "$0")/.."
port="${ROTOR_PORT:-/dev/ttyUSB0}"
dotnet build Portable_Sat_Rotor.slnx -c Release -v q -nologo >/dev/null
gcc -shared -fPIC -O2 -o stubs/ptyserial.so stubs/ptyserial.c -ldl
socat pty,raw,echo=0,link="$port" EXEC:"mono $PWD/stubs/Rotor/bin/Release/net48/Rotor.exe" &
trap 'kill $! 2>/dev/null' EXIT
sleep 1
run=(env LD_PRELOAD="$PWD/stubs/ptyserial.so" mono src/bin/Release/net48/Portable_Sat_Rotor.exe)
if [ -n "${DISPLAY:-}" ]; then "${run[@]}"; else xvfb-run -a "${run[@]}"; fi
