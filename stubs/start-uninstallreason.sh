#!/usr/bin/env bash
# Starts UninstallReason.exe here with the stand-ins in stubs/: the feedback web site is the
# page in stubs/feedback, served on 127.0.0.1:8765 by python3 -m http.server, and the exe's
# .config is stubs/UninstallReason.exe.config. Without a display the window opens under Xvfb.
set -eu
root=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$root/UninstallFeedback/UninstallReason.csproj" -nologo -v q
run=$(mktemp -d)
cp -r "$root/UninstallFeedback/bin/Debug/net48/." "$run/"
cp "$root/stubs/UninstallReason.exe.config" "$run/"
python3 -m http.server 8765 --bind 127.0.0.1 --directory "$root/stubs/feedback" >/dev/null 2>&1 &
server=$!
trap 'kill $server 2>/dev/null; rm -rf "$run"' EXIT
sleep 1
cd "$run"
if [ -n "${DISPLAY:-}" ]; then
  MONO_IOMAP=all mono UninstallReason.exe
else
  MONO_IOMAP=all xvfb-run -a mono UninstallReason.exe
fi
