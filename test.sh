#!/bin/sh
# Builds the launcher and starts it under Mono once a job; run it under a display (xvfb-run).
dotnet build -v q >/dev/null || exit 1
exe=bin/Debug/net48/DevedeLauncher.exe pass=0 fail=0
check() { if [ "$2" = "$3" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL $1: got '$2'"; fi; }
check plain "$(PATH="$PWD/stubs:$PATH" timeout 30 mono $exe)" "devede.exe"
check imgburn "$(PATH="$PWD/stubs:$PATH" timeout 30 mono $exe -imgburn)" "devede.exe -imgburn"
# Without stubs/ on PATH the start fails: the error box shows, OK closes it, the launcher ends.
timeout 30 mono $exe & pid=$!
w=$(timeout 20 xdotool search --sync --name "DeVeDe Launch Error") && xdotool key --window "$w" Return && wait $pid
check error "$?" 0
echo "$pass passed, $fail failed"
[ $fail = 0 ]
