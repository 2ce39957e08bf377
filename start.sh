#!/bin/bash
# Builds the program and starts it against the sensors stand-in (stubs/sensors.py) on COM4.
# With no arguments the unit is an 8-input satellite numbered 10..17; arguments (MAC:NUMBER ...)
# give another unit. The program runs in its output folder, where the stand-in links COM4.
set -e
ROOT="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$ROOT/src" -nologo -v q
gcc -shared -fPIC -o "$ROOT/stubs/libptyserial.so" "$ROOT/stubs/ptyserial.c" -ldl
cd "$ROOT/src/bin/Debug/net48"
if [ $# -eq 0 ]; then
    set -- 31542B3C4D5E:10 32542B3C4D5F:11 33542B3C4D60:12 34542B3C4D61:13 \
           35542B3C4D62:14 36542B3C4D63:15 37542B3C4D64:16 38542B3C4D65:17
fi
python3 "$ROOT/stubs/sensors.py" COM4 "$@" &
trap 'kill $! 2>/dev/null' EXIT
while [ ! -L COM4 ]; do sleep 0.1; done
PATH="$ROOT/stubs:$PATH" LD_PRELOAD="$ROOT/stubs/libptyserial.so" mono "Device Configurator.exe"
