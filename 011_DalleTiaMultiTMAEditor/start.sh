#!/bin/sh
# Starts the example-sentence editor (011) under Mono and Xvfb. Each run it sets the registry
# values that MultiDBForm.GetTMAPath reads (the store folder's name under HKEY_LOCAL_MACHINE, its
# root, $TMA_ROOT or the home folder, under HKEY_CURRENT_USER); on first run it makes the store
# there: one SQLite file per language pair with the schema that 012_TMAClass/t_phrase.sql holds.
set -e
bin="$(cd "$(dirname "$0")" && pwd)/bin/Debug/net48"
root="${TMA_ROOT:-$HOME}"
key='Software\DalleTia_Corp\KoryaV20\ProductInfo'
csharp -e "Microsoft.Win32.Registry.SetValue(@\"HKEY_LOCAL_MACHINE\\$key\", \"UserPathRoot\", \"DalleTia\"); Microsoft.Win32.Registry.SetValue(@\"HKEY_CURRENT_USER\\$key\", \"UserPathRoot\", \"$root\");"
if [ ! -d "$root/DalleTia" ]; then
    for store in JKTranslation/TMA/_KoryaUser.lpmjk KJTranslation/TMA/_KoryaUser.lpmkj \
                 JCsTranslation/TMA/_KoryaUser.lpmjcs CsJTranslation/TMA/_KoryaUser.lpmcsj \
                 JCtTranslation/TMA/_KoryaUser.lpmjct CtJTranslation/TMA/_KoryaUser.lpmctj; do
        mkdir -p "$(dirname "$root/DalleTia/$store")"
        sqlite3 "$root/DalleTia/$store" < "$bin/t_phrase.sql"
    done
fi
MONO_IOMAP=all MONO_HELP_VIEWER=xchm exec xvfb-run -a mono "$bin/DalleTiaMultiTMAEditor.exe"
