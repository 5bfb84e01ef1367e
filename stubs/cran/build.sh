#!/usr/bin/env bash
# Stand-in CRAN: builds the stand-in packages of this folder (usdm, extrafont) with R CMD build
# into a CRAN-like repository (src/contrib with PACKAGES) and prints its file:// URL.
# Usage: build.sh [repository folder]   (default: stubs/cran/repo); skipped when up to date.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
repo=$(mkdir -p "${1:-$here/repo}" && cd "${1:-$here/repo}" && pwd)
contrib="$repo/src/contrib"
if [ ! -f "$contrib/PACKAGES" ] || [ -n "$(find "$here/usdm" "$here/extrafont" -newer "$contrib/PACKAGES" -type f)" ]; then
    mkdir -p "$contrib"
    rm -f "$contrib"/*.tar.gz
    (cd "$contrib" && for p in usdm extrafont; do R CMD build --no-manual --no-build-vignettes "$here/$p" >/dev/null; done)
    Rscript -e "tools::write_PACKAGES('$contrib', type = 'source')"
fi
echo "file://$repo"
