# Stands in for SQL Server: answers Mono's SqlClient over TDS on 127.0.0.1:1433 and runs its queries on a SQLite file.
import os, socketserver, sqlite3, struct, sys

db = sys.argv[1]
if not os.path.exists(db):
    sqlite3.connect(db).executescript(open(os.path.dirname(__file__) + '/../src/App_Data/PersonalDetails.sql').read())
COLLATION = bytes.fromhex('0904d00034')


def execute(rpc):
    i = struct.unpack_from('<I', rpc)[0] + 6
    params = []
    while i < len(rpc):
        name = rpc[i + 1:i + 1 + 2 * rpc[i]].decode('utf-16le')[1:]
        i += 2 + 2 * rpc[i]
        if rpc[i] == 0xE7:
            size = struct.unpack_from('<H', rpc, i + 8)[0]
            i += 10
            params.append((name, rpc[i:i + size].decode('utf-16le')))
        else:
            size = rpc[i + 2]
            i += 3
            params.append((name, int.from_bytes(rpc[i:i + size], 'little', signed=True)))
        i += size
    with sqlite3.connect(db) as c:
        cursor = c.execute(params[0][1], dict(params[2:]))
        rows = cursor.fetchall()
    reply = struct.pack('<BH', 0x81, len(cursor.description))
    for column in cursor.description:
        reply += struct.pack('<IHBH', 0, 1, 0xE7, 8000) + COLLATION + bytes([len(column[0])]) + column[0].encode('utf-16le')
    for row in rows:
        reply += b'\xd1'
        for value in row:
            data = str(value).encode('utf-16le')
            reply += b'\xff\xff' if value is None else struct.pack('<H', len(data)) + data
    return reply + struct.pack('<BHHQ', 0xFD, 0x10, 0, len(rows))


class Connection(socketserver.StreamRequestHandler):
    def handle(self):
        while header := self.rfile.read(8):
            message = self.rfile.read(struct.unpack('>H', header[2:4])[0] - 8)
            if header[0] == 0x12:
                reply = bytes.fromhex('00000b0006 0100110001 ff 0f0000000000 02')
            elif header[0] == 0x10:
                reply = b'\xe3\x08\x00\x07\x05' + COLLATION + b'\x00\xad\x0a\x00\x01\x74\x00\x00\x04\x00\x0f\x00\x00\x00' + bytes([0xFD] + [0] * 12)
            else:
                reply = execute(message)
            self.wfile.write(struct.pack('>BBHHBB', 4, 1, len(reply) + 8, 0, 1, 0) + reply)


socketserver.ThreadingTCPServer.allow_reuse_address = True
socketserver.ThreadingTCPServer(('127.0.0.1', 1433), Connection).serve_forever()
