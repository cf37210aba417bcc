#!/usr/bin/env bash
# Builds the program, then starts it under mono as the README does, in a small Git-like folder.
set -u
root=$(cd "$(dirname "$0")/.." && pwd)
dotnet build -c Release "$root/src" >/dev/null || exit 1
exe="$root/src/bin/Release/net48/CopyGitFileToFolder.exe"
git=$(mktemp -d); cd "$git"
mkdir -p docs/guide; echo top >top.txt; echo old >docs/guide/deep.md
run() { MONO_IOMAP=all mono "$exe" "$@" >/dev/null 2>&1; }
passed=0 failed=0
check() { if "$@"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $*"; fi; }
run top.txt docs/guide/deep.md out
check cmp -s top.txt out/top.txt
check cmp -s docs/guide/deep.md out/docs/guide/deep.md
echo new >docs/guide/deep.md
run top.txt docs/guide/deep.md out
check grep -qx new out/docs/guide/deep.md
run
check [ $? -ne 0 ]
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
