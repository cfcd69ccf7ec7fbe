#!/usr/bin/env bash
# Starts the stand-ins the program's checks need, on this machine only: the check server
# stand-in (stubs/CheckServer, port 80) and Debian's tinyproxy (127.0.0.1:8888, the live proxy).
set -euo pipefail
cd "$(dirname "$0")/.."
grep -q "checkserver.example" /etc/hosts || echo "127.0.0.1 checkserver.example tool-site.example connectivity.example" >> /etc/hosts
dotnet build -v q stubs/CheckServer/CheckServer.csproj
pgrep -f CheckServer.exe >/dev/null || (nohup mono stubs/CheckServer/bin/Debug/net48/CheckServer.exe > /tmp/checkserver.log 2>&1 &)
pgrep -x tinyproxy >/dev/null || service tinyproxy start || tinyproxy
for i in $(seq 60); do
    (exec 3<>/dev/tcp/127.0.0.1/80) 2>/dev/null && (exec 3<>/dev/tcp/127.0.0.1/8888) 2>/dev/null && exit 0
    sleep 1
done
echo "the stand-ins did not start" >&2
exit 1
