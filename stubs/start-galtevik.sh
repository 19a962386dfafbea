#!/bin/sh
# Starts Galtevik with what it needs from stubs/: the opener stand-in on PATH, and the stand-in
# for the maker's update server (a static file server on 127.0.0.1 serving
# stubs/update-server/version.txt), which versionUrl in the built Galtevik.ini is pointed at.
set -e
here=$(cd "$(dirname "$0")/.." && pwd)
bin="$here/Galtevik/bin/Debug/net48"
port=${UPDATE_PORT:-8765}
[ -f "$bin/Galtevik.exe" ] || dotnet build "$here/Galtevik/Galtevik.csproj"
python3 -m http.server --bind 127.0.0.1 --directory "$here/stubs/update-server" "$port" >/dev/null 2>&1 &
server=$!
trap 'kill $server' EXIT
sed -i "s|^versionUrl=.*|versionUrl=http://127.0.0.1:$port/version.txt|" "$bin/Galtevik.ini"
PATH="$here/stubs/opener:$PATH"
export PATH
if [ -z "$DISPLAY" ]; then
	xvfb-run -a mono "$bin/Galtevik.exe"
else
	mono "$bin/Galtevik.exe"
fi
