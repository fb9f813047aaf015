#!/usr/bin/env python3
"""Stand-in product packages for tries and tests, put beside the program (the folder given, or
the build output): the server package, the client setup zip holding the client package, the
updater, the auto-update package and the LocalDB package, named from WizardConfig.xml."""
import io, os, sys, zipfile
import xml.etree.ElementTree as ET

out = sys.argv[1] if len(sys.argv) > 1 else os.path.join(os.path.dirname(__file__), "..", "src", "bin", "Debug", "net48")
name = ET.parse(os.path.join(out, "WizardConfig.xml")).getroot().findtext("ProductFileName")
version = "1.0.0"

def zipped(files):
    """A zip of {name: (text, mode)} keeping each file's mode, as msiexec's unzip restores it."""
    data = io.BytesIO()
    with zipfile.ZipFile(data, "w") as archive:
        for path, (text, mode) in files.items():
            info = zipfile.ZipInfo(path)
            info.external_attr = mode << 16
            archive.writestr(info, text)
    return data.getvalue()

def write(path, content):
    path = os.path.join(out, path)
    os.makedirs(os.path.dirname(path), exist_ok=True)
    with open(path, "wb") as f:
        f.write(content)

client = '#!/bin/sh\n# Stand-in client program: records that it was launched.\necho "client launched" >> "$(dirname "$0")/launched.log"\n'
write(f"Server/{name}Server.{version}.exe", zipped({"Server.txt": (f"{name} server {version}\n", 0o644)}))
write(f"DeployableInstallers/{name}.exe", zipped({f"Contents/Client/{name}.{version}.exe": (zipped({"binKT.exe": (client, 0o755)}), 0o644)}))
write("DeployableInstallers/PELDEBEXUpdater.exe", b"stand-in updater\n")
write(f"DeployableInstallers/{name}AutoUpdate.exe", zipped({"AutoUpdate.exe": ("stand-in auto update\n", 0o755)}))
write("SqlLocalDB.msi", b"stand-in LocalDB package\n")
