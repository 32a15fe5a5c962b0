#!/usr/bin/env python3
"""Stand-in for the controller device: it answers the program's serial protocol on a
pseudo-terminal linked where the program looks for serial ports (shared/device-protocol.md).

It keeps the device's state while it runs: 35 program slots, 25 macro slots, the settings, a
tuning per analog input, two T1 peripherals (4 inputs, 2 outputs, 4 analog inputs each), the
input and output states, the raw analog values and a clock. Every reply is computed from that
state. Inputs 2 and 102 are on; the raw analog values are a slow ramp, one step a second, as a
changing sensor would give.

    device.py [LINK] [--signal N]

LINK is the serial port path to create (default /dev/ttyUSB0); --signal is the GSM signal
strength, 0-31 or 99 for none (default 18).
"""
import argparse
import datetime
import os
import re
import select
import signal
import sys
import time
import tty

VERSION = "IR2 V4.6"
PROGRAM_SLOTS = 35
MACRO_SLOTS = 25
PERIPHERALS = 2
QUIET_SECONDS = 0.05
INPUTS_ON = {"2", "102"}

DEFAULT_SETTINGS = {
    "PASSWORD": "", "SUPERVISOR": "", "APN.NAME": "-", "APN.USER": "", "APN.PASS": "",
    "URL_1": "", "PORT_1": "80", "ALIVE_1": "14000", "URL_2": "", "PORT_2": "80",
    "ALIVE_2": "14000", "ROAM": "0",
}


class Device:
    """The controller's state and the commands that read and change it."""

    def __init__(self, signal_strength):
        self.signal = signal_strength
        self.started = time.monotonic()
        self.clock_offset = datetime.timedelta()
        self.programs = {}
        self.macros = {}
        self.settings = dict(DEFAULT_SETTINGS)
        ids = lambda count: [str(100 * p + i) for p in range(1, PERIPHERALS + 1) for i in range(1, count + 1)]
        self.analogs = ids(4)
        self.inputs = {i: i in INPUTS_ON for i in ["1", "2", "3", "4"] + ids(4)}
        self.outputs = {o: False for o in ["1", "2"] + ids(2)}
        self.timers = []
        self.tunings = {}
        self.clean_tunings()

    def clean_tunings(self):
        self.tunings = {a: (1.0, 0.0) for a in self.analogs}

    def raw_analog(self, analog):
        """A ramp that climbs one step a second, from a base that differs per input."""
        return 100 * (int(analog) % 100) + int(time.monotonic() - self.started) % 100

    def run_timers(self):
        now = time.monotonic()
        for timer in [t for t in self.timers if t[0] <= now]:
            self.timers.remove(timer)
            self.outputs[timer[1]] = timer[2]

    def answer(self, command):
        """The reply to one command line, without its line ending."""
        if "#" in command:
            replies = [self.answer(part) for part in command.split("#")]
            return "OK" if all(reply == "OK" for reply in replies) else "SYNTAX ERROR"
        words = command.split()
        if not words:
            return "SYNTAX ERROR"
        handler = getattr(self, "do_" + words[0].replace(".", "_"), None)
        try:
            return handler(command, words[1:]) if handler else "SYNTAX ERROR"
        except (ValueError, KeyError, IndexError):
            return "SYNTAX ERROR"

    def do_VERSION(self, command, args):
        return VERSION

    def do_GETPERIPHERALS(self, command, args):
        return "\r\n".join("%d. TYPE=T1 (INPUTS=4 OUTPUTS=2 ANALOG=4)" % p for p in range(1, PERIPHERALS + 1))

    def do_GETINPUT(self, command, args):
        return "\r\n".join("INPUT %s=%s" % (i, "ON" if self.inputs[i] else "OFF") for i in args)

    def do_GETOUTPUT(self, command, args):
        self.run_timers()
        return "\r\n".join("OUTPUT %s=%s" % (o, "ON" if self.outputs[o] else "OFF") for o in args)

    def do_GETANALOG(self, command, args):
        return "\r\n".join("ANALOG %s=%f" % (a, self.raw_analog(a) * self.tunings[a][0] + self.tunings[a][1])
                           for a in args)

    def do_OUTPUT(self, command, args):
        output, state = args[0].split("=")
        self.outputs[output] = {"ON": True, "OFF": False, "TOGGLE": not self.outputs[output]}[state]
        return "OK"

    def do_OUTTIME(self, command, args):
        match = re.fullmatch(r"OUTTIME (\w+)=(ON|OFF|TOGGLE) DELAY ?=(\d+) DURATION=(\d+)", command)
        output, state, delay, duration = match.groups()
        state = {"ON": True, "OFF": False, "TOGGLE": not self.outputs[output]}[state]
        start = time.monotonic() + int(delay) / 100
        self.timers.append((start, output, state))
        if int(duration) > 0:
            self.timers.append((start + int(duration) / 100, output, not state))
        self.run_timers()
        return "OK"

    def do_GETTUNE(self, command, args):
        lines = ["000 GAIN=1.000000 OFFSET=0.000000"]
        lines += ["%s GAIN=%f OFFSET=%f" % (a, gain, offset) for a, (gain, offset) in self.tunings.items()]
        return "\r\n".join(lines)

    def do_TUNE(self, command, args):
        if args == ["CLEAN"]:
            self.clean_tunings()
            return "OK"
        match = re.fullmatch(r"TUNE (\w+) GAIN=(\S+) OFFSET=(\S+)", command)
        if match.group(1) not in self.tunings:
            return "SYNTAX ERROR"
        self.tunings[match.group(1)] = (float(match.group(2)), float(match.group(3)))
        return "OK"

    def do_GETPROGRAM(self, command, args):
        lines = ["%02d FREE" % (PROGRAM_SLOTS - len(self.programs))]
        lines += ["%d. %s %s" % (slot, event, action) for slot, (event, action) in sorted(self.programs.items())]
        return "\r\n".join(lines)

    def do_PROGRAM(self, command, args):
        if args == ["CLEAN"]:
            self.programs.clear()
            return "OK"
        if args[0] == "DEL":
            self.programs.pop(self.slot(args[1], PROGRAM_SLOTS), None)
            return "OK"
        match = re.fullmatch(r"PROGRAM SET (\d+) (EV_\w+ .*?) (ACT_\w+ .*)", command)
        self.programs[self.slot(match.group(1), PROGRAM_SLOTS)] = (
            self.stored_event(match.group(2)), self.stored_action(match.group(3)))
        return "OK"

    @staticmethod
    def stored_event(event):
        """A real time event is answered with all four of its fields."""
        if not event.startswith("EV_RTC "):
            return event
        fields = dict(field.split("=", 1) for field in event.split()[1:])
        return "EV_RTC TYPE=%s TIME=%s DATE=%s DAYS=%s" % (
            fields["TYPE"], fields["TIME"], fields.get("DATE", "00/00/00"), fields.get("DAYS", "_______"))

    @staticmethod
    def stored_action(action):
        """A notify action is answered with two spaces before NUM and TEXT, its text unquoted."""
        match = re.fullmatch(r'ACT_NOTIFY TYPE=(\w+) NUM=(\S*)(?: TEXT="(.*)")?', action)
        if not match:
            return action
        text = "  TEXT=%s" % match.group(3) if match.group(3) is not None else ""
        return "ACT_NOTIFY TYPE=%s  NUM=%s%s" % (match.group(1), match.group(2), text)

    def do_GETMACRO(self, command, args):
        lines = ["%02d FREE" % (MACRO_SLOTS - len(self.macros))]
        lines += ['%d. KEY="%s" MACRO="%s"' % (slot, key, macro) for slot, (key, macro) in sorted(self.macros.items())]
        return "\r\n".join(lines)

    def do_MACRO(self, command, args):
        if args == ["CLEAN"]:
            self.macros.clear()
            return "OK"
        if args[0] == "DEL":
            self.macros.pop(self.slot(args[1], MACRO_SLOTS), None)
            return "OK"
        match = re.fullmatch(r'MACRO SET (\d+) KEY="([^"]*)" MACRO="([^"]*)"', command)
        self.macros[self.slot(match.group(1), MACRO_SLOTS)] = (match.group(2), match.group(3))
        return "OK"

    @staticmethod
    def slot(text, count):
        if not 1 <= int(text) <= count:
            raise ValueError(text)
        return int(text)

    def do_GETSETTINGS(self, command, args):
        return "\r\n".join("%s=%s" % item for item in self.settings.items())

    def do_SETTINGS(self, command, args):
        if args == ["DEFAULT"]:
            self.settings = dict(DEFAULT_SETTINGS)
            return "OK"
        for key, quoted, bare in re.findall(r'(\S+?)=(?:"([^"]*)"|(\S*))', command[len("SETTINGS "):]):
            key = key.upper()
            if key not in self.settings:
                return "SYNTAX ERROR"
            value = quoted or bare
            self.settings[key] = {"ON": "1", "OFF": "0"}.get(value, value) if key == "ROAM" else value
        return "OK"

    def do_GETSETTING(self, command, args):
        return "SIGNAL=%d" % self.signal if args == ["SIGNAL"] else "SYNTAX ERROR"

    def do_SETTIME(self, command, args):
        match = re.fullmatch(r"SETTIME TIME=(\S+) DATE=(\S+)", command)
        wanted = datetime.datetime.strptime(match.group(1) + " " + match.group(2), "%H.%M.%S %d/%m/%Y")
        self.clock_offset = wanted - datetime.datetime.now()
        return "OK"

    def do_GETTIME(self, command, args):
        return (datetime.datetime.now() + self.clock_offset).strftime("TIME=%H.%M.%S DATE=%d/%m/%Y")

    def acknowledge(self, command, args):
        return "OK"

    do_DISABLE_SAVE = do_ENABLE_SAVE = do_DISABLE_CHECK = do_ENABLE_CHECK = do_RESTART = acknowledge


def serve(link, device):
    """Answers each command once the line has been quiet for QUIET_SECONDS."""
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.islink(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print("device stand-in on %s (%s)" % (link, os.ttyname(slave)), flush=True)
    try:
        pending = b""
        while True:
            readable, _, _ = select.select([master], [], [], QUIET_SECONDS)
            if readable:
                pending += os.read(master, 4096)
                continue
            device.run_timers()
            if pending:
                command = pending.decode("ascii", "replace").strip("\r\n")
                pending = b""
                os.write(master, (device.answer(command) + "\r\n").encode("ascii"))
    finally:
        os.remove(link)


def main():
    parser = argparse.ArgumentParser(description="Stand-in for the controller device on a serial port.")
    parser.add_argument("link", nargs="?", default="/dev/ttyUSB0")
    parser.add_argument("--signal", type=int, default=18)
    options = parser.parse_args()
    serve(options.link, Device(options.signal))


if __name__ == "__main__":
    main()
