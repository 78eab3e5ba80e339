#!/usr/bin/env bash
# Starts the gateway stand-in on 127.0.0.1:8090 and the Excel stand-in with the add-in on a CSV
# sheet (default: stubs/ornek.csv). Usage: bash stubs/start.sh [sheet.csv]
cd "$(dirname "$0")/.."
sheet=$(realpath "${1:-stubs/ornek.csv}")
dotnet build stubs/Host/Host.csproj -nologo -v q && dotnet build stubs/Gateway/Gateway.csproj -nologo -v q || exit 1
mono stubs/Gateway/bin/Debug/net48/Gateway.exe 8090 stubs/Gateway/gateway-data.json &
gateway=$!
trap 'kill $gateway' EXIT
LANG=tr_TR.UTF-8 mono stubs/Host/bin/Debug/net48/Host.exe "$sheet"
