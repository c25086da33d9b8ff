#!/bin/sh
# Stand-in for the serial device: a pty pair made with socat. The program opens one end (the port
# path below); this script is the other end and shows what arrives on it, as text on standard
# output and as a hex dump on standard error. Mono's SerialPort needs ptyioctl.so preloaded to
# open a pty: this script builds it and says how to start the program with it.
dir=$(cd "$(dirname "$0")" && pwd)
port=${1:-/tmp/welvelio-device}
[ -f "$dir/ptyioctl.so" ] || gcc -shared -fPIC -o "$dir/ptyioctl.so" "$dir/ptyioctl.c" -ldl || exit 1
cat >&2 <<MSG
Device stand-in: type $port in the Port box of the main window.
Start the program with the library preloaded, from the folder it runs in:
  LD_PRELOAD=$dir/ptyioctl.so MONO_IOMAP=all mono WelveLio.exe
What the program sends shows below. Ctrl-C ends the device.
MSG
exec socat -x -u pty,raw,echo=0,link="$port" STDOUT
