#!/usr/bin/env bash
# Installs what the site needs from Debian's packages: Mono with its ASP.NET FastCGI server and C#
# compiler, nginx, jQuery and Bootstrap. The .NET SDK builds the rest (dotnet build DatabaseInventory.sln).
set -eu
export DEBIAN_FRONTEND=noninteractive
apt-get update
apt-get install -y --no-install-recommends mono-fastcgi-server4 mono-mcs nginx libjs-jquery libjs-bootstrap4
