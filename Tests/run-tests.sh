#!/bin/bash
# Installs what is missing (Mono, libgdiplus, Xvfb), builds the program and runs all tests
# under Mono on a virtual screen, with the stand-ins of stubs/ started.
set -e
cd "$(dirname "$0")/.."
need=""
for p in mono-devel libgdiplus xvfb xauth; do dpkg -s $p >/dev/null 2>&1 || need="$need $p"; done
if [ -n "$need" ]; then
	SUDO=""; [ "$(id -u)" = 0 ] || SUDO=sudo
	$SUDO apt-get update -q && $SUDO env DEBIAN_FRONTEND=noninteractive apt-get install -y -q $need
fi
dotnet build Tests/MapRotation.Tests.csproj
source stubs/start-stubs.sh
export XDG_CONFIG_HOME="$(mktemp -d)"	# a fresh user data folder for each run
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
MONO_IOMAP=all xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
	Tests/bin/Debug/net48/MapRotation.Tests.dll -parallel none
