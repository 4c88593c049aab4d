#!/bin/sh
# Stand-in build: compiles the native stand-ins (libkernel32ini.so, libptyshim.so) into $1 (default: <repo>/out).
set -e
here=$(cd "$(dirname "$0")" && pwd)
out=${1:-$here/../out}
mkdir -p "$out"
gcc -shared -fPIC -O2 -Wall -o "$out/libkernel32ini.so" "$here/kernel32ini.c"
gcc -shared -fPIC -O2 -Wall -o "$out/libptyshim.so" "$here/ptyshim.c" -ldl
