#!/usr/bin/env python3
"""Stand-in for the MultiLab meter (IDS family) or a Turb 750 photometer, which these machines lack.

It acts as the device on the master side of a pseudo-terminal, links the terminal's slave side
as a serial port (--link, /dev/ttyUSB0 by default) and answers the commands that MultiLab User
sends, in the form that the program's parsing reads. It keeps the device's state (user list,
activation of the user administration, sensor names) and logs every command, answer and change.

User list: user 1 is the admin; U.603 writes user N and makes N the number of stored users
(the program writes the whole list in order). A device without a list (--no-list) has the
blank admin password "\\xff\\xff\\xff\\xff" until U.603 writes user 1.
"""
import argparse
import os
import select
import signal
import sys
import termios
import tty

BLANK = "\xff" * 4
BAUDS = {getattr(termios, "B%d" % b): b for b in (1200, 2400, 4800, 9600, 19200, 38400)}

p = argparse.ArgumentParser(description=__doc__.splitlines()[0])
p.add_argument("--link", default="/dev/ttyUSB0", help="path of the serial port to create")
p.add_argument("--log", help="log file (default: standard error)")
p.add_argument("--device", type=int, help="device number (default 29931 Multi 3620 IDS; photometer 30909)")
p.add_argument("--name", help="device name (A.4005, or the photometer's U.595)")
p.add_argument("--version", help="software version (A.2001 / U.597; default 2.10, photometer 2.80)")
p.add_argument("--serial", default="12345678", help="serial number (A.4001 / A.4102)")
p.add_argument("--password", default="1234", help="admin password")
p.add_argument("--no-list", action="store_true", help="the device has no user list yet")
p.add_argument("--user", action="append", default=[], metavar="NAME,PASSWORD,KEY",
               help="a stored user (key: bit 0 password flag, bits 1-2 profile); repeatable")
p.add_argument("--active", action="store_true", help="user administration is active")
p.add_argument("--sensor", action="append", default=[], metavar="CH:NAME[=ALIAS]|CH:none|CH:wrong|CH:silent",
               help="sensor on channel CH, with a stored name (default 1:SenTix 940, 2:FDO 925, 3:none); "
                    "silent: no answer for the channel")
p.add_argument("--photometer", action="store_true", help="act as a photometer (no '#' answer to A.2000)")
p.add_argument("--baud", type=int, default=0, help="answer only at this baud rate (default: any)")
p.add_argument("--noise", help="with --baud: answer this garbled text at the other baud rates")
p.add_argument("--refuse", action="append", default=[], metavar="CMD", help="answer '?' to CMD; repeatable")
args = p.parse_args()

photo = args.photometer
device_nr = args.device or (30909 if photo else 29931)
name = args.name or ("Turb 750 IR" if photo else "Multi 3620 IDS")
version = args.version or ("2.80" if photo else "2.10")
log_file = open(args.log, "a", encoding="utf-8") if args.log else sys.stderr


def log(text):
    log_file.write(text.encode("unicode_escape").decode("ascii") + "\n")
    log_file.flush()


admin_password = BLANK if args.no_list else args.password
users = [] if args.no_list else [["Admin", admin_password, 1]]
for spec in args.user:
    user_name, password, key = spec.rsplit(",", 2)
    users.append([user_name, password, int(key)])
active = args.active
sensors = {1: "SenTix 940", 2: "FDO 925", 3: "none"}
for spec in args.sensor:
    channel, sensor = spec.split(":", 1)
    sensors[int(channel)] = sensor
channels = {}
for ch, spec in sensors.items():
    original, _, alias = spec.partition("=")
    channels[ch] = None if spec == "none" else {"original": original, "alias": alias or None, "saved": alias and original}
config_mode = False


def state(text):
    log("STATE " + text)


def channel_of(field):
    ch = int(field) if field.isdigit() else 0
    return ch, channels.get(ch)


def answer(line):
    global admin_password, active, config_mode
    cmd, _, rest = line.partition("#")
    fields = rest.split(",")
    if cmd in args.refuse:
        return "?"
    if cmd == "A.2000":
        return "?" if photo else "I.20#%d.01" % device_nr
    if cmd == "A.4005" and not photo:
        return "I.405#%s" % name
    if cmd == "A.2001" and not photo:
        return "I.21#%s" % version
    if cmd == "A.4001" and not photo:
        return "I.205#%s" % args.serial
    if photo and cmd == "U.592":
        return "%d/01" % device_nr
    if photo and cmd == "U.595":
        return name
    if photo and cmd == "U.597":
        return version
    if photo and cmd == "A.4102":
        return "I.302#%s" % args.serial
    if cmd == "U.604":
        info = (0x010000 if active else 0) | 0x0100 | len(users)
        return "I.604#%s,%d" % (admin_password, info)
    if cmd == "U.605" and len(fields) == 2 and fields[0] == admin_password:
        idx = int(fields[1])
        if 2 <= idx <= len(users):
            return "I.605#%d,%d,%s,%s,%d" % (len(users), idx, *users[idx - 1])
    if cmd == "U.603" and len(fields) >= 5 and fields[0] == admin_password:
        idx = int(fields[1])
        if 1 <= idx <= len(users) + 1:
            user = [",".join(fields[2:-2]), fields[-2], int(fields[-1])]
            del users[idx - 1:]
            users.append(user)
            if idx == 1:
                admin_password = user[1]
                state("admin password %r" % admin_password)
            state("user %d = %r; %d users stored" % (idx, user, len(users)))
            return "!"
    if cmd == "U.602" and len(fields) == 2 and fields[0] == admin_password:
        active = int(fields[1]) == 0x0101
        state("user administration %s" % ("active" if active else "inactive"))
        return "!"
    if cmd == "U.606":
        config_mode = False
        state("reset")
        return "!"
    if cmd in ("A.2107", "A.2207") and not photo:
        ch, sensor = channel_of(rest)
        if sensor is None:
            return "?-3"
        if sensor["original"] == "wrong":
            return "?-4"
        if sensor["original"] == "silent":
            return None
        if cmd == "A.2107":
            return "I.217#%s" % sensor["alias"] if sensor["alias"] else "I.207#%s" % sensor["original"]
        return "I.227#%s" % sensor["saved"] if sensor["saved"] else "?-20"
    if cmd in ("A.1000", "A.1111") and not photo:
        config_mode = cmd == "A.1000"
        state("configuration mode %s" % ("on" if config_mode else "off"))
        return "!"
    if cmd in ("A.4205", "A.4204", "A.4104") and config_mode and len(fields) >= 2:
        ch, sensor = channel_of(fields[0])
        if sensor is None or sensor["original"] == "wrong":
            return "?-3"
        value = ",".join(fields[1:])
        if cmd == "A.4205":
            sensor["saved"] = value
            state("channel %d original name stored %r" % (ch, value))
        elif cmd == "A.4204":
            sensor["alias"] = value
            state("channel %d name %r" % (ch, value))
        else:
            sensor["alias"] = None
            state("channel %d reset to original name %r" % (ch, sensor["original"]))
        return "!"
    return "?"


def main():
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(args.link):
        os.remove(args.link)
    os.symlink(os.ttyname(slave), args.link)
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    log("DEVICE %s nr %d version %s serial %s on %s" % (name, device_nr, version, args.serial, args.link))
    buffer = b""
    try:
        while True:
            select.select([master], [], [])
            buffer += os.read(master, 1024)
            while b"\r" in buffer:
                raw, buffer = buffer.split(b"\r", 1)
                line = raw.decode("latin-1").strip("\n")
                speed = BAUDS.get(termios.tcgetattr(slave)[4], 0)
                if args.baud and speed != args.baud:
                    log("IGNORED %r at %d baud" % (line, speed))
                    if args.noise:
                        os.write(master, (args.noise + "\r\n").encode("latin-1"))
                    continue
                reply = answer(line)
                log("RX %r -> TX %r" % (line, reply))
                if reply is None:
                    continue
                os.write(master, (reply + "\r\n").encode("latin-1"))
    finally:
        if os.path.islink(args.link):
            os.remove(args.link)


main()
