#!/usr/bin/env bash
# Stand-in for the serial device: a socat pty pair whose first end serves as the program's port.
# Usage: stubs/serial.sh COMMAND...
# Builds ttymodem.c (see its top) into a fresh temporary folder, starts socat, exports
# SERIAL_PORT (the port's path) and LD_PRELOAD (the library), runs COMMAND, then ends socat,
# removes the folder and exits with COMMAND's status.
set -u
here=$(cd "$(dirname "$0")" && pwd)
dir=$(mktemp -d)
gcc -shared -fPIC -o "$dir/ttymodem.so" "$here/ttymodem.c" -ldl || { rm -rf "$dir"; exit 1; }
socat pty,raw,echo=0,link="$dir/port" pty,raw,echo=0,link="$dir/peer" &
socat_pid=$!
for i in $(seq 100)
do
    [ -e "$dir/port" ] && [ -e "$dir/peer" ] && break
    sleep 0.1
done
export SERIAL_PORT="$dir/port"
export LD_PRELOAD="$dir/ttymodem.so"
echo "Serial port: $SERIAL_PORT"
"$@"
status=$?
kill "$socat_pid"
wait "$socat_pid" 2>/dev/null
rm -rf "$dir"
exit $status
