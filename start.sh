#!/usr/bin/env bash
# Builds and starts eDepreciation under Mono. The first start creates the database in the data
# path (eDepreciation.exe.config's DataPath, else the common application data folder \ALVERO)
# from BriravelCE.sql. Uses the running X display, else Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build -nologo -v q build/eDepreciation/eDepreciation.csproj
bin=${EDEP_OUT:-.}/bin/eDepreciation
data=$(sed -n 's/.*key="DataPath" value="\([^"]*\)".*/\1/p' "$bin/eDepreciation.exe.config")
# Mono gives /usr/share as the common application data folder.
[ -n "$data" ] || data=/usr/share/ALVERO
mkdir -p "$data"
[ -f "$data/BriravelCE.sdf" ] || sqlite3 "$data/BriravelCE.sdf" < "$bin/BriravelCE.sql"
[ -f "$data/alvero.config" ] || cp "$bin/alvero.config" "$data/"
cd "$bin"
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
	exec mono eDepreciation.exe "$@"
else
	exec xvfb-run -a -s "-screen 0 1280x1024x24" mono eDepreciation.exe "$@"
fi
