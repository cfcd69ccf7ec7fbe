#!/usr/bin/env bash
# Builds the program and starts it under Mono (on the display in DISPLAY).
set -euo pipefail
cd "$(dirname "$0")"
command -v mono >/dev/null || { apt-get update -qq; DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete; }
dotnet build 001_MelneVex/MelneVex.csproj
cd 001_MelneVex/bin/Debug/net48
MONO_IOMAP=all exec mono MelneVex.exe
