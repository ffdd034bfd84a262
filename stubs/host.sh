#!/usr/bin/env bash
# Stand-in host: runs a command as on a Windows PC with a wireless adapter and a wireless SD card.
# - MONO_IOMAP=all, so that the program's backslash paths resolve under Mono;
# - LD_LIBRARY_PATH to the WLAN service stand-in (stubs/wlanapi, built by `make build`), with
#   WLANAPI_AIR naming the networks in range (default stubs/wlanapi/air.txt);
# - the desktop folder, which a Windows PC always has: the one that Mono's
#   Environment.SpecialFolder.DesktopDirectory names ($XDG_DESKTOP_DIR when set, else $HOME/Desktop);
# - the card's web server (stubs/card/server.py), reached through http_proxy as http://flashair;
# - in a private mount namespace (unshare -m, as root), gone when the command ends: the card's
#   drive /media/card (a copy of stubs/card/drive on a tmpfs, which DriveInfo.GetDrives() lists)
#   and the first non-loopback network adapter shown as wireless. Where unshare is refused, the
#   command runs as it is.
# Usage: stubs/host.sh COMMAND [ARGUMENT...]
set -eu
stubs=$(cd "$(dirname "$0")" && pwd)

if [ "${1:-}" = "--in-namespace" ]; then
    shift
    # The card's drive: a tmpfs whose source starts with /dev/, so that Mono lists it.
    mkdir -p /media
    mount -t tmpfs none /media
    mkdir /media/card
    mount -t tmpfs /dev/sdcard /media/card
    cp -r "$stubs/card/drive/." /media/card/
    # The first non-loopback adapter shows as wireless: Mono looks for a "wireless" folder in it.
    for net in /sys/class/net/*; do
        if [ "${net##*/}" != lo ]; then
            mount -t tmpfs none "$net"
            mkdir "$net/wireless"
            break
        fi
    done
    exec "$@"
fi

export MONO_IOMAP=all
export LD_LIBRARY_PATH="$stubs/wlanapi${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export WLANAPI_AIR="${WLANAPI_AIR:-$stubs/wlanapi/air.txt}"
mkdir -p "${XDG_DESKTOP_DIR:-$HOME/Desktop}"

exec 3< <(exec python3 "$stubs/card/server.py")
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
read -r port <&3
export http_proxy="http://127.0.0.1:$port"
unset no_proxy NO_PROXY

status=0
if unshare -m --propagation private true 2>/dev/null; then
    unshare -m --propagation private "$0" --in-namespace "$@" || status=$?
else
    "$@" || status=$?
fi
exit $status
