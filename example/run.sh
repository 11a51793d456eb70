#!/usr/bin/env bash
# Builds, starts the API stand-in on 127.0.0.1 with example/api-data.json, runs the example against
# it, prints the stand-in's request log, then stops the stand-in by its own process id.
set -euo pipefail
cd "$(dirname "$0")/.."
port="${PORT:-5087}"
url="http://127.0.0.1:$port/"
log="$(mktemp)"

dotnet build example/MineVik.Example.csproj -v q -nologo
dotnet build stubs/ApiStandIn/ApiStandIn.csproj -v q -nologo

dotnet stubs/ApiStandIn/bin/Debug/net10.0/ApiStandIn.dll --urls "$url" --Data example/api-data.json \
  --Logging:LogLevel:Default=Warning >"$log" 2>&1 &
stand_in=$!
trap 'kill "$stand_in" 2>/dev/null || true; rm -f "$log"' EXIT

for _ in $(seq 1 100); do
  if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then break; fi
  kill -0 "$stand_in" 2>/dev/null || { cat "$log"; echo "the API stand-in did not start"; exit 1; }
  sleep 0.2
done

status=0
dotnet example/bin/Debug/net10.0/MineVik.Example.dll "$url" || status=$?
echo "--- API stand-in log ---"
cat "$log"
exit "$status"
