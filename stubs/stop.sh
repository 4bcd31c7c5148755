#!/usr/bin/env bash
# Stops the stand-ins that start.sh started: the processes whose pids it recorded in logs/pids.
cd "$(dirname "$0")"
[ -f logs/pids ] && kill $(cat logs/pids) 2>/dev/null
rm -f logs/pids /dev/ttyS9 /dev/usb/lp0 /dev/ttyUSB9 /dev/rfcomm0
true
