#!/usr/bin/env bash
# Starts ZenveLia against the stand-ins: builds, runs the stand-in server on 127.0.0.1:$PORT,
# writes sms.ini beside ZenveLia.exe and cloud.ini and telegram.json into run/ (the working
# directory), points the address settings at the stand-in and runs mono ZenveLia.exe with the
# given arguments under the current DISPLAY. The stand-in stops when the program exits.
set -e
root="$(cd "$(dirname "$0")/.." && pwd)"
port="${PORT:-5080}"
key="${SMS_KEY:-standin-key}"
dotnet build "$root/src/ZenveLia.csproj" -v q -nologo
dotnet build "$root/stubs/Server/Server.csproj" -v q -nologo
exe="$root/src/bin/Debug/net48"
mkdir -p "$root/run"
cd "$root/run"
printf 'stand-in\nstand-in\n10001000,10002000\n%s\n' "$key" > "$exe/sms.ini"
printf 'cloud\ncloudpass\n' > cloud.ini
[ -f telegram.json ] || cp "$root/stubs/telegram.json" telegram.json
mono "$root/stubs/Server/bin/Debug/net48/StandInServer.exe" "$port" "$key" "${CREDIT:-1000000}" cloud cloudpass "$root/run/cloud-files" &
server=$!
trap 'kill $server' EXIT
sleep 1
export SMS_BASE_URL="http://127.0.0.1:$port" CLOUD_URL="http://127.0.0.1:$port" TELEGRAM_CHECK_URL="http://127.0.0.1:$port/"
mono "$exe/ZenveLia.exe" "$@"
