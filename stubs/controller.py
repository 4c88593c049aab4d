#!/usr/bin/env python3
"""Stand-in for the servo controller (XC100 / TC100): answers Modbus ASCII on a pseudo-terminal from a register map.

Prints the port path the program must open, then serves requests until killed.
  --set ADDR=VALUE   hex; 1-4 digits set one register, 5-8 digits set ADDR (high word) and ADDR+1
  --control FIFO     while running, each line "ADDR=VALUE" written to FIFO sets registers the same way
  --dump FILE        every register as "ADDR=VALUE" lines, rewritten after each write
"""
import argparse
import os
import select
import signal
import sys
import time
import tty

MODEL = {'XC100': 'XC100', 'TC100': 'TC-100'}
VERSION = {'XC100': '0112', 'TC100': '0227'}
JOG_STEP = 100                      # pulses added to the position on each position read while jogging
MOVE_READS = 5                      # a move, homing included, reaches its target in this many position reads

ap = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter)
ap.add_argument('--controller', choices=MODEL, default='XC100')
ap.add_argument('--version', help='firmware version digits: XC100 0108/0112, TC100 0101/0216/0222/0227 (default: the last)')
ap.add_argument('--mode', type=int, default=0, help='software mode (0C0E), must match the [Mode] of the program INI')
ap.add_argument('--type', default='MOTOR1', help='motor type text (10D0)')
ap.add_argument('--station', default='01')
ap.add_argument('--baud', type=int, default=9600, help='each reply waits the time request and reply take on a line at this rate (0: no wait)')
ap.add_argument('--link', help='port path (default /tmp/tty<controller>)')
ap.add_argument('--set', action='append', default=[], metavar='ADDR=VALUE')
ap.add_argument('--control', metavar='FIFO')
ap.add_argument('--dump', metavar='FILE')
ap.add_argument('-v', '--verbose', action='store_true', help='log each request and reply on stderr')
a = ap.parse_args()

regs = {}
jog = 0                             # +1 / -1 while jogging
target = None                       # where the running move goes
pace = 0                            # pulses of that move per position read
homing = False                      # the running move is homing: DO bit 0 (1020) comes on at its end


def put(addr, words):
    for i, w in enumerate(words):
        regs[(addr + i) & 0xFFFF] = w & 0xFFFF


def put32(addr, value):
    put(addr, [value >> 16, value])


def get32(addr):
    v = regs.get(addr, 0) << 16 | regs.get(addr + 1, 0)
    return v - (1 << 32) if v & 0x80000000 else v


def put_text(addr, text, count):
    b = text.encode('ascii').ljust(count * 2, b'\0')
    put(addr, [b[i] << 8 | b[i + 1] for i in range(0, count * 2, 2)])


def setting(s):
    addr, value = s.split('=')
    if len(value.strip()) > 4:
        put32(int(addr, 16), int(value, 16))
    else:
        put(int(addr, 16), [int(value, 16)])


def dump():
    if a.dump:
        with open(a.dump + '.tmp', 'w') as f:
            f.writelines('%04X=%04X\n' % kv for kv in sorted(regs.items()))
        os.replace(a.dump + '.tmp', a.dump)


def set_position(p):
    put32(0x1008, p)                # position read by the monitor
    put32(0x100A, p)


def go(p):
    global target, pace
    target, pace = p, max(abs(p - get32(0x1008)) // MOVE_READS, 1)


def motion():
    """Run state (1000: 1 running, 0 stopped) and speed (1006) follow jog and the running move."""
    regs[0x1000] = int(bool(jog) or target is not None)
    regs[0x1006] = regs.get(0x2014, 0) if regs[0x1000] else 0


def step():
    """On each position read: jog or the running move goes on."""
    global target
    p = get32(0x1008)
    if jog:
        p += jog * JOG_STEP
    elif target is not None:
        p = target if abs(target - p) <= pace else p + (pace if target > p else -pace)
        if p == target:
            target = None
            if homing:
                regs[0x1020] = regs.get(0x1020, 0) | 1
    set_position(p)
    motion()


def write(addr, words):
    """Store a 06/10 write and apply its effect on the machine state."""
    global jog, target, homing
    if addr == 0x999A and words[0] == 0x0808:       # clear count
        put32(0x10F2, 0)
        return
    put(addr, words)
    if addr == 0x2011:                              # servo: 0 on, 1 off
        regs[0x100C] = 1 if words[0] == 0 else 0
        if words[0]:
            jog, target = 0, None
    elif addr == 0x201E:                            # command
        c, jog, target, homing = words[0], 0, None, words[0] == 0x0003
        if c == 0x0000:                             # relative move by 2000
            go(get32(0x1008) + get32(0x2000))
        elif c == 0x0001:                           # absolute move to 2002
            go(get32(0x2002))
        elif c == 0x0002:                           # continuous, direction 2005 (0 +, 1 -)
            jog = -1 if regs.get(0x2005, 0) else 1
        elif c == 0x0003:                           # home
            go(0)
        elif c == 0x0006:                           # alarm reset
            regs[0x1005] = 0
        elif c == 0x000B:                           # jog +
            jog = 1
        elif c == 0x000C:                           # jog -
            jog = -1
        # 0007 deviation reset, 0008 slow stop: only the stop above
    elif addr == 0x2040 and regs.get(0x0608) and words[0] >> (regs[0x0608] - 1) & 1:
        # START input (number in 0608) on: the point the select inputs (060A..0610, bit 1..64) give moves
        n = sum(1 << i for i in range(7) if regs.get(0x060A + i) and words[0] >> (regs[0x060A + i] - 1) & 1)
        regs[0x100E] = n
        regs[0x2014] = regs.get(0x9003 + 0x10 * n, 0)  # point block 9nn0: mode (1 ABS), position, speed ...
        p = get32(0x9001 + 0x10 * n)
        go(p if regs.get(0x9000 + 0x10 * n) == 1 else get32(0x1008) + p)
    motion()


def frame(body):
    return (':%s%02X\r\n' % (body, -sum(bytes.fromhex(body)) & 0xFF)).encode()


def answer(text):
    """One request (text between ':' and CR LF) -> reply bytes, or None when not for this station."""
    body, lrc = text[:-2], text[-2:]
    if body[:2] != a.station.upper():
        return None
    if -sum(bytes.fromhex(body)) & 0xFF != int(lrc, 16):
        print('bad LRC: ' + text, file=sys.stderr)
        return None
    st, fn, data = body[:2], body[2:4], body[4:]
    if fn == '03':
        addr, n = int(data[0:4], 16), int(data[4:8], 16)
        if addr == 0x1008:
            step()
        return frame(st + fn + '%02X' % (2 * n) + ''.join('%04X' % regs.get((addr + i) & 0xFFFF, 0) for i in range(n)))
    if fn == '06':
        write(int(data[0:4], 16), [int(data[4:8], 16)])
        dump()
        return frame(body)
    if fn == '10':
        n = int(data[4:8], 16)
        write(int(data[0:4], 16), [int(data[10 + 4 * i:14 + 4 * i], 16) for i in range(n)])
        dump()
        return frame(st + fn + data[:8])
    if fn == '32':                                  # motor database download
        return frame(st + fn + data[:4])
    return frame(st + '%02X' % (int(fn, 16) | 0x80) + '01')


# identify registers
put(0x10F0, [int(a.version or VERSION[a.controller], 16)])
put_text(0x10E0, MODEL[a.controller], 16)
put32(0x0C0E, a.mode)
put_text(0x10D0, a.type, 16)
put32(0x0C10, 0x1)                  # maintenance cycles 100000 = 0x186A0, the program joins the hex of 0C10 and 0C12
put32(0x0C12, 0x86A0)
for s in a.set:
    setting(s)
dump()

master, slave = os.openpty()        # the stand-in keeps the slave open so the program may close and reopen it
tty.setraw(slave)
link = a.link or '/tmp/tty' + a.controller
if os.path.lexists(link):
    os.unlink(link)
os.symlink(os.ttyname(slave), link)
signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
print(link, flush=True)

inputs = [master]
if a.control:
    if not os.path.exists(a.control):
        os.mkfifo(a.control)
    inputs.append(os.open(a.control, os.O_RDWR | os.O_NONBLOCK))
pending = {fd: b'' for fd in inputs}
try:
    while True:
        for fd in select.select(inputs, [], [])[0]:
            pending[fd] += os.read(fd, 4096)
            while b'\n' in pending[fd]:
                line, pending[fd] = pending[fd].split(b'\n', 1)
                line = line.decode('ascii', 'replace').strip()
                if fd != master:
                    if line:
                        setting(line)
                        dump()
                elif ':' in line:
                    req = line[line.rindex(':') + 1:]
                    reply = answer(req)
                    if reply:
                        if a.baud:
                            time.sleep((len(line) + len(reply)) * 10.0 / a.baud)
                        os.write(master, reply)
                    if a.verbose:
                        print(req, '->', reply, file=sys.stderr, flush=True)
finally:
    os.unlink(link)
