#!/usr/bin/env bash
# Builds Release and starts RWizard (without a display: xvfb-run -a bash run.sh).
set -u
cd "$(dirname "$0")"
dotnet build src/RWizard/RWizard.csproj -c Release -nologo -v q || exit 1
cd src/RWizard/bin/Release/net48 && MONO_IOMAP=all exec mono RWizard.exe "$@"
