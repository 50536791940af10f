#!/usr/bin/env bash
# Lays out the stand-ins beside the editor in the folder given ($1, its build output), which is
# also the folder it runs in: libunisslclnt.so built with gcc, the version file
# "\System32\unisslclnt.dll", the settings file at "<folder>\SSLConfigEditor.exe.config" (the name
# its Load handler checks, linked to the real one) and AcroRd32.exe in "ProgramFiles\Adobe\", for
# %ProgramFiles(x86)% set to "<folder>/ProgramFiles". Mono finds that folder by the name with
# backslashes but starts programs and sets working folders with them turned into slashes, so
# AcroRd32.exe also goes to "ProgramFiles/Adobe/" and Help's working folder "c:/temp" is made.
set -euo pipefail
stubs="$(cd "$(dirname "$0")" && pwd)"
out="$(cd "$1" && pwd)"

gcc -shared -fPIC -O2 -o "$out/libunisslclnt.so" "$stubs/unisslclnt/unisslclnt.c"
(cd "$out" && mcs -nologo -target:library -out:'\System32\unisslclnt.dll' "$stubs/unisslclnt/version.cs")
ln -sfn "$(basename "$out")/SSLConfigEditor.exe.config" "$out\\SSLConfigEditor.exe.config"
mkdir -p "$out/ProgramFiles\\Adobe\\" "$out/ProgramFiles/Adobe" "$out/c:/temp"
cp "$stubs/AcroRd32/AcroRd32.exe" "$out/ProgramFiles\\Adobe\\"
cp "$stubs/AcroRd32/AcroRd32.exe" "$out/ProgramFiles/Adobe/"
