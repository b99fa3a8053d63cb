#!/usr/bin/env bash
# Builds the whole solution, then runs every test under Mono (in a virtual X display) and
# prints the totals as "N passed, N failed". Exits non-zero on any failure.
set -eo pipefail
cd "$(dirname "$0")/.."
dotnet build Enterprise.sln -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
cd tests/bin
set +e
LANG=en_US.UTF-8 MONO_IOMAP=all xvfb-run -a mono "$runner" Tests.dll -parallel none -noshadow "$@" 2>&1 | tee xunit.log
rc=${PIPESTATUS[0]}
set -e
line=$(grep -aE "Tests +Total:" xunit.log | tail -1)
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$line" ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed"
exit $rc
