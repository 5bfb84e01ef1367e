#!/usr/bin/env bash
# Builds everything and runs the tests under Xvfb with Mono; ends with "N passed, N failed".
set -u
cd "$(dirname "$0")"
need=""
for p in mono-complete xvfb xauth libgdiplus r-base-core gcc xdg-utils; do
    dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null || exit 1
fi
dotnet build tests/RWizard.Tests/RWizard.Tests.csproj -c Release -nologo -v q || exit 1
home=$(mktemp -d)
out=tests/RWizard.Tests/bin/Release/net48
log=$(mktemp)
( cd "$out" && HOME="$home" XDG_CONFIG_HOME="$home/.config" MONO_IOMAP=all \
    xvfb-run -a mono xunit.console.exe RWizard.Tests.dll -parallel none -noshadow "$@" ) 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
total=$(grep -oE 'Total: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+')
failed=$(grep -oE 'Failed: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+')
errors=$(grep -oE 'Errors: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+')
skipped=$(grep -oE 'Skipped: [0-9]+' "$log" | tail -1 | grep -oE '[0-9]+')
total=${total:-0}; failed=${failed:-0}; errors=${errors:-0}; skipped=${skipped:-0}
failed=$((failed + errors))
passed=$((total - failed - skipped))
[ "$total" -gt 0 ] || failed=$((failed + 1))
rm -rf "$home" "$log"
echo "$passed passed, $failed failed"
[ "$rc" -eq 0 ] && [ "$failed" -eq 0 ]
