#!/usr/bin/env bash
# Starts the backend stand-in on 127.0.0.1, then the app against it. The app's standard input is
# the device's touch screen (see README.md); the server's console (MFA codes) goes to stderr.
set -euo pipefail
cd "$(dirname "$0")"
port="${PORT:-5080}"
dotnet build PrisaLix.Mobile.sln -nologo -v q >&2
dotnet stubs/Server/bin/Debug/net10.0/Server.dll "$port" >&2 &
server=$!
trap 'kill "$server" 2>/dev/null' EXIT
until curl -s -o /dev/null "http://127.0.0.1:$port/POBMessage"; do sleep 0.2; done
export PRISALIX_API_BASE_ADDRESS="http://127.0.0.1:$port"
export PRISALIX_DATA_DIR="${PRISALIX_DATA_DIR:-$(mktemp -d)}"
dotnet 003_PrisaLixMobileiOS/bin/Debug/net10.0/PrisaLix.Mobile.iOS.dll
