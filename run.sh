#!/usr/bin/env bash
# Builds Release and starts RWizard (without a display: xvfb-run -a bash run.sh).
set -u
cd "$(dirname "$0")"
# PDFs of applications and the web site open through xdg-open.
dpkg -s xdg-utils >/dev/null 2>&1 || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq xdg-utils >/dev/null; }
dotnet build src/RWizard/RWizard.csproj -c Release -nologo -v q || exit 1
cd src/RWizard/bin/Release/net48 && MONO_IOMAP=all exec mono RWizard.exe "$@"
