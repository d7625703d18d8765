#!/usr/bin/env bash
# Builds the solution and runs the test executable: natively on x86-64, elsewhere as a linux-x64
# ReadyToRun publish under qemu-user (System.Data.SQLite ships its native library for x86-64 only).
# Arguments are passed to the xunit.v3 runner (e.g. -class DalraRio.Tests.LoggerTests).
set -uo pipefail
cd "$(dirname "$0")"
root=$(pwd)

dotnet build DalraRio.sln -c Release -nologo -v q -clp:ErrorsOnly || exit 1

if [ "$(uname -m)" = x86_64 ]; then
  out=tests/DalraRio.Tests/bin/Release/net10.0
  cmd=("$root/$out/DalraRio.Tests")
else
  ./x64.sh || exit 1
  out=out/tests
  dotnet publish tests/DalraRio.Tests/DalraRio.Tests.csproj -c Release -r linux-x64 --self-contained \
    -p:PublishReadyToRun=true -o "$out" -nologo -v q -clp:ErrorsOnly || exit 1
  export DOTNET_EnableWriteXorExecute=0
  cmd=(qemu-x86_64-static "$root/$out/DalraRio.Tests")
fi

# The runner works in the test executable's folder: files the code names C:\DalraRio\... land there.
log=$(mktemp)
"${cmd[@]}" -noColor "$@" 2>&1 | tee "$log"
status=${PIPESTATUS[0]}

summary=$(grep -E 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$log" | tail -1)
rm -f "$log"
if [ -z "$summary" ]; then
  echo "0 passed, 0 failed (no test summary)"
  exit 1
fi
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
notrun=$(sed -E 's/.*Not Run: ([0-9]+).*/\1/' <<<"$summary")
echo "$((total - failed - skipped - notrun)) passed, $((failed + errors)) failed"
[ "$status" -eq 0 ] && [ "$failed" -eq 0 ] && [ "$errors" -eq 0 ]
