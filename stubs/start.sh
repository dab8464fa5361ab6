#!/usr/bin/env bash
# Starts SoldeTro against the stand-ins in stubs/: installs Mono and Xvfb when missing, builds,
# puts the Excel stand-in beside SoldeTro.exe, starts the SQL Server stand-in on 127.0.0.1:1433,
# points the program's user settings at both (in user.config, the only place Mono reads them from),
# runs the program with Mono and stops the SQL Server stand-in when the program exits.
set -e
cd "$(dirname "$0")/.."
root=$(pwd)

if ! command -v mono >/dev/null 2>&1 || ! command -v xvfb-run >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel libmono-system-windows-forms4.0-cil libmono-system-data4.0-cil libgdiplus xvfb xauth
fi

dotnet build SoldeTro.sln -nologo -v q

exe="$root/src/bin/Debug/net48/SoldeTro.exe"
cp stubs/ExcelStandIn/bin/Debug/net48/*.dll "$(dirname "$exe")/"
port=1433

dotnet stubs/SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll "$port" &
standin=$!
trap 'kill $standin 2>/dev/null' EXIT
for _ in $(seq 50); do
    (echo >"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break
    sleep 0.2
done

# Mono keeps the user settings in ~/.local/share/<company>/<exe>_Url_<sha1 of the exe's file:// URL>/user.config
url_hash=$(printf 'file://%s' "$exe" | sha1sum | cut -d' ' -f1)
config_dir="$HOME/.local/share/SoldeTro/SoldeTro.exe_Url_$url_hash"
mkdir -p "$config_dir"
python3 - "$config_dir/user.config" "$port" <<'PY'
import os, sys
import xml.etree.ElementTree as ET
path, port = sys.argv[1], sys.argv[2]
server = "Data Source=127.0.0.1,%s;User ID=soldetro;Password=soldetro;" % port
settings = {
    "DalroriaConnectionString": server + "Initial Catalog=Dalroria",
    "PigmaticConnectionString": server + "Initial Catalog={0}",
    "ExcelApplicationType": "ExcelStandIn.Application, ExcelStandIn",
}
if os.path.exists(path):
    tree = ET.parse(path)
else:
    tree = ET.ElementTree(ET.fromstring(
        '<configuration><configSections><sectionGroup name="userSettings" '
        'type="System.Configuration.UserSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089">'
        '<section name="SoldeTro.Properties.Settings" '
        'type="System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" '
        'requirePermission="false" /></sectionGroup></configSections>'
        '<userSettings><SoldeTro.Properties.Settings /></userSettings></configuration>'))
section = tree.getroot().find("userSettings/SoldeTro.Properties.Settings")
for name, value in settings.items():
    setting = section.find("setting[@name='%s']" % name)
    if setting is None:
        setting = ET.SubElement(section, "setting", name=name, serializeAs="String")
    element = setting.find("value")
    if element is None:
        element = ET.SubElement(setting, "value")
    element.text = value
tree.write(path, encoding="utf-8", xml_declaration=True)
PY

if [ -n "$DISPLAY" ]; then
    mono "$exe"
else
    xvfb-run -a mono "$exe"
fi
