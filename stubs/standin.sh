#!/usr/bin/env bash
# standin.sh - puts a device stand-in (stubs/DeviceStandIn, one device kind) behind a serial port, in place of
# the real device on a real serial port. Usage: stubs/standin.sh <kind> <N> [workdir]
# Runs in the foreground until stopped: the port is /dev/ttyS8<N> (a pseudo-terminal, listed by the program's
# port lists) and, while it runs, COM8<N> in workdir (default: the current folder) links to it, for windows
# that open only names starting with "COM" (Mono opens a relative port name in the working folder).
# The program must run with LD_PRELOAD=<abs>/stubs/ptyshim.so to open a pseudo-terminal as a serial port.
# DEVICE_STANDIN_EXE overrides the path of DeviceStandIn.exe.
kind=$1; n=$2; work=${3:-.}
if [ -z "$kind" ] || [ -z "$n" ]; then echo "usage: $0 <kind> <N> [workdir]" >&2; exit 2; fi
exe=${DEVICE_STANDIN_EXE:-$(cd "$(dirname "$0")" && pwd)/DeviceStandIn/bin/Debug/net48/DeviceStandIn.exe}
com=$(cd "$work" && pwd)/COM8$n
trap 'rm -f "$com"; [ -z "$watch" ] || kill $watch 2>/dev/null' EXIT
# The test fixture (tests/SyreMex.Tests/StandIn.cs) starts this with setsid and STANDIN_WATCH_PID set to the
# test process, so the stand-in also stops when the tests end without stopping it.
if [ -n "$STANDIN_WATCH_PID" ]; then
  ( while kill -0 "$STANDIN_WATCH_PID" 2>/dev/null; do sleep 1; done; kill -TERM -- -$$ ) &
  watch=$!
fi
ln -sfn /dev/ttyS8$n "$com"
socat PTY,link=/dev/ttyS8$n,raw,echo=0 EXEC:"mono $exe $kind" &
sock=$!
trap 'kill $sock 2>/dev/null; exit 143' TERM INT HUP
wait $sock
