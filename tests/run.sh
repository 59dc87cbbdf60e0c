#!/usr/bin/env bash
# Builds everything and runs the tests under Xvfb, with a window manager so that full screen can
# maximise, and with a fresh HOME so that the registry (below $HOME/.mono/registry) is their own.
set -e
cd "$(dirname "$0")/.."
dotnet build -c Release
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"nunit.consolerunner/3.16.3/tools/nunit3-console.exe
export HOME="$(mktemp -d)"
# No desktop background: setting one here makes fluxbox show an error box.
mkdir "$HOME/.fluxbox" && echo 'background: none' > "$HOME/.fluxbox/overlay"
xvfb-run -a sh -c 'fluxbox >/dev/null 2>&1 & sleep 1; exec mono "$0" --noresult tests/bin/Release/net48/CountDownTimer.Tests.dll' "$runner"
