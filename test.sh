#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono in a virtual display.
# The tests write the program's settings, so they run with a HOME of their own.
set -uo pipefail
cd "$(dirname "$0")"
dotnet build tests/HSScoreKeeper.Tests.csproj -nologo -v q || exit 1
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
home=$(mktemp -d)
export TMPDIR="$home"
# Mono's libgdiplus has been seen, once in CI, to abort in native code (a double free in
# GdipDeleteFont) and then hang; so a run is cut off after ten minutes, and a run that ends
# without the runner's summary is made once more.
for attempt in 1 2; do
  HOME="$home" MONO_IOMAP=all xvfb-run -a timeout -k 10 600 mono "$runner" tests/bin/Debug/net48/HSScoreKeeper.Tests.dll -noshadow | tee "$home/out.txt"
  status=${PIPESTATUS[0]}
  grep -q 'Total: [0-9]*' "$home/out.txt" && break
done
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$home/out.txt" | tail -1)
if [ -n "$summary" ]; then
  read -r total errors failed skipped <<<"$(echo "$summary" | tr -dc '0-9 ' | tr -s ' ')"
  echo "$((total - failed - skipped - errors)) passed, $((failed + errors)) failed, $skipped skipped"
fi
rm -rf "$home"
exit "$status"
