#!/bin/sh
# Builds the launcher and starts it under Mono once a job; run it under a display (xvfb-run).
dotnet build -v q >/dev/null || exit 1
exe=$PWD/bin/Debug/net48/DevedeLauncher.exe pass=0 fail=0
# devede.exe is looked for beside the launcher; the starts run from another folder.
cp stubs/devede.exe bin/Debug/net48/ && cd /
check() { if [ "$2" = "$3" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL $1: got '$2'"; fi; }
check plain "$(timeout 30 mono $exe)" "devede.exe"
check imgburn "$(timeout 30 mono $exe -imgburn)" "devede.exe -imgburn"
# Without devede.exe beside it the start fails: the error box shows, OK closes it, the launcher ends.
rm "${exe%/*}/devede.exe"; timeout 30 mono $exe & pid=$!
w=$(timeout 20 xdotool search --sync --name "DeVeDe Launch Error") && xdotool key --window "$w" Return && wait $pid
check error "$?" 0
echo "$pass passed, $fail failed"
[ $fail = 0 ]
