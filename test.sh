#!/usr/bin/env bash
# Builds every project of the build and runs the tests under Mono (and Xvfb for the forms).
# Prints "N passed, N failed" and exits non-zero on a failure (or when the run passes 40 minutes).
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
for project in \
	stubs/System.Data.SqlServerCe/System.Data.SqlServerCe.csproj \
	stubs/CrystalDecisions/CrystalDecisions.csproj \
	build/MiraLix.MM.Main.Windows.Forms/MiraLix.MM.Main.Windows.Forms.csproj \
	build/MiraLix.MM.Main.Windows.Forms.Infragistics/MiraLix.MM.Main.Windows.Forms.Infragistics.csproj \
	build/eDepreciation/eDepreciation.csproj \
	tests/eDepreciation.Tests/eDepreciation.Tests.csproj
do
	dotnet build -nologo -v q "$project"
done
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
log=$(mktemp)
set +e
timeout 2400 xvfb-run -a mono "$runner" "${EDEP_OUT:-.}/bin/eDepreciation.Tests/eDepreciation.Tests.dll" -noshadow 2>&1 | tee "$log"
status=${PIPESTATUS[0]}
set -e
totals=$(grep -E "Total: [0-9]+" "$log" | tail -n 1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$totals")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$totals")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$totals")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$totals")
echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed"
[ "$status" -eq 0 ] && [ $((failed + errors)) -eq 0 ] && [ "$total" -gt 0 ]
