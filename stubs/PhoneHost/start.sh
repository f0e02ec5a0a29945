#!/usr/bin/env bash
# Starts the server stand-in (stubs/RepeatsAppServer) on loopback, waits until it answers, then runs
# the app in the phone stand-in, reading commands from the terminal (or a piped script).
# Settings: PORT (default 5080), REPEATS_DATA_DIR (the phone's storage, default $TMPDIR/repeats-phone).
set -e
cd "$(dirname "$0")/../.."
PORT=${PORT:-5080}
URL=http://127.0.0.1:$PORT
dotnet build stubs/RepeatsAppServer/RepeatsAppServer.csproj -nologo -v q >&2
dotnet build stubs/PhoneHost/PhoneHost.csproj -nologo -v q >&2
if (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; then echo "port $PORT is in use: set PORT" >&2; exit 1; fi
dotnet stubs/RepeatsAppServer/bin/Debug/net10.0/RepeatsAppServer.dll --urls "$URL" >&2 &
SERVER=$!
trap 'kill $SERVER 2>/dev/null' EXIT
until (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; do
    kill -0 $SERVER 2>/dev/null || { echo "the server stand-in did not start" >&2; exit 1; }
    sleep 0.3
done
REPEATS_SERVICE_URL=$URL/RepeatsAppSrv.svc dotnet stubs/PhoneHost/bin/Debug/net10.0/PhoneHost.dll
