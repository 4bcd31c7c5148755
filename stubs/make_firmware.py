#!/usr/bin/env python3
"""Makes the stand-in firmware images that the update server stand-in serves, named as Updater's
pattern TH_FW<fw>_BL<bt>.bin expects: the bootloader version in both bootloader areas (0x27C0 for
side 1, 0x97C0 for side 2) and 8 KiB of firmware with its version at 0x10410, where Updater and
the printer stand-in read them. The second image's bootloader differs from the printer's, so
its upload takes the bootloader first."""
import os

IMAGES = [("TH_FW10006_BL01010003.bin", "1.0.0.6", "1.1.0.3"), ("TH_FW10007_BL01010004.bin", "1.0.0.7", "1.1.0.4")]

for name, firmware, bootloader in IMAGES:
    path = os.path.join(os.path.dirname(__file__), "updates", "TH508", "Firmware", name)
    image = bytearray((i * 7) & 0xFF for i in range(0x10000 + 0x2000))
    for at in (0x27C0, 0x97C0):
        image[at:at + 16] = bootloader.encode().ljust(16, b"\0")
    image[0x10410:0x10420] = firmware.encode().ljust(16, b"\0")
    with open(path, "wb") as f:
        f.write(image)
    print(path)
