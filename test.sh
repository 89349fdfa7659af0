#!/bin/sh
# Builds the program with the setupapi.dll stand-in beside it, then runs it as a user does.
cd "$(dirname "$0")" && repo=$(pwd)
dotnet build src -o out -v q && gcc -shared -fPIC -o out/setupapi.dll stubs/setupapi.c || exit 1
t=$(mktemp -d) && mkdir -p "$t/a/Drivers" "$t/b" "$t/win/INF"
echo '[Version]' > "$t/a/Drivers/slabvcp.inf"
run() { (cd "$t/$1" && WINDIR="$t/win" dotnet "$repo/out/DTRDriverSetup.dll"); }
pass=0 fail=0
check() { if [ "$2" = "$3" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1: $2"; fi; }
check "installs the INF" "$(run a) $(cmp "$t/a/Drivers/slabvcp.inf" "$t/win/INF/oem0.inf" && echo copied)" "True copied"
check "no INF in the folder" "$(run b)" "False"
rm -rf "$t"
echo "$pass passed, $fail failed"
[ "$fail" -eq 0 ]
