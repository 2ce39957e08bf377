#!/usr/bin/env python3
"""Stand-in for the sensors of one unit on the MLC serial bus (the real devices are not here).

Makes a pseudo-terminal, links it as COM<n> in the working folder, and answers the frames of the
MLC protocol as the devices would: 146 (every device answers 147 with its MAC), 148 (the device
with that MAC takes the new number and answers 6) and 2 (the device with that number stores the
input parameters and answers 6). It keeps what is written to it and prints a line for each frame.

Usage: python3 sensors.py COM4 MAC:NUMBER [MAC:NUMBER ...]
       e.g. python3 sensors.py COM4 31542B3C4D5E:10 32542B3C4D5F:11
"""
import os
import signal
import sys
import tty

STX, ETX = 0x02, 0x03
PARAMETRI = ('Integrazione', 'Modulazione', 'Ritardo', 'Temporizzazione',
             'TipoBilanciamento', 'Energizzato', 'NumeroImpulsi')


def frame(body):
    """The frame of a body: STX, the body and its checksum as upper-case hex digits, ETX."""
    body = bytes(body) + bytes([sum(body) & 0xFF])
    return bytes([STX]) + body.hex().upper().encode() + bytes([ETX])


def body_of(raw):
    """The body of what came before an ETX, or None when it is not a valid frame."""
    start = raw.rfind(bytes([STX]))
    if start < 0:
        return None
    digits = raw[start + 1:]
    try:
        body = bytes.fromhex(digits.decode('ascii'))
    except ValueError:
        return None
    if len(digits) % 2 or len(body) < 3 or sum(body[:-1]) & 0xFF != body[-1]:
        return None
    return body[:-1]


class Unit:
    def __init__(self, devices):
        # each device: [MAC, number, parameters]
        self.devices = [[mac, num, None] for mac, num in devices]

    def answer(self, body):
        """The frames to send back for one request body, printing what was done."""
        num_dev, msg, data = body[0], body[1], body[2:]
        out = []
        if msg == 146 and num_dev == 254:
            for mac, num, _ in self.devices:
                out.append(frame([num, 147] + list(mac.to_bytes(6, 'big'))))
            print(f'146 read numbers: {len(out)} devices answer', flush=True)
        elif msg == 148 and num_dev == 254 and len(data) == 7:
            mac = int.from_bytes(data[:6], 'big')
            for dev in self.devices:
                if dev[0] == mac:
                    print(f'148 MAC {mac:012X}: number {dev[1]} -> {data[6]} written', flush=True)
                    dev[1] = data[6]
                    out.append(frame([dev[1], 6]))
            if not out:
                print(f'148 MAC {mac:012X}: no such device, no answer', flush=True)
        elif msg == 2 and len(data) == len(PARAMETRI):
            for dev in self.devices:
                if dev[1] == num_dev:
                    dev[2] = dict(zip(PARAMETRI, data))
                    text = ' '.join(f'{k} {v}' for k, v in dev[2].items())
                    print(f'2 to {num_dev} (MAC {dev[0]:012X}): {text} written', flush=True)
                    out.append(frame([num_dev, 6]))
            if not out:
                print(f'2 to {num_dev}: no such device, no answer', flush=True)
        else:
            print(f'message {msg} to {num_dev}: not answered', flush=True)
        return out


def main(argv):
    if len(argv) < 3:
        sys.exit(__doc__)
    name = argv[1]
    devices = []
    for arg in argv[2:]:
        mac, num = arg.split(':')
        devices.append((int(mac, 16), int(num, 0)))
    unit = Unit(devices)

    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(name):
        os.remove(name)
    os.symlink(os.ttyname(slave), name)

    def stop(*_):
        if os.path.islink(name):
            os.remove(name)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print(f'{name} -> {os.ttyname(slave)}: {len(devices)} devices', flush=True)

    pending = b''
    while True:
        pending += os.read(master, 1024)
        while bytes([ETX]) in pending:
            raw, _, pending = pending.partition(bytes([ETX]))
            body = body_of(raw)
            if body is None:
                print(f'not a frame: {raw!r}', flush=True)
                continue
            for reply in unit.answer(body):
                os.write(master, reply)


if __name__ == '__main__':
    main(sys.argv)
