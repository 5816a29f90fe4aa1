#!/usr/bin/env python3
"""Stand-in for the USB linker with an ESC plugged in (python3, standard library only).

Makes a pty pair and links its slave at /dev/ttyUSB0 (--port), where the program finds it as a
serial port. The ESC powers up when the program opens the port (its termios turn raw); SIGUSR1 is
a re-plug: power-up again on the same port. At power-up the bootloader sends '>' a few times; with
no '<' the ESC runs the settings link: '=' until '?', '@' and its 64 bytes as (r, d^r) pairs with a
checksum, again on '!'; then it takes writes ('@', 64 pairs, checksum), stores bytes 9-63 and
answers '#'. Its 64 bytes live in --data; a new file holds a "Car 3-16S", firmware 1.2.
"""
import argparse, os, pty, random, select, signal, sys, termios, time


class Replug(Exception):
    pass


replugged = False


def on_replug(signum, frame):
    global replugged
    replugged = True


def on_stop(signum, frame):
    sys.exit(0)


def log(*words):
    print("esc:", *words, flush=True)


class Esc:
    def __init__(self, master, data_path, image_path):
        self.master, self.data_path, self.image_path = master, data_path, image_path
        if not os.path.exists(data_path):
            data = bytearray([0xFF] * 64)
            data[0:9] = bytes([0, 0, 0x12, 0, 4, 0xFF, 0xFF, 0xFF, 4])
            data[9:35] = bytes([3, 2, 2, 2, 5, 16, 2, 4, 3, 3, 6, 10, 2, 2, 3, 2, 2, 4, 2, 3, 4, 2, 3, 3, 4, 6])
            self.save(data)

    def load(self):
        with open(self.data_path, "rb") as f:
            return bytearray(f.read())

    def save(self, data):
        with open(self.data_path, "wb") as f:
            f.write(data)

    def send(self, data):
        os.write(self.master, data)

    def read(self, count, timeout):
        """Up to count bytes, waiting at most timeout seconds (None: until they come)."""
        got = b""
        end = None if timeout is None else time.monotonic() + timeout
        while len(got) < count:
            if replugged:
                raise Replug()
            left = 0.05 if end is None else min(0.05, end - time.monotonic())
            if left <= 0:
                break
            if select.select([self.master], [], [], left)[0]:
                got += os.read(self.master, count - len(got))
        return got

    def power_up(self):
        log("powered up")
        termios.tcflush(self.master, termios.TCIFLUSH)
        for _ in range(5):
            self.send(b">")
            if b"<" in self.read(16, 0.1):
                return self.bootloader()
        self.settings_link()

    def frame(self, data):
        out = bytearray()
        for d in data:
            r = random.randrange(256)
            out += bytes([r, d ^ r])
        return bytes(out) + bytes([sum(out) & 0xFF])

    def settings_link(self):
        for _ in range(100):
            self.send(b"=")
            if b"?" in self.read(16, 0.1):
                break
        else:
            log("no answer to '='")
            return
        data = self.load()
        self.send(b"@")
        time.sleep(0.2)
        self.send(self.frame(data))
        log("settings sent:", data[:35].hex(" "))
        while True:
            command = self.read(1, None)
            if command == b"!":
                self.send(self.frame(data))
                log("settings sent again")
            elif command == b"@":
                pairs = self.read(129, 5)
                if len(pairs) < 129:
                    log("write cut short")
                    continue
                new = bytes(pairs[2 * i] ^ pairs[2 * i + 1] for i in range(64))
                if (sum(new) + sum(pairs[0:128:2])) & 0xFF != pairs[128]:
                    log("write with a bad checksum, not stored")
                    continue
                changed = [f"{i}: {data[i]}->{new[i]}" for i in range(9, 64) if new[i] != data[i]]
                data[9:64] = new[9:64]
                self.save(data)
                self.send(b"#")
                log("settings written, changed", ", ".join(changed) or "nothing")

    def bootloader(self):
        self.send(b"01f")
        log("bootloader: chip info sent, waiting for 'W'")
        while self.read(1, None) != b"W":
            pass
        pages = {}
        self.send(b"!")
        while True:
            number = self.read(2, 10)
            if number == b"\xff\xff" or len(number) < 2:
                break
            page = self.read(65, 10)
            if len(page) == 65 and (sum(number) + sum(page[:64])) & 0xFF == page[64]:
                pages[number[0] * 256 + number[1]] = page[:64]
                self.send(b"!")
            else:
                self.send(b"@")
        image = b"".join(pages.get(i, b"\xff" * 64) for i in range(max(pages, default=-1) + 1))
        with open(self.image_path, "wb") as f:
            f.write(image)
        log(f"firmware updated: {len(pages)} pages, image in {self.image_path}")


def main():
    global replugged
    parser = argparse.ArgumentParser(description="USB linker with an ESC plugged in")
    parser.add_argument("--port", default="/dev/ttyUSB0")
    parser.add_argument("--data", default="esc.bin", help="the ESC's 64 setting bytes")
    parser.add_argument("--image", default="esc-image.bin", help="where a firmware update is written")
    args = parser.parse_args()

    master, slave = pty.openpty()
    if os.path.islink(args.port):
        os.unlink(args.port)
    os.symlink(os.ttyname(slave), args.port)
    signal.signal(signal.SIGUSR1, on_replug)
    signal.signal(signal.SIGTERM, on_stop)
    esc = Esc(master, args.data, args.image)
    log("linker at", args.port)
    try:
        powered = False
        while True:
            raw = not termios.tcgetattr(slave)[3] & termios.ICANON
            if raw and (not powered or replugged):
                powered, replugged = True, False
                try:
                    esc.power_up()
                except Replug:
                    log("unplugged")
                    continue
            replugged = replugged and raw
            time.sleep(0.05)
    finally:
        os.unlink(args.port)


if __name__ == "__main__":
    main()
