# Stand-ins for what can't be had here, sourced by the start and test commands:
# - the maker's web and version server: a plain local HTTP server on 127.0.0.1:8931 serving
#   stubs/www, where version/MapRotation.txt holds the newest version;
# - the browser: stubs/bin/xdg-open, put first on the PATH, records the addresses it is asked
#   to open in stubs/opened.log.
STUBS="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
export PATH="$STUBS/bin:$PATH"
if ! (echo > /dev/tcp/127.0.0.1/8931) 2>/dev/null; then
	(cd "$STUBS/www" && exec python3 -m http.server 8931 --bind 127.0.0.1) </dev/null >/dev/null 2>&1 &
	sleep 1
fi
