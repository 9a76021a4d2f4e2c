#!/usr/bin/env bash
# Builds the site, the SQL Server stand-in and the tests, then runs the tests under Mono.
set -eu
root=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$root/stubs/SqlServer/SqlServerStandIn.csproj" -nologo -v q
dotnet build "$root/tests/Project25175.Tests/Project25175.Tests.csproj" -nologo -v q
cd "$root/tests/Project25175.Tests/bin"
MONO_IOMAP=all mono xunit.console.exe Project25175.Tests.dll -parallel none -noshadow "$@"
