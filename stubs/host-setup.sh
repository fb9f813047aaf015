#!/bin/sh
# Stand-in for what Windows records of its .NET Framework: writes the release of .NET 4.8
# (528040), which this Mono provides, to the registry key the start-up check reads
# (HKLM\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full), in Mono's registry
# ($MONO_REGISTRY_PATH when set).
key="${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/microsoft/net framework setup/ndp/v4/full"
mkdir -p "$key"
cat > "$key/values.xml" <<'XML'
<values>
<value name="Release"
type="int">528040</value>
</values>
XML
