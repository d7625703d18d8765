#!/usr/bin/env bash
# Builds and runs the example program (example/): natively on x86-64, elsewhere as a linux-x64
# ReadyToRun publish under qemu-user, as ./test.sh does. Arguments: user name and password.
set -uo pipefail
cd "$(dirname "$0")"
root=$(pwd)

if [ "$(uname -m)" = x86_64 ]; then
  dotnet build example/example.csproj -c Release -nologo -v q -clp:ErrorsOnly || exit 1
  out=example/bin/Release/net10.0
  cmd=("$root/$out/DalraRio.Example")
else
  ./x64.sh || exit 1
  out=out/example
  dotnet publish example/example.csproj -c Release -r linux-x64 --self-contained \
    -p:PublishReadyToRun=true -o "$out" -nologo -v q -clp:ErrorsOnly || exit 1
  export DOTNET_EnableWriteXorExecute=0
  cmd=(qemu-x86_64-static "$root/$out/DalraRio.Example")
fi

# The program works in its own folder: the database (market.db) and the files the code names
# C:\DalraRio\... (the licence among them) are there.
cd "$root/$out" && exec "${cmd[@]}" "$@"
