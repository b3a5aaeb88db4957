#!/usr/bin/env bash
# Builds the solution and the instrument stand-in, runs the tests under Mono, ends with "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"

if ! command -v mono >/dev/null 2>&1; then
    SUDO=""; [ "$(id -u)" -ne 0 ] && SUDO="sudo"
    $SUDO apt-get update -qq && DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y -qq mono-complete >/dev/null || { echo "test.sh: cannot install mono-complete"; exit 1; }
fi

dotnet build Welrevia.sln -nologo -v q -clp:ErrorsOnly || { echo "0 passed, 1 failed"; exit 1; }

if [ -f stubs/Instrument/instrument.c ]; then
    cc -shared -fPIC -O2 -pthread -o tests/Welrevia.Tests/bin/Debug/libInstrument.so stubs/Instrument/instrument.c || { echo "0 passed, 1 failed"; exit 1; }
fi

packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
out=$(mktemp)
(cd tests/Welrevia.Tests/bin/Debug && mono "$runner" Welrevia.Tests.dll -noshadow -parallel none "$@") 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}

summary=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" "$out" | tail -1)
rm -f "$out"
if [ -z "$summary" ]; then
    echo "0 passed, 1 failed"
    exit 1
fi
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
failed=$((failed + errors))
passed=$((total - failed - skipped))
echo "$passed passed, $failed failed"
[ "$rc" -eq 0 ] && [ "$failed" -eq 0 ]
