#!/usr/bin/env bash
# The one test command: builds the pty shim (stubs/ptyshim.so) and the device stand-in (stubs/DeviceStandIn),
# then runs tests/SyreMex.Tests under a virtual display with the shim preloaded, and exits with its status.
# Extra arguments go to `dotnet test`, e.g. tests/run.sh --filter frmMainTests
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
gcc -shared -fPIC -o "$root/stubs/ptyshim.so" "$root/stubs/ptyshim.c" -ldl
dotnet build "$root/stubs/DeviceStandIn/DeviceStandIn.csproj" -nologo -v q
exec xvfb-run -a env LD_PRELOAD="$root/stubs/ptyshim.so" dotnet test "$root/tests/SyreMex.Tests" "$@"
