#!/usr/bin/env bash
# The test command: builds LORLANO, its stand-ins and the tests, then runs the xunit tests under
# Mono and Xvfb with the pty ioctl stand-in loaded, in a mount namespace of their own (run as root:
# the tests link /dev/ttyUSB9 and bind /dev/null over /dev/ttyS0 there).
set -e
cd "$(dirname "$0")/.."
dotnet build -nologo -v q tests/LORLANO.Tests.csproj
mkdir -p stubs/bin
gcc -shared -fPIC -O2 -o stubs/bin/ptyioctl.so stubs/ptyioctl.c -ldl
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
set +e
LD_PRELOAD=$PWD/stubs/bin/ptyioctl.so timeout 600 unshare --mount xvfb-run -a mono "$runner" tests/bin/Debug/net48/LORLANO.Tests.dll -parallel none | tee tests/bin/run.log
status=${PIPESTATUS[0]}
read -r total failed skipped < <(sed -n 's/.*Total: \([0-9]*\), Errors: [0-9]*, Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3/p' tests/bin/run.log | tail -1)
echo "$((${total:-0} - ${failed:-0} - ${skipped:-0})) passed, ${failed:-0} failed, ${skipped:-0} skipped"
exit "$status"
