#!/bin/sh
# Builds the suite, runs the installer stand-in, then runs every test assembly under Mono and Xvfb.
set -e
cd "$(dirname "$0")/.."
dotnet build PosPrinterSuite.slnx
stubs/install.sh "${BuildRoot:-.}/bin"
export MONO_IOMAP=all
# Mono's file dialog hangs when the folder it remembers in this file no longer exists.
rm -f "$HOME/.mono/mwf_config"
# One runner process per test assembly: Mono aborts when several run in one process.
status=0
for tests in "${BuildRoot:-.}"/bin/*.Tests.dll; do
    xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
        "$tests" -parallel none -noshadow || status=1
done
exit $status
