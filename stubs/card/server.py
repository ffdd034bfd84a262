#!/usr/bin/env python3
"""Stand-in for the wireless SD card's web server (http://flashair), reached through http_proxy.

Listens on 127.0.0.1 at a free port and prints that port on its first line; GET / answers a short
page (200) and any other path 404. A proxy request names the whole URL, so only its path counts.
"""
import http.server
import urllib.parse

PAGE = b'<html><head><title>Card</title></head><body>The card is ready.</body></html>\n'


class CardHandler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        if urllib.parse.urlsplit(self.path).path not in ('', '/'):
            self.send_error(404)
            return
        self.send_response(200)
        self.send_header('Content-Type', 'text/html')
        self.send_header('Content-Length', str(len(PAGE)))
        self.end_headers()
        self.wfile.write(PAGE)

    def log_message(self, format, *args):
        pass


server = http.server.ThreadingHTTPServer(('127.0.0.1', 0), CardHandler)
print(server.server_address[1], flush=True)
server.serve_forever()
