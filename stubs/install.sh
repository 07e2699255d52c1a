#!/bin/sh
# Stand-in for the product installer: writes the registry values the programs read.
# Mono keeps HKLM in files under $MONO_REGISTRY_PATH (default /etc/mono/registry).
# Usage: stubs/install.sh [install folder]   (default: bin/ of this checkout)
set -e
DIR=$(cd "${1:-$(dirname "$0")/../bin}" && pwd)/
REG=${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software
xml() { printf '%s' "$1" | sed -e 's/&/\&amp;/g' -e 's/</\&lt;/g' -e 's/>/\&gt;/g'; }
value() { # key name value
    mkdir -p "$1"
    printf '<values>\n<value name="%s"\ntype="string">%s</value>\n</values>\n' "$2" "$(xml "$3")" > "$1/values.xml"
}
mkdir -p "${DIR}LOGS"
for ROOT in "$REG" "$REG/wow6432node"; do
    value "$ROOT/posfor.net/controlassemblies" FendaVel "$DIR"
    value "$ROOT/posfor.net" Configuration "${DIR}Configuration.xml"
    value "$ROOT/posfor.net/logging" Location "${DIR}LOGS"
done
echo "installed: $DIR"
