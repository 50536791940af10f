#!/usr/bin/env bash
# Builds every part with the dotnet SDK (net48 against the NuGet reference assemblies) and runs
# all the tests under Mono, with windows under Xvfb. Exits non-zero when a build or a test fails.
set -euo pipefail
cd "$(dirname "$0")"

for project in \
    src/CustomAction_U2ODBC/CustomAction_U2ODBC.csproj \
    src/CustomAction_U2ODBC.InstallHost/InstallHost.csproj \
    src/SSLConfigEditor/SSLConfigEditor.csproj \
    tests/Security.Tests/Security.Tests.csproj; do
    dotnet build -nologo -v q "$project"
done

bash stubs/layout.sh tests/Security.Tests/bin/Debug/net48

packages="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
runner="$packages/nunit.consolerunner/3.22.0/tools/nunit3-console.exe"
cd tests/Security.Tests/bin/Debug/net48
# The custom action takes an installer's backslashed TARGETDIR through MONO_IOMAP; the editor runs
# without it, as its start command runs it.
MONO_IOMAP=all xvfb-run -a mono "$runner" Security.Tests.dll --inprocess --workers=0 --noresult --where "cat != Editor"
xvfb-run -a mono "$runner" Security.Tests.dll --inprocess --workers=0 --noresult --where "cat == Editor"
