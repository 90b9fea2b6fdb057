#!/usr/bin/env python3
# Stand-in for the SMTP server (SendGrid's SMTP relay) that Utils.SendGridEmail sends through
# (System.Net.Mail.SmtpClient with system.net/mailSettings in Web.config). It accepts every message and
# stores it as sent, one file a message: DIR/NNNN.eml holds the DATA as the client sent it (dot-stuffing
# undone), after two lines X-MailFrom and X-RcptTo with the envelope sender and recipients.
# Usage: smtp_standin.py --port PORT --data DIR
import argparse
import os
import socketserver
import threading

lock = threading.Lock()


def store(folder, sender, recipients, data):
    with lock:
        numbers = [int(n[:-4]) for n in os.listdir(folder) if n.endswith(".eml") and n[:-4].isdigit()]
        name = os.path.join(folder, "%04d.eml" % (max(numbers, default=0) + 1))
        head = "X-MailFrom: %s\r\nX-RcptTo: %s\r\n" % (sender, ", ".join(recipients))
        with open(name + ".part", "wb") as f:
            f.write(head.encode("utf-8") + data)
        os.replace(name + ".part", name)
        return name


def address(argument):
    # "FROM:<a@b> SIZE=12" -> "a@b"
    value = argument.split(":", 1)[1].strip() if ":" in argument else argument
    if value.startswith("<"):
        value = value[1:value.find(">")] if ">" in value else value[1:]
    return value.split(" ")[0]


class Session(socketserver.StreamRequestHandler):
    def reply(self, text):
        self.wfile.write((text + "\r\n").encode("ascii"))
        self.wfile.flush()

    def handle(self):
        sender, recipients = None, []
        self.reply("220 127.0.0.1 ESMTP stand-in")
        while True:
            line = self.rfile.readline()
            if not line:
                return
            command = line.decode("utf-8", "replace").rstrip("\r\n")
            verb = command[:4].upper()
            if verb == "EHLO":
                self.reply("250-127.0.0.1")
                self.reply("250 8BITMIME")
            elif verb == "HELO":
                self.reply("250 127.0.0.1")
            elif verb == "MAIL":
                sender, recipients = address(command[4:]), []
                self.reply("250 OK")
            elif verb == "RCPT":
                if sender is None:
                    self.reply("503 MAIL first")
                    continue
                recipients.append(address(command[4:]))
                self.reply("250 OK")
            elif verb == "DATA":
                if not recipients:
                    self.reply("503 RCPT first")
                    continue
                self.reply("354 End data with <CR><LF>.<CR><LF>")
                data = bytearray()
                while True:
                    chunk = self.rfile.readline()
                    if not chunk or chunk in (b".\r\n", b".\n"):
                        break
                    data += chunk[1:] if chunk.startswith(b".") else chunk
                name = store(self.server.folder, sender, recipients, bytes(data))
                self.reply("250 OK queued as " + os.path.basename(name))
                sender, recipients = None, []
            elif verb == "RSET":
                sender, recipients = None, []
                self.reply("250 OK")
            elif verb == "NOOP":
                self.reply("250 OK")
            elif verb == "QUIT":
                self.reply("221 Bye")
                return
            else:
                self.reply("502 Command not implemented")


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=int(os.environ.get("STANDIN_SMTP_PORT", "15330")))
    parser.add_argument("--data", required=True)
    options = parser.parse_args()
    os.makedirs(options.data, exist_ok=True)
    server = Server(("127.0.0.1", options.port), Session)
    server.folder = options.data
    print("SMTP stand-in on 127.0.0.1:%d, messages in %s" % (options.port, options.data), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
