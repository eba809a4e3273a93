#!/usr/bin/env bash
# Starts YFGW510Tool against the YFGW510 stand-in: builds the solution and the modem-ioctl
# stand-in for the cable, links a pseudo-terminal at /dev/ttyUSB9 (listed by the login window)
# to the stand-in console with socat, then runs the tool under Mono from its output folder.
# Extra arguments are stand-in settings, e.g.  userfirstlogin=yes wlanc2=no
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
port="${YFGW510_PORT:-/dev/ttyUSB9}"

dotnet build "$root/YFGW510.sln" -v q -nologo
gcc -shared -fPIC -O2 -o "$root/stubs/YFGW510Stub/bin/libmodemioctl.so" "$root/stubs/YFGW510Stub/modem_ioctl.c" -ldl

socat pty,raw,echo=0,link="$port" "EXEC:mono $root/stubs/YFGW510Stub/bin/Debug/net48/YFGW510Stub.exe $*" &
socat_pid=$!
trap 'kill $socat_pid 2>/dev/null || true' EXIT
for _ in $(seq 50); do [ -e "$port" ] && break; sleep 0.1; done

cd "$root/002_YFGW510Tool/bin/Debug/net48"
LD_PRELOAD="$root/stubs/YFGW510Stub/bin/libmodemioctl.so" mono YFGW510Tool.exe
# A restart (GUIMethod.ReLogIn) starts a new instance before this one ends: keep the stand-in for it.
while pgrep -f "$PWD/YFGW510Tool.exe" >/dev/null; do sleep 1; done
