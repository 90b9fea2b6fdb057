#!/usr/bin/env python3
# Stand-in for the SMS gateway (appSettings SmsGatewayUrl, called by Utils.SendSMS) and the back-end web API
# (appSettings WebApiUrl, called by HttpService.POST from the BusinessLogic ValidateBeforePost/NotifyAfterPost
# hooks). It accepts every request and stores it, one file a request: DIR/NNNN.json holds method, path,
# query and body (text) as sent. It answers 200 OK with no body, as both do when they accept.
# Usage: http_standin.py --port PORT --data DIR
import argparse
import http.server
import json
import os
import threading
import urllib.parse

lock = threading.Lock()


def store(folder, record):
    with lock:
        numbers = [int(n[:-5]) for n in os.listdir(folder) if n.endswith(".json") and n[:-5].isdigit()]
        name = os.path.join(folder, "%04d.json" % (max(numbers, default=0) + 1))
        with open(name + ".part", "w", encoding="utf-8") as f:
            json.dump(record, f, ensure_ascii=False, indent=1)
        os.replace(name + ".part", name)


class Handler(http.server.BaseHTTPRequestHandler):
    def read_body(self):
        if self.headers.get("Transfer-Encoding", "").lower() == "chunked":
            body = b""
            while True:
                size = int(self.rfile.readline().split(b";")[0].strip() or b"0", 16)
                if size == 0:
                    self.rfile.readline()
                    return body
                body += self.rfile.read(size)
                self.rfile.readline()
        return self.rfile.read(int(self.headers.get("Content-Length") or 0))

    def accept(self):
        url = urllib.parse.urlsplit(self.path)
        body = self.read_body()
        store(self.server.folder, {"method": self.command, "path": urllib.parse.unquote(url.path),
                                   "query": url.query, "body": body.decode("utf-8", "replace")})
        self.send_response(200)
        self.send_header("Content-Length", "0")
        self.end_headers()

    do_GET = do_POST = do_PUT = do_DELETE = do_PATCH = accept


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=int(os.environ.get("STANDIN_HTTP_PORT", "16330")))
    parser.add_argument("--data", required=True)
    options = parser.parse_args()
    os.makedirs(options.data, exist_ok=True)
    server = http.server.ThreadingHTTPServer(("127.0.0.1", options.port), Handler)
    server.folder = options.data
    print("HTTP stand-in on 127.0.0.1:%d, requests in %s" % (options.port, options.data), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
