#!/usr/bin/env bash
# Builds the add-in, the stand-ins and the tests, then runs the tests under Mono and Xvfb in the
# tr-TR culture. Ends with the line "N passed, N failed".
set -u
cd "$(dirname "$0")"
dotnet build stubs/Host/Host.csproj -nologo -v q && dotnet build tests/ValdaVan.Tests/ValdaVan.Tests.csproj -nologo -v q || exit 1
packages=$(dotnet nuget locals global-packages --list | sed 's/^[^:]*: *//')
# Mono's Graphics finalizer may throw for a window that is gone; the legacy policy keeps the run alive.
runner=$(mktemp -d)
cp "$packages/xunit.runner.console/2.9.3/tools/net48/"* "$runner"/
sed -i 's#<runtime>#<runtime><legacyUnhandledExceptionPolicy enabled="1" />#' "$runner/xunit.console.exe.config"
out=$(mktemp)
LANG=tr_TR.UTF-8 timeout 1200 xvfb-run -a mono "$runner/xunit.console.exe" \
  tests/ValdaVan.Tests/bin/Debug/net48/ValdaVan.Tests.dll -noappdomain -parallel none 2>&1 | grep -v "Gtk-WARNING\|fallback 'C' locale" | tee "$out"
rc=${PIPESTATUS[0]}
line=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" "$out" | tail -1)
rm -rf "$out" "$runner"
[ -n "$line" ] || { echo "0 passed, 1 failed"; exit 1; }
num() { echo "$line" | sed -E "s/.*$1: ([0-9]+).*/\1/"; }
echo "$(( $(num Total) - $(num Errors) - $(num Failed) - $(num Skipped) )) passed, $(( $(num Errors) + $(num Failed) )) failed"
exit $rc
