#!/usr/bin/env bash
# Starts DjJoox: MariaDB started and the schema loaded if needed, the program built, then run under Mono.
set -eu
cd "$(dirname "$0")/.."
bash scripts/setup-db.sh
dotnet build src/DjJoox.csproj -v q -nologo
cd src/bin/Debug/net48
MONO_IOMAP=all exec mono DjJoox.exe "$@"
