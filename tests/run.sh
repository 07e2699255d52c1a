#!/bin/sh
# Builds the suite, runs the installer stand-in, then runs every test assembly under Mono and Xvfb.
set -e
cd "$(dirname "$0")/.."
dotnet build PosPrinterSuite.slnx
stubs/install.sh "${BuildRoot:-.}/bin"
export MONO_IOMAP=all
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    "${BuildRoot:-.}"/bin/*.Tests.dll -parallel none -noshadow
