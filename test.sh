#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, then runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Portable_Sat_Rotor.slnx -c Release -v q -nologo
gcc -shared -fPIC -O2 -o stubs/ptyserial.so stubs/ptyserial.c -ldl
runner="$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# A home of its own keeps the tests' settings apart from the user's. One app domain: Mono's configuration
# files, which the program's settings read at each save, can't be read from two app domains at once.
export HOME="$(mktemp -d)"
status=0
# Into a file, not a pipe: the socat processes the tests start would hold a pipe open if the tests' process died.
xvfb-run -a env LD_PRELOAD="$PWD/stubs/ptyserial.so" mono "$runner" tests/bin/Release/net48/Tests.dll -noappdomain >"$HOME/out.txt" 2>&1 || status=$?
cat "$HOME/out.txt"
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/echo "$((\1-\2-\3-\4)) passed, $((\2+\3)) failed, \4 skipped"/p' "$HOME/out.txt" | tail -1 | sh
exit "$status"
