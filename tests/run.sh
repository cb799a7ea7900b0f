#!/bin/bash
# Runs each command in a new BTIL folder and checks the files it leaves.
src=$(cd "$(dirname "$0")/../src" && pwd)
dotnet build "$src" >/dev/null || { echo "0 passed, 1 failed"; exit 1; }
cd "$(mktemp -d)"
mkdir -p legacy/sub bmp new
echo l >legacy/sub/a; echo b >bmp/b; echo n >new/n
pass=0 fail=0
run() { "$src/bin/Debug/net10.0/SetBTIL" "$@"; }
check() { if eval "$2"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }
run ARCHIVELEGACY; check ARCHIVELEGACY 'diff -r legacy archive/legacy-*'
run ARCHIVEBMP; check ARCHIVEBMP 'diff -r bmp archive/bmp-*'
run legacy; check legacy 'diff -r legacy current'
run BMP; check BMP 'diff -r bmp current'
out=$(run SHOW); check SHOW 'grep -qx legacy <<<"$out" && grep -qxE "archive/bmp-[0-9]{14}" <<<"$out"'
LANG=tr_TR run synchronize new; check SYNCHRONIZE 'diff -r new bmp'
out=$(run SYNCHRONIZE missing); check "SYNCHRONIZE missing" '[ "$out" = "missing not found" ] && diff -r new bmp'
run SETCURRENT saved x; check SETCURRENT 'diff -r bmp archive/saved'
before=$(find . | sort)
out=$(run WRONG); check "wrong command" 'grep -q SETCURRENT <<<"$out" && [ "$(find . | sort)" = "$before" ]'
rm -rf "$PWD"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
