#!/usr/bin/env python3
"""Makes the stand-in firmware image that the update server stand-in serves: the bootloader
(version 1.1.0.3 at 0x27C0) and 8 KiB of firmware (version 1.0.0.6 at 0x10410) where Updater
reads them, named as its pattern TH_FW<fw>_BL<bt>.bin expects."""
import os
import sys

path = sys.argv[1] if len(sys.argv) > 1 else os.path.join(os.path.dirname(__file__), "updates", "TH508", "Firmware", "TH_FW10006_BL01010003.bin")
image = bytearray((i * 7) & 0xFF for i in range(0x10000 + 0x2000))
image[0x27C0:0x27D0] = b"1.1.0.3".ljust(16, b"\0")
image[0x10410:0x10420] = b"1.0.0.6".ljust(16, b"\0")
with open(path, "wb") as f:
    f.write(image)
print(path)
