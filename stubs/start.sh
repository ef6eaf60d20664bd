#!/usr/bin/env bash
# Brings LORLANO up against the tester stand-in on this machine (run as root, under a DISPLAY):
# builds, makes a pseudo-terminal pair with socat (/dev/ttyUSB0 for the program, the other end
# for the tester), starts the tester stand-in on stubs/records.txt, then the program through the
# receive-event host stand-in, both with the modem-line ioctl library loaded. The tester's log
# goes to this terminal. Closing the window ends the tester and socat.
set -e
cd "$(dirname "$0")/.."
dotnet build -nologo -v q stubs/Host/Host.csproj
dotnet build -nologo -v q stubs/Tester/Tester.csproj
mkdir -p stubs/bin
gcc -shared -fPIC -O2 -o stubs/bin/ptyioctl.so stubs/ptyioctl.c -ldl
export LD_PRELOAD=$PWD/stubs/bin/ptyioctl.so
socat pty,link=/dev/ttyUSB0,raw,echo=0 pty,link=/tmp/lorlano-tester,raw,echo=0 &
socat=$!
trap 'kill $tester $socat 2>/dev/null' EXIT
while [ ! -e /dev/ttyUSB0 ] || [ ! -e /tmp/lorlano-tester ]; do sleep 0.1; done
mono stubs/Tester/bin/Debug/net48/Tester.exe /tmp/lorlano-tester stubs/records.txt &
tester=$!
mono stubs/Host/bin/Debug/net48/Host.exe
