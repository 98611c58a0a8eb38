#!/usr/bin/env python3
"""Stand-in for the web services belsaRix asks, which cannot be had here. It answers on loopback
from catalog.tsv (album, artist, cover file) and serves the covers in covers/:

  POST /onca/soap          Amazon's ItemSearch SOAP operation: every catalog entry whose album and
                           artist hold all the keywords, each with its LargeImage URL. A request
                           without the AWSAccessKeyId, Timestamp and Signature headers gets a fault.
  GET  /v1/<query>         the artwork search service: JSON list of {AlbumUrl}
  POST /v1/                its batch search: {activationKey, albums:[{id, album, artist}]}
                           -> {Albums:[{ID, Results:[{AlbumUrl}]}]}
  POST /activate           the activation SOAP service: always refuses (2, invalid code)
  GET  /covers/<file>      a cover image

Usage: server.py [port]   (default 8731)
"""
import json, os, re, sys, urllib.parse
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))
SOAP = 'http://schemas.xmlsoap.org/soap/envelope/'
AMAZON = 'http://webservices.amazon.com/AWSECommerceService/2009-03-31'
AMAZON_SECURITY = 'http://security.amazonaws.com/doc/2007-01-01/'
ACTIVATION = 'http://www.activation.example/webservice'


def load_catalog():
    with open(os.path.join(HERE, 'catalog.tsv'), encoding='utf-8') as f:
        return [line.rstrip('\n').split('\t') for line in f if line.strip() and not line.startswith('#')]


def words(text):
    return re.findall(r'\w+', (text or '').lower())


def soap(body):
    return ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body>%s'
            '</soap:Body></soap:Envelope>' % (SOAP, body)).encode('utf-8')


class Handler(BaseHTTPRequestHandler):
    def covers(self, query):
        """The cover urls of the catalog entries whose album and artist hold every word of the query."""
        wanted = words(query)
        base = 'http://%s/covers/' % self.headers.get('Host', self.server.server_address[0])
        return [base + urllib.parse.quote(cover) for album, artist, cover in load_catalog()
                if wanted and all(w in words(album + ' ' + artist) for w in wanted)]

    def reply(self, status, content_type, data):
        self.send_response(status)
        self.send_header('Content-Type', content_type)
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        path = urllib.parse.urlparse(self.path).path
        if path.startswith('/covers/'):
            file = os.path.join(HERE, 'covers', os.path.basename(urllib.parse.unquote(path)))
            if os.path.isfile(file):
                with open(file, 'rb') as f:
                    return self.reply(200, 'image/png', f.read())
        elif path.startswith('/v1/'):
            query = urllib.parse.unquote(path[len('/v1/'):])
            return self.reply(200, 'application/json', json.dumps([{'AlbumUrl': u} for u in self.covers(query)]).encode())
        self.reply(404, 'text/plain', b'not found')

    def do_POST(self):
        path = urllib.parse.urlparse(self.path).path
        body = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        if path.startswith('/v1'):
            request = json.loads(body.decode('utf-8'))
            albums = [{'ID': a['id'], 'Results': [{'AlbumUrl': u} for u in self.covers('%s %s' % (a.get('album') or '', a.get('artist') or ''))]}
                      for a in request.get('albums', [])]
            return self.reply(200, 'application/json', json.dumps({'Albums': albums}).encode())
        envelope = ET.fromstring(body)
        if path == '/activate':
            return self.reply(200, 'text/xml; charset=utf-8',
                              soap('<ActivateResponse xmlns="%s"><ActivateResult>2</ActivateResult></ActivateResponse>' % ACTIVATION))
        if path == '/onca/soap':
            header = envelope.find('{%s}Header' % SOAP)
            signed = header is not None and all(header.findtext('{%s}%s' % (AMAZON_SECURITY, n)) for n in ('AWSAccessKeyId', 'Timestamp', 'Signature'))
            if not signed:
                return self.reply(500, 'text/xml; charset=utf-8',
                                  soap('<soap:Fault><faultcode>soap:Client</faultcode><faultstring>The request must be signed.</faultstring></soap:Fault>'))
            keywords = envelope.findtext('.//{%s}Keywords' % AMAZON)
            items = ''.join('<Item><LargeImage><URL>%s</URL></LargeImage></Item>' % u for u in self.covers(keywords))
            return self.reply(200, 'text/xml; charset=utf-8',
                              soap('<ItemSearchResponse xmlns="%s"><Items>%s</Items></ItemSearchResponse>' % (AMAZON, items)))
        self.reply(404, 'text/plain', b'not found')

    def log_message(self, format, *args):
        pass


if __name__ == '__main__':
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8731
    ThreadingHTTPServer(('127.0.0.1', port), Handler).serve_forever()
