#!/bin/bash
# Stand-in for the device itself. Lays out, where absent, the phone's state that wToneManager
# uses, from the root of the file system (MONO_IOMAP=all maps \Windows to /Windows):
# - short WAV tones in /Windows and /Windows/Rings;
# - the first contact store /pim.txt (see PocketOutlook.cs);
# - in Mono's own registry, HKCU\ControlPanel\Sounds\RingTone0 (Sound), the SMS tone key
#   HKCU\ControlPanel\Notifications\{A877D65B-...} (Wave) and the alarms
#   HKLM\Software\Microsoft\Clock\0, \1 (AlarmText) and \2 (no AlarmText).
set -e

mkdir -p /Windows/Rings
for f in /Windows/Alarm1.wav /Windows/Notify.wav /Windows/Rings/Ring1.wav /Windows/Rings/Ring2.wav; do
    # Half a second of silence: 8000 Hz, 8 bits, mono, 4000 bytes of data.
    [ -e "$f" ] || { printf 'RIFF\xc4\x0f\x00\x00WAVEfmt \x10\x00\x00\x00\x01\x00\x01\x00\x40\x1f\x00\x00\x40\x1f\x00\x00\x01\x00\x08\x00data\xa0\x0f\x00\x00'
                     head -c 4000 /dev/zero | tr '\0' '\200'; } > "$f"
done

[ -e /pim.txt ] || printf '%s\t%s\t%s\t%s\t%s\t%s\n' \
    'Анна' '' 'Иванова' 'Аня' 'Друзья,Работа' '' \
    'Пётр' 'Ильич' 'Сидоров' '' 'Работа' '' \
    'Елена' '' 'Петрова' '' 'Друзья' '' \
    'Иван' '' 'Кузнецов' '' '' '' > /pim.txt

csharp -e '
foreach (var key in new[] {
    new[] { "HKCU", @"ControlPanel\Sounds\RingTone0", "Sound", @"\Windows\Rings\Ring1.wav" },
    new[] { "HKCU", @"ControlPanel\Notifications\{A877D65B-239C-47a7-9304-0D347F580408}", "Wave", @"\Windows\Notify.wav" },
    new[] { "HKLM", @"Software\Microsoft\Clock\0", "AlarmText", "Подъём" },
    new[] { "HKLM", @"Software\Microsoft\Clock\1", "AlarmText", "Работа" },
    new[] { "HKLM", @"Software\Microsoft\Clock\2", null, null } })
{
    var root = key[0] == "HKCU" ? Microsoft.Win32.Registry.CurrentUser : Microsoft.Win32.Registry.LocalMachine;
    if (root.OpenSubKey(key[1]) != null)
        continue;
    var k = root.CreateSubKey(key[1]);
    if (key[2] != null)
        k.SetValue(key[2], key[3]);
    k.Close();
}'
