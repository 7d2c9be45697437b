#!/usr/bin/env bash
# Builds the program into out/ and runs it as its users do, under Mono with a display.
cd "$(dirname "$0")"
dotnet build -o out src/Registration/SetITHitWebDAVServerLicense/SetITHitWebDAVServerLicense || exit 1
p=0 f=0
check() { # name, exit code, count of wizard lines, arguments
  local name=$1 code=$2 wizard=$3; shift 3
  out=$(timeout 60 xvfb-run -a mono out/SetITHitWebDAVServerLicense.exe "$@"); rc=$?
  if [ $rc = $code ] && [ $(grep -c 'Registration refused' <<<"$out") = $wizard ]; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $name (exit $rc): $out"; fi
}
check license 0 1 license
check 'no argument' 1 0
check 'other argument' 0 0 other
echo "$p passed, $f failed"
[ $f = 0 ]
