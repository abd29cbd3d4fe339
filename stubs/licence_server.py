# Stand-in for the licence server that AutoLicenseBuilder posts to: it listens on 127.0.0.1:9999,
# writes each request's path and body to standard error and refuses every licence request.
# It never issues a licence.
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class RefuseHandler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        print(self.path, body.decode("utf-8", "replace"), file=sys.stderr, flush=True)
        reply = b'{"code":-1,"msg":"licence refused"}'
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(reply)))
        self.end_headers()
        self.wfile.write(reply)


HTTPServer(("127.0.0.1", 9999), RefuseHandler).serve_forever()
