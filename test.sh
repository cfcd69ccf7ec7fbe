#!/usr/bin/env bash
# Builds the program and runs its tests, installing first what this machine lacks.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v tinyproxy >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb tinyproxy
fi
bash stubs/start.sh
export MONO_IOMAP=all
dotnet build tests/Tests.csproj
xvfb-run -a dotnet test --no-build tests/Tests.csproj
