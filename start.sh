#!/usr/bin/env bash
# Starts the app on the device stand-in, with the stand-in servers running; commands come from
# standard input (type them, or ./start.sh < commands.txt).
set -euo pipefail
cd "$(dirname "$0")"
here=$(pwd)

if [ ! -e stubs/Device/bin/Debug/net48/Device.exe ] || [ -n "$(find SybeLor SybeLor.Objects SybeLor.Droid Lanvadex stubs -newer stubs/Device/bin/Debug/net48/Device.exe \( -name '*.cs' -o -name '*.c' -o -name '*.xml' -o -name '*.csproj' \) -not -path '*/bin/*' -not -path '*/obj/*' -print -quit)" ]; then
  dotnet build stubs/Device/Device.csproj -v quiet -nologo >&2
fi
if ! grep -q 'sync.example' /etc/hosts; then
  echo '127.0.0.1 sync.example soap-service.example' >> /etc/hosts
fi

mkdir -p data/home data/sync
python3 stubs/sync-server/server.py --port 8081 --data data/sync 2>data/sync-server.log &
servers=$!
python3 stubs/request-service/server.py --port 80 2>data/request-service.log &
servers="$servers $!"
trap 'kill $servers 2>/dev/null || true' EXIT
for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/8081) 2>/dev/null && break; sleep 0.1; done

HOME="$here/data/home" mono stubs/Device/bin/Debug/net48/Device.exe
