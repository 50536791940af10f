#!/usr/bin/env bash
# Starts the SSL Config Editor under Mono: builds it and the unisslclnt stand-in, lays out what the
# program reads (the library's version file "\System32\unisslclnt.dll" in its working folder, the
# settings file where its Load handler looks, and the PDF reader stand-in under
# %ProgramFiles(x86)%\Adobe\), then runs it, under xvfb-run when there is no display. Run it as
# root: the editor writes HKEY_LOCAL_MACHINE, which Mono keeps in /etc/mono/registry.
set -euo pipefail
root="$(cd "$(dirname "$0")" && pwd)"
out="$root/src/SSLConfigEditor/bin/Debug/net48"

dotnet build -nologo -v q "$root/src/SSLConfigEditor/SSLConfigEditor.csproj" >&2
bash "$root/stubs/layout.sh" "$out"

cd "$out"
run=()
[ -n "${DISPLAY:-}" ] || run=(xvfb-run -a)
exec "${run[@]}" env "ProgramFiles(x86)=$out/ProgramFiles" mono SSLConfigEditor.exe "$@"
