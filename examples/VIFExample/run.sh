#!/usr/bin/env bash
# Builds the VIF example and the stand-in CRAN (for usdm) and runs it:
# xvfb-run -a bash examples/VIFExample/run.sh
set -eu
cd "$(dirname "$0")"
repo=$(bash ../../stubs/cran/build.sh | tail -1)
dotnet build VIFExample.csproj -c Release -nologo -v q
cd bin/Release/net48 && MONO_IOMAP=all exec mono VIFExample.exe "$repo"
