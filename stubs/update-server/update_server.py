#!/usr/bin/env python3
"""Stand-in for the RWizard web site that the update check downloads
RWizard/UpdateCheck_Rwizard_Applications.xml from (it cannot be reached here).

A plain static file server: a GET is answered with the file at the request's path under FOLDER,
404 when there is none. Proxy-style requests (an absolute URL in the request line) are answered
the same way by the URL's path, so with this server as the HTTP proxy the program's fixed update
URL reaches FOLDER/RWizard/UpdateCheck_Rwizard_Applications.xml.

Usage: update_server.py FOLDER [PORT [HOST]]   (PORT 0 = a free port; the port is printed first)
"""
import http.server
import os
import sys
import urllib.parse

ROOT = os.path.realpath(sys.argv[1])


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        path = urllib.parse.unquote(urllib.parse.urlsplit(self.path).path)
        name = os.path.realpath(os.path.join(ROOT, path.lstrip('/')))
        if not name.startswith(ROOT + os.sep) or not os.path.isfile(name):
            self.send_error(404)
            return
        with open(name, 'rb') as f:
            data = f.read()
        self.send_response(200)
        self.send_header('Content-Type', 'application/octet-stream')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == '__main__':
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 8080
    host = sys.argv[3] if len(sys.argv) > 3 else '127.0.0.1'
    server = http.server.ThreadingHTTPServer((host, port), Handler)
    print(server.server_address[1], flush=True)
    server.serve_forever()
