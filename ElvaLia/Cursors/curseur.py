# Écrit curseur.cur : un curseur neutre 32x32 (une croix fine, point chaud au centre) qui tient lieu
# des curseurs des outils du graphique (voir ElvaLia.csproj).
import struct
et = bytearray([0xFF] * 128)     # masque ET : 1 = transparent
xor = bytearray(128)             # masque XOR : 0 = noir
for i in range(32):
    for x, y in ((16, i), (i, 16)):
        et[(31 - y) * 4 + x // 8] &= ~(0x80 >> x % 8)    # lignes rangées de bas en haut
image = struct.pack('<IiiHHIIiiII', 40, 32, 64, 1, 1, 0, 256, 0, 0, 2, 0) + b'\0\0\0\0\xff\xff\xff\0' + xor + et
entete = struct.pack('<HHHBBBBHHII', 0, 2, 1, 32, 32, 2, 0, 16, 16, len(image), 22)
open('curseur.cur', 'wb').write(entete + image)
