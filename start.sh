#!/usr/bin/env bash
# Starts the toolkit with the device stand-ins (stubs/) behind serial ports, on $DISPLAY (under Xvfb when none is set).
# Port /dev/ttyS8N (and COM8N in this folder, for the Flow Totalizer window) plays the device kind listed below.
set -e
root=$(cd "$(dirname "$0")" && pwd); cd "$root"
gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
dotnet build src/SyreMex.csproj -nologo -v q
dotnet build stubs/DeviceStandIn/DeviceStandIn.csproj -nologo -v q
kinds="wiom minia cic totalizer sentinel linkscout pressurescout gateway nodechecker"
n=0; pids=""
for k in $kinds; do
  bash stubs/standin.sh "$k" "$n" "$root" & pids="$pids $!"
  echo "/dev/ttyS8$n (COM8$n): $k"
  n=$((n + 1))
done
trap 'kill $pids 2>/dev/null' EXIT
run="env LD_PRELOAD=$root/stubs/ptyshim.so mono src/bin/Debug/net48/SyreMex.exe"
if [ -n "$DISPLAY" ]; then $run; else xvfb-run -a $run; fi
