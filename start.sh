#!/bin/sh
# Starts SSMaHo (built by dotnet build) under Mono, with the device's paths at the root.
# Without a DISPLAY it runs under xvfb-run.
cd "$(dirname "$0")"
# The device's \Windows folder; on the device its names are case-insensitive.
mkdir -p "/windows/Start Menu/Programs" /windows/StartUp
[ -e /Windows ] || ln -s /windows /Windows
export MONO_IOMAP=all FONTCONFIG_FILE="$PWD/fonts.conf"
if [ -z "$DISPLAY" ]; then
	exec xvfb-run -a mono src/SSMaHoGUI/bin/Debug/net48/SSMaHoGUI.exe
fi
exec mono src/SSMaHoGUI/bin/Debug/net48/SSMaHoGUI.exe
