#!/bin/bash
# Builds the program and its tests, runs the tests under Mono against the SQL Server stand-in and
# ends with the runner's counts as "N passed, N failed"; exits non-zero when a test fails.
set -e
cd "$(dirname "$0")/.."
dotnet build -c Release tests/RemitoProcesoXML.Tests.csproj
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
set +e
bash stubs/SqlServer/con-servidor.sh timeout 900 mono "$runner" tests/bin/Release/net48/RemitoProcesoXML.Tests.dll -noshadow | tee tests/bin/salida.txt
estado=${PIPESTATUS[0]}
set -e
resumen=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" tests/bin/salida.txt | tail -1)
[ -n "$resumen" ] || { echo "the test runner gave no counts"; exit 1; }
total=$(echo "$resumen" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errores=$(echo "$resumen" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
fallidos=$(echo "$resumen" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
omitidos=$(echo "$resumen" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
echo "$((total - fallidos - omitidos)) passed, $((fallidos + errores)) failed"
exit $estado
