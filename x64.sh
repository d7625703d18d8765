#!/usr/bin/env bash
# Makes sure this (non-x86-64) machine can run linux-x64 programs under qemu-user, for ./test.sh and
# ./start.sh. .NET turns a hardware fault into NullReferenceException; qemu-user before 8 kills the
# process instead, so the emulator comes from the release's backports.
if ! qemu-x86_64-static --version 2>/dev/null | grep -qE 'version ([89]|[1-9][0-9])\.' || [ ! -e /lib64/ld-linux-x86-64.so.2 ]; then
  codename=$(. /etc/os-release && echo "$VERSION_CODENAME")
  echo "deb http://deb.debian.org/debian $codename-backports main" > /etc/apt/sources.list.d/$codename-backports.list
  dpkg --add-architecture amd64 && apt-get update -q && apt-get install -y -q -t "$codename-backports" qemu-user-static &&
    apt-get install -y -q libc6:amd64 libstdc++6:amd64 libgcc-s1:amd64 zlib1g:amd64 libicu72:amd64 libssl3:amd64 || exit 1
fi
