#!/usr/bin/env bash
# Starts the stand-ins for a run of PrinterConfigurator on this machine (as root, with socat, gcc
# and python3): the printer on 127.0.0.1:9100, its serial-type device paths /dev/ttyS9,
# /dev/usb/lp0, /dev/ttyUSB9 and /dev/rfcomm0, and the update server on 127.0.0.1:8000, to which
# the built PrinterConfigurator.exe.config is pointed. Logs go to stubs/logs/. Stop with stubs/stop.sh.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p logs build
gcc -shared -fPIC -o build/ptyioctl.so ptyioctl.c -ldl
python3 make_firmware.py >/dev/null
python3 printer.py 9100 > logs/printer.log 2>&1 &
echo $! > logs/pids
(cd updates && exec python3 -m http.server 8000 --bind 127.0.0.1) > logs/http.log 2>&1 &
echo $! >> logs/pids
sleep 1
mkdir -p /dev/usb
devices="/dev/ttyS9 /dev/usb/lp0 /dev/ttyUSB9 /dev/rfcomm0"
for dev in $devices; do
	socat PTY,link=$dev,raw,echo=0 TCP:127.0.0.1:9100 >> logs/socat.log 2>&1 &
	echo $! >> logs/pids
done
sleep 1
for dev in $devices; do
	# Holding each pty open keeps a program's close from hanging it up before socat has read
	# what was written: the programs open and close some devices for every exchange.
	(exec 3<>$dev; exec sleep infinity) &
	echo $! >> logs/pids
done
config=../PrinterConfigurator/bin/Debug/net48/PrinterConfigurator.exe.config
if [ -f "$config" ]; then
	sed -i 's|<value>https\?://[^<]*/</value>|<value>http://127.0.0.1:8000/</value>|' "$config"
fi
echo "Stand-ins started. Start PrinterConfigurator with:"
echo "  LD_PRELOAD=$PWD/build/ptyioctl.so PATH=$PWD/bin:\$PATH MONO_IOMAP=all mono PrinterConfigurator/bin/Debug/net48/PrinterConfigurator.exe"
