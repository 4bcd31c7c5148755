#!/usr/bin/env python3
"""Stand-in for the receipt printer (a device): a TCP server on 127.0.0.1 that speaks the
firmware protocol of PrinterConfigurator's MainForm commands and logs every ESC/POS command it
receives. It keeps the product-info record, the bootloader and firmware versions and the
uploaded images, checking each block's CRC-8 and each image's CRC-32.

Usage: printer.py [port]   (9100 by default)
"""
import socket
import socketserver
import struct
import sys
import threading
import zlib

BLOCK = 4 + 256 + 1          # header, data, CRC-8
RECORD = [("ModelName", 32), ("Manufacturer", 32), ("SerialNumber", 20), ("Ethernet_MAC", 18),
          ("WiFi_MAC", 18), ("BlueTooth_Address", 18), ("Bootloader_version", 16),
          ("Firmware_version", 16), ("Type_ID", 12)]
RECORD_SIZE = sum(size for _, size in RECORD)
FW_VERSION_AT = 0x10410 - 0x10000   # Updater.FW_OFFSET inside an image that starts at 0x10000
BT_VERSION_AT = 0x27C0 - 0x2000     # Updater.BT1_OFFSET inside a bootloader image


def crc8(data):
    crc = 0
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = ((crc << 1) ^ 0x07) & 0xFF if crc & 0x80 else (crc << 1) & 0xFF
    return crc


def with_crc(data):
    return data + bytes([crc8(data)])


def version_text(version):
    """Eleven characters, as BtUpdater.GetVersion reads them: 1.1.0.3 -> 01.01.00.03. What is no
    such version (an image that held other bytes there) is answered as it is, cut or padded to eleven."""
    try:
        text = ".".join("%02d" % int(p) for p in version.split(".")).encode("ascii")
    except ValueError:
        text = version.encode("ascii", "replace")
    return text[:11].ljust(11, b"?")


class Printer:
    def __init__(self):
        self.lock = threading.Lock()
        self.bootloader = "1.1.0.3"
        self.firmware = "1.0.0.5"
        self.active = 1
        self.boot_mode = False
        self.upload = None            # what the next blocks are: firmware or bootloader
        self.record = bytearray(RECORD_SIZE)
        self.set_field("ModelName", b"Receipt printer")   # within the 16 that the panel writes
        self.set_field("Manufacturer", b"Stand-in")
        self.set_field("SerialNumber", b"SN000001")
        self.set_field("Ethernet_MAC", b"02:00:00:00:00:01")
        self.set_field("WiFi_MAC", b"02:00:00:00:00:02")
        self.set_field("BlueTooth_Address", b"02:00:00:00:00:03")
        self.record[self.offset("Type_ID")] = 2
        self.sync_versions()

    def offset(self, name):
        at = 0
        for field, size in RECORD:
            if field == name:
                return at
            at += size
        raise KeyError(name)

    def set_field(self, name, value):
        size = dict(RECORD)[name]
        at = self.offset(name)
        self.record[at:at + size] = value[:size].ljust(size, b"\0")

    def sync_versions(self):
        self.set_field("Bootloader_version", self.bootloader.encode())
        self.set_field("Firmware_version", self.firmware.encode())

    def log(self, text):
        print(text, flush=True)

    def handle(self, buf):
        """Takes one command from the front of buf: (bytes used, answer) or None when incomplete."""
        c = buf[0]
        if c == 0x1B and len(buf) >= 2 and buf[1] == ord("t"):
            if len(buf) < 3:
                return None
            self.log("ESC t %d: select character code table %d" % (buf[2], buf[2]))
            return 3, b""
        if c == 0x1B and len(buf) >= 2 and buf[1] == ord("&"):
            if len(buf) < 5:
                return None
            y, c1, c2 = buf[2], buf[3], buf[4]
            at = 5
            for code in range(c1, c2 + 1):
                if len(buf) < at + 1 or len(buf) < at + 1 + buf[at] * y:
                    return None
                x = buf[at]
                self.log("ESC & %d: user character 0x%02X, %d dots wide, %d bytes: %s" %
                         (y, code, x, x * y, buf[at + 1:at + 1 + x * y].hex(" ")))
                at += 1 + x * y
            return at, b""
        if c == 0x1D and len(buf) >= 2 and buf[1] == ord("("):
            if len(buf) < 5:
                return None
            length = 5 + buf[3] + buf[4] * 256
            if len(buf) < length:
                return None
            args = buf[5:length]
            if buf[2] == ord("K") and len(args) == 2 and args[0] == 0x31:
                self.log("GS ( K 31 %d: print density %d%%" % (args[1], 60 + 5 * args[1]))
            else:
                self.log("GS ( %c: %s" % (buf[2], args.hex(" ")))
            return length, b""
        if c == 0x1D and len(buf) >= 2 and buf[1] == ord("k"):
            if len(buf) < 4:
                return None
            length = 4 + buf[3]
            if len(buf) < length:
                return None
            self.log("GS k %c: barcode system %d, %d bytes: %s" % (buf[2], buf[2], buf[3], buf[4:length].hex(" ")))
            return length, b""
        if c == 0x1C and len(buf) >= 2 and buf[1] == ord("q"):
            if len(buf) < 3:
                return None
            at = 3
            for image in range(buf[2]):
                if len(buf) < at + 4:
                    return None
                x, y = struct.unpack_from("<HH", buf, at)
                if len(buf) < at + 4 + x * y * 8:
                    return None
                data = buf[at + 4:at + 4 + x * y * 8]
                self.log("FS q: NV bit image %d, %dx%d dots, %d bytes" % (image + 1, x * 8, y * 8, len(data)))
                for row in range(y * 8):
                    self.log("  " + "".join("#" if data[col * y + row // 8] & (0x80 >> row % 8) else "." for col in range(x * 8)))
                at += 4 + x * y * 8
            return at, b""
        return self.firmware_command(buf)

    def firmware_command(self, buf):
        c = chr(buf[0])
        if c == "L":
            self.boot_mode = True
            self.log("L: enter bootloader mode")
            return 1, b"LOADR BOOT!"
        if c == "V":
            self.log("V: bootloader version %s" % self.bootloader)
            return 1, b"v" + version_text(self.bootloader)
        if c == "F":
            self.log("F: firmware version %s" % self.firmware)
            return 1, b"f" + version_text(self.firmware)
        if c == "B":
            back = 3 - self.active
            self.log("B: active bootloader %d, back side %d" % (self.active, back))
            return 1, with_crc(b"b" + str(back).encode())
        if c == "P":
            self.log("P: get product info")
            return 1, bytes(self.record)
        if c == "S":
            if len(buf) < 1 + RECORD_SIZE:
                return None
            self.record[:] = buf[1:1 + RECORD_SIZE]
            fields = [(f, bytes(self.record[self.offset(f):self.offset(f) + s]).split(b"\0")[0]) for f, s in RECORD]
            self.log("S: set product info " + ", ".join("%s=%r" % (f, v.decode("latin-1")) for f, v in fields))
            return 1 + RECORD_SIZE, b""
        if c == "E":
            self.log("E: erase blocks")
            return 1, with_crc(b"eOK")
        if c == "R":
            self.reset()
            return 1, b""
        if c in "CUWD":
            if len(buf) < BLOCK:
                return None
            block = bytes(buf[:BLOCK])
            if crc8(block[:-1]) != block[-1]:
                self.log("%s: block with a wrong CRC-8" % c)
                return BLOCK, with_crc(c.lower().encode() + b"NO")
            return BLOCK, with_crc(self.block_command(c, block))
        self.log("unknown byte 0x%02X" % buf[0])
        return 1, b""

    def block_command(self, c, block):
        header, data = block[:4], block[4:-1]
        if c in "CW":
            # [code, n2, n1, n0 | side, crc32 of the image, high byte first]
            expected = struct.unpack(">I", header[1:4].rjust(4, b"\0"))[0] if c == "W" else None
            crc = struct.unpack(">I", data[:4])[0]
            self.upload = {"kind": "firmware" if c == "W" else "bootloader", "blocks": {}, "crc": crc,
                           "count": expected, "side": header[1]}
            if c == "W":
                self.log("W: firmware of %d blocks, CRC-32 %08X" % (expected, crc))
            else:
                self.log("C: clear bootloader area %c, CRC-32 %08X" % (header[1], crc))
            return c.lower().encode() + b"OK"
        number = (header[1] << 16 | header[2] << 8 | header[3]) if c == "D" else header[1]
        if self.upload is None:
            self.log("%s: data block %d without a start" % (c, number))
            return c.lower().encode() + b"NO"
        self.upload["blocks"][number] = data
        self.log("%s: data block %d" % (c, number))
        return c.lower().encode() + b"OK"

    def reset(self):
        upload, self.upload = self.upload, None
        self.boot_mode = False
        if upload is None:
            self.log("R: reset")
            return
        image = b"".join(upload["blocks"][n] for n in sorted(upload["blocks"]))
        crc = zlib.crc32(image) ^ 0xFFFFFFFF   # the updaters' CRC-32 has no final inversion
        if crc != upload["crc"]:
            self.log("R: reset, %s image rejected: CRC-32 %08X, expected %08X" % (upload["kind"], crc, upload["crc"]))
            return
        at = FW_VERSION_AT if upload["kind"] == "firmware" else BT_VERSION_AT
        version = image[at:at + 16].split(b"\0")[0].decode("ascii", "replace")
        if upload["kind"] == "firmware":
            self.firmware = version
        else:
            self.bootloader = version
            self.active = 3 - self.active
        self.sync_versions()
        self.log("R: reset, %s image of %d blocks accepted, version %s" % (upload["kind"], len(upload["blocks"]), version))


class Handler(socketserver.BaseRequestHandler):
    def handle(self):
        buf = bytearray()
        while True:
            data = self.request.recv(65536)
            if not data:
                return
            buf += data
            while buf:
                with printer.lock:
                    taken = printer.handle(buf)
                if taken is None:
                    break
                used, answer = taken
                del buf[:used]
                if answer:
                    self.request.sendall(answer)


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


printer = Printer()

if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 9100
    with Server(("127.0.0.1", port), Handler) as server:
        print("printer stand-in listening on 127.0.0.1:%d" % port, flush=True)
        server.serve_forever()
