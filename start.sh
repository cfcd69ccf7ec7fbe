#!/usr/bin/env bash
# Starts the stand-ins, builds the program and starts it under Mono (on the display in DISPLAY).
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v tinyproxy >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete tinyproxy
fi
bash stubs/start.sh
dotnet build MelneVex/MelneVex.csproj
cd MelneVex/bin/Debug/net48
MONO_IOMAP=all exec mono MelneVex.exe
