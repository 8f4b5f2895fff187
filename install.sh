#!/usr/bin/env bash
# Does the Windows setup's part under Mono: the build output into an install folder,
# the shipped data into the user's AppData ($XDG_CONFIG_HOME, default ~/.config),
# the product's Uninstall entry in Mono's registry, then FirstIntstall.exe from the install folder.
# Usage: ./install.sh [install folder]   (default: ~/UltraFileManager; build first: dotnet build)
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
dest=$(mkdir -p "${1:-$HOME/UltraFileManager}" && cd "${1:-$HOME/UltraFileManager}" && pwd)
appdata=${XDG_CONFIG_HOME:-$HOME/.config}
mkdir -p "$appdata"
cp -r "$root/bin/." "$dest/"
cp -r "$root/004_FileOrg/data/." "$appdata/"
XDG_CONFIG_HOME=$(mktemp -d) csharp -e 'var k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Ultra File Manager"); k.SetValue("DisplayName", "Ultra File Manager"); k.SetValue("InstallLocation", "'"$dest"'"); k.Close();'
# Mono names a process after its host binary: the program runs under its own name, as on Windows.
cp "$(readlink -f "$(command -v mono)")" "$dest/Ultra File Manager"
cd "$dest"
MONO_IOMAP=all mono FirstIntstall.exe
