#!/bin/sh
# Builds the native stand-ins (see src/*.c) into stubs/native/lib/ with the machine's C compiler.
set -e
cd "$(dirname "$0")"
CC=${CC:-cc}
mkdir -p lib
$CC -shared -fPIC -O2 -Wall -o lib/libpkginfo.so src/pkginfo.c
$CC -shared -fPIC -O2 -Wall -o lib/libRIPInfo.so src/pkginfo.c
$CC -shared -fPIC -O2 -Wall -o lib/libVzCore.so src/VzCore.c
$CC -shared -fPIC -O2 -Wall -o lib/libatrsimg.so src/atrsimg.c
$CC -shared -fPIC -O2 -Wall -o lib/libAppLic.so src/AppLic.c
