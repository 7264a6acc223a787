#!/bin/sh
# Starts the device stand-in (a stand-in for a GF40, ZEN16 or P2P meter, not a device):
#   stubs/standin.sh KIND NAME [TCP_PORT [SERIAL_NUMBER]]     e.g. stubs/standin.sh zen16 zen16 1502
# Makes the socat pty pair /tmp/NAME-dev (stand-in end) and /tmp/NAME-prog (program end), then
# runs DeviceStandIn on /tmp/NAME-dev and 127.0.0.1:TCP_PORT (default 1502) until stopped.
# SERIAL_NUMBER replaces the data file's serial number (two units of one kind side by side).
# Builds nothing: build stubs/DeviceStandIn (dotnet build) and stubs/ptyshim/ptyshim.so first.
set -e
[ $# -ge 2 ] || { echo "usage: $0 gf40|zen16|p2p NAME [TCP_PORT [SERIAL_NUMBER]]" >&2; exit 2; }
kind=$1 name=$2 port=${3:-1502}
serial=${4:+--serial-number $4}
here=$(cd "$(dirname "$0")" && pwd)
exe=${STANDIN_EXE:-$here/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe}
shim=$here/ptyshim/ptyshim.so
for f in "$exe" "$shim"; do [ -f "$f" ] || { echo "$0: $f is not built" >&2; exit 1; }; done

rm -f "/tmp/$name-dev" "/tmp/$name-prog"
socat "pty,raw,echo=0,link=/tmp/$name-dev" "pty,raw,echo=0,link=/tmp/$name-prog" &
socat_pid=$!
while [ ! -e "/tmp/$name-dev" ] || [ ! -e "/tmp/$name-prog" ]; do sleep 0.1; done
LD_PRELOAD=$shim mono "$exe" --kind "$kind" --tcp "$port" --serial "/tmp/$name-dev" $serial &
standin_pid=$!
trap 'kill $standin_pid $socat_pid 2>/dev/null; wait' EXIT INT TERM
echo "standin.sh: $kind stand-in for the program: serial port /tmp/$name-prog" \
     "(run the program with LD_PRELOAD=$shim), Modbus TCP 127.0.0.1:$port"
wait $standin_pid
