#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono in a virtual display.
# The tests write the program's settings, so they run with a HOME of their own.
set -uo pipefail
cd "$(dirname "$0")"
dotnet build tests/HSScoreKeeper.Tests.csproj -nologo -v q || exit 1
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
home=$(mktemp -d)
export TMPDIR="$home"
HOME="$home" MONO_IOMAP=all xvfb-run -a mono "$runner" tests/bin/Debug/net48/HSScoreKeeper.Tests.dll -noshadow | tee "$home/out.txt"
status=${PIPESTATUS[0]}
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$home/out.txt" | tail -1)
if [ -n "$summary" ]; then
  read -r total errors failed skipped <<<"$(echo "$summary" | tr -dc '0-9 ' | tr -s ' ')"
  echo "$((total - failed - skipped - errors)) passed, $((failed + errors)) failed, $skipped skipped"
fi
rm -rf "$home"
exit "$status"
