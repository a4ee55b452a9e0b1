#!/usr/bin/env python3
"""Stand-in for a DordeRel-15xx weather sensor on a serial port.

Opens a pseudo-terminal, links its slave under PORT (default /dev/ttyUSB9, so that
SerialPort.GetPortNames lists it and the settings dialog can choose it) and writes one frame
every few seconds, encoded from the readings given as options. The encoding is the inverse
of ParseData.DataAnalysis and DataConversion: 17-byte frames for mtype 0, 21-byte frames
with the pressure for mtype 1 and 2. Each frame is printed in hex.

Start GalneZo with stubs/serialshim.c preloaded (see README.md): Mono's SerialPort.Open
sets modem lines that a pseudo-terminal lacks.
"""
import argparse
import os
import termios
import time
import tty

WINDSPEED = 0.1   # Constants.WINDSPEED: m/s per count
GUSTSPEED = 0.2   # Constants.GUSTSPEED
RAINFALL = 0.5    # Constants.RAINFALL: mm per count (per rain counter step)


def encode(a, rain, bad):
    """One frame as bytes."""
    frame = bytearray(21 if a.mtype in (1, 2) else 17)
    direction = int(a.dir) & 0x1FF
    raw_tmp = int(round(a.temp * 10)) + 400
    wind = int(round(a.wind / WINDSPEED)) & 0x3FF
    light = int(round(a.light * 10))
    frame[0] = ord('$')
    frame[1] = a.address & 0xFF
    frame[2] = direction & 0xFF
    frame[3] = ((direction >> 8) << 7) | ((wind >> 9) << 5) | (((wind >> 8) & 1) << 4) \
        | (0x08 if a.low_battery else 0) | ((raw_tmp >> 8) & 0x07)
    frame[4] = raw_tmp & 0xFF
    frame[5] = int(a.hum) & 0xFF
    frame[6] = wind & 0xFF
    frame[7] = int(round(a.gust / GUSTSPEED)) & 0xFF
    frame[8], frame[9] = (rain >> 8) & 0xFF, rain & 0xFF
    frame[10], frame[11] = (a.uv >> 8) & 0xFF, a.uv & 0xFF
    frame[12], frame[13], frame[14] = (light >> 16) & 0xFF, (light >> 8) & 0xFF, light & 0xFF
    frame[16] = (sum(frame[0:16]) + (1 if bad else 0)) & 0xFF
    if len(frame) == 21:
        frame[17], frame[18], frame[19] = (a.pascal >> 16) & 0xFF, (a.pascal >> 8) & 0xFF, a.pascal & 0xFF
        frame[20] = sum(frame[17:20]) & 0xFF
    return bytes(frame)


def main():
    p = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    p.add_argument('port', nargs='?', default='/dev/ttyUSB9', help='link to create (default /dev/ttyUSB9)')
    p.add_argument('--mtype', type=int, choices=(0, 1, 2), default=1, help='0: DordeRel-150x, 1: 151x, 2: 152x')
    p.add_argument('--interval', type=float, default=3.0, help='seconds between frames')
    p.add_argument('--count', type=int, default=0, help='frames to send, 0 for no end')
    p.add_argument('--address', type=int, default=1, help='sensor address (byte 1)')
    p.add_argument('--temp', type=float, default=20.5, help='temperature in degrees C')
    p.add_argument('--hum', type=int, default=55, help='humidity in %%')
    p.add_argument('--dir', type=int, default=90, help='wind direction in degrees')
    p.add_argument('--wind', type=float, default=3.2, help='wind speed in m/s')
    p.add_argument('--gust', type=float, default=6.4, help='gust speed in m/s')
    p.add_argument('--rain', type=int, default=0, help='rain counter of the first frame')
    p.add_argument('--rain-step', type=int, default=1, help='rain counter increase per frame')
    p.add_argument('--uv', type=int, default=120, help='UV')
    p.add_argument('--light', type=float, default=5000.5, help='light in lux')
    p.add_argument('--pascal', type=int, default=101325, help='pressure in Pa')
    p.add_argument('--low-battery', action='store_true', help='set the low battery bit')
    p.add_argument('--bad-every', type=int, default=0, help='give every Nth frame a wrong sum')
    a = p.parse_args()

    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(a.port):
        os.unlink(a.port)
    os.symlink(os.ttyname(slave), a.port)
    print(f'{a.port} -> {os.ttyname(slave)}, mtype {a.mtype}', flush=True)
    rain = a.rain & 0xFFFF
    sent = 0
    try:
        while a.count == 0 or sent < a.count:
            sent += 1
            frame = encode(a, rain, a.bad_every > 0 and sent % a.bad_every == 0)
            # 読まれないまま残った古いフレームは捨て、今の値だけを届ける
            termios.tcflush(slave, termios.TCIFLUSH)
            os.write(master, frame)
            print(frame.hex(' '), flush=True)
            rain = (rain + a.rain_step) & 0xFFFF
            time.sleep(a.interval)
    except KeyboardInterrupt:
        pass
    finally:
        os.unlink(a.port)


if __name__ == '__main__':
    main()
