#!/bin/bash
# Builds the installer, the stand-ins and the tests, then runs every test under Mono from the tests'
# output folder (which holds Installer.dll and the example bundle). Needs a display: xvfb-run -a ./test.sh
set -o pipefail
cd "$(dirname "$0")"
dotnet build tests/Installer.Tests.csproj || exit 1
out=tests/bin/Debug/net48
mono "$out/xunit.console.exe" "$out/Installer.Tests.dll" -noappdomain | tee "$out/xunit.log"
summary=$(grep -o "Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*" "$out/xunit.log" | tail -1)
read -r total errors failed skipped <<< "$(echo "$summary" | tr -cd '0-9 ,' | tr ',' ' ')"
failed=$(( ${failed:-0} + ${errors:-1} ))
passed=$(( ${total:-0} - failed - ${skipped:-0} ))
echo "$(( passed < 0 ? 0 : passed )) passed, $failed failed"
[ -n "$summary" ] && [ "$failed" -eq 0 ]
