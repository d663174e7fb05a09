#!/usr/bin/env python3
"""Stand-in for the NFC Gen2 programmer with an LED driver's NFC tag in its field.

It is no programmer: it opens a pseudo-terminal in raw mode, links its slave at --link (the port
name to type in the program), prints that path and answers the program's frames on it. Mono
opens the pseudo-terminal only with the shim stubs/libptyfix.so in LD_PRELOAD.

  python3 stubs/nfc_gen2.py --link /tmp/nfcgen2 [--tag TAG] [--profile FILE] [--version 2.1]

Frame both ways: ':' (0x3A), group, command, L, L payload bytes, byte sum of all after ':'.
  31 00 version          -> reply 31 00, payload major, minor (--version, default 2.1)
  32 02 bb cnt  read     -> reply 32 02, payload the cnt*4 tag bytes from block bb
  32 03 bb cnt data      write cnt blocks into the tag; no reply
  33 00 clear, 33 03 name[32], 33 02 bb d0..d3 block, 33 04 save: the offline profile; no reply
  31 01 reset            no reply
The tag is a 512-byte image file (128 blocks of 4 bytes, as AIRSET_NFC_TAG for stubs/NFC.cs),
read anew on each request; writes go back to it at once. With no such file there is no tag in the
field and reads get no reply. Bytes past the end of the file read as 0xFF.

The offline profile (emptied by clear) is written to --profile on save: the first line is the
name (its 32 bytes up to the first 0 byte, as sent), then one line per stored block in block
order, all in two-digit lowercase hex: "bb: d0 d1 d2 d3", e.g. "12: 00 14 00 00" for block 18.

Runs until SIGTERM or SIGINT, then removes the link.
"""
import argparse
import os
import pty
import select
import signal
import sys
import tty

ap = argparse.ArgumentParser()
ap.add_argument('--link', required=True)
ap.add_argument('--tag')
ap.add_argument('--profile')
ap.add_argument('--version', default='2.1')
args = ap.parse_args()
ver = bytes(int(v) for v in args.version.split('.'))

name = b''
blocks = {}


def read_tag(start, count):
    try:
        with open(args.tag, 'rb') as f:
            tag = f.read(512)
    except (OSError, TypeError):
        return None
    data = tag[start:start + count]
    return data + b'\xff' * (count - len(data))


def write_tag(start, data):
    try:
        with open(args.tag, 'r+b') as f:
            f.seek(start)
            f.write(data[:max(0, 512 - start)])
    except (OSError, TypeError):
        pass


def save_profile():
    if not args.profile:
        return
    text = name.split(b'\0')[0] + b'\n'
    for b in sorted(blocks):
        text += ('%02x: %s\n' % (b, ' '.join('%02x' % d for d in blocks[b]))).encode()
    with open(args.profile, 'wb') as f:
        f.write(text)


def handle(group, cmd, p):
    global name, blocks
    if (group, cmd) == (0x31, 0x00):
        return ver
    if (group, cmd) == (0x32, 0x02):
        return read_tag(p[0] * 4, p[1] * 4)
    if (group, cmd) == (0x32, 0x03):
        write_tag(p[0] * 4, p[2:2 + p[1] * 4])
    elif (group, cmd) == (0x33, 0x00):
        name, blocks = b'', {}
    elif (group, cmd) == (0x33, 0x03):
        name = p[:32]
    elif (group, cmd) == (0x33, 0x02):
        blocks[p[0]] = p[1:5]
    elif (group, cmd) == (0x33, 0x04):
        save_profile()
    return None


def frame(group, cmd, payload):
    body = bytes([group, cmd, len(payload)]) + payload
    return b':' + body + bytes([sum(body) & 0xFF])


def stop(signum, frm):
    sys.exit(0)


master, slave = pty.openpty()
tty.setraw(slave)
# The slave stays open here too, so the master reads no EIO while the program has the port closed.
try:
    os.unlink(args.link)
except FileNotFoundError:
    pass
os.symlink(os.ttyname(slave), args.link)
signal.signal(signal.SIGTERM, stop)
signal.signal(signal.SIGINT, stop)
print(args.link, flush=True)

buf = b''
try:
    while True:
        select.select([master], [], [])
        buf += os.read(master, 4096)
        while True:
            i = buf.find(b':')
            if i < 0:
                buf = b''
                break
            buf = buf[i:]
            if len(buf) < 4 or len(buf) < buf[3] + 5:
                break
            n = buf[3] + 5
            if sum(buf[1:n - 1]) & 0xFF != buf[n - 1]:
                buf = buf[1:]
                continue
            reply = handle(buf[1], buf[2], buf[4:n - 1])
            if reply is not None:
                os.write(master, frame(buf[1], buf[2], reply))
            buf = buf[n:]
finally:
    try:
        os.unlink(args.link)
    except OSError:
        pass
