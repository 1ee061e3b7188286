#!/usr/bin/env python3
"""Stand-in (simulator) of the test instruments QUAVOTIX 2051, MDtest, REVEXmax, REVEXprofi and
REVEXprofi II: the instrument side of the protocols that the classes of Communication speak,
on a pseudo-terminal. The pty gets a name that SerialPort.GetPortNames lists under Mono (the first
free /dev/ttyUSB50.. or --port), and, except for QUAVOTIX 2051, a link in /tmp/ftd2xx-sim for the
FTD2XX stand-in (USB path). The records it holds are read from a text file and encoded here; what
a SendDB sends replaces them, so a later download returns the sent appliances.

    python3 pristroj.py {quavotix2051|mdtest|revexmax|revexprofi|revexprofi2} ZAZNAMY
                        [--port /dev/ttyUSBnn] [--ztratit N] [--dvakrat N] [--stdin]

ZAZNAMY: one appliance a line, "IdText; datum; výsledky; hodnoty", e.g.
    V-001; 2024-05-17 10:30; 1 1 1; Rpe=0.12 RisoM_PE=25.50
datum "YYYY-MM-DD HH:MM" or "-" (not tested); výsledky prohlídka, funkce, měření (0 nevyhověl,
1 vyhověl, 2 neznámý); hodnoty name=number in the order of the test sequence (as many decimals as
written). Empty lines and lines starting with # are skipped; an empty file is an empty memory.
QUAVOTIX 2051 needs digits as IdText (at most 10).
--ztratit N: the N-th data reply of a download is lost once (the class must ask again).
--dvakrat N: the N-th data reply of a download comes twice in one write (a late repeat).
--stdin: end when standard input closes (for tests); otherwise end by Ctrl+C or SIGTERM.
Prints "PORT <name>" once ready.
"""
import argparse
import os
import select
import signal
import struct
import sys
import time
import tty
from datetime import datetime

SERIOVE = "0042"        # sériové číslo, které nikdy nedá aktivační kód (bez W a S, číslo pod 100)
USB = "/tmp/ftd2xx-sim"
KOD = {0: 1, 1: 2, 2: 0}    # výsledek 0/1/2 -> kód přístroje (1 nevyhověl, 2 vyhověl, 0 neznámý)


class Zaznam:
    def __init__(self, id, datum=None, vysledky=(2, 2, 2), hodnoty=()):
        self.id, self.datum, self.vysledky, self.hodnoty = id, datum, vysledky, list(hodnoty)


def nacti(cesta):
    zaznamy = []
    for radek in open(cesta, encoding="utf-8"):
        if not radek.strip() or radek.startswith("#"):
            continue
        id, datum, vysledky, hodnoty = [c.strip() for c in radek.split(";")]
        zaznamy.append(Zaznam(id, None if datum == "-" else datetime.strptime(datum, "%Y-%m-%d %H:%M"),
                              tuple(int(v) for v in vysledky.split()),
                              [tuple(h.split("=")) for h in hodnoty.split()]))
    return zaznamy


def soucet(data):
    return -sum(data) & 0xFF


def ramec(prikaz, data=b""):
    """Rámec s jednobajtovou délkou: délka, příkaz, data, kontrolní součet (vše dá součet 0)."""
    r = bytes([len(data) + 2, prikaz]) + bytes(data)
    return r + bytes([soucet(r)])


def ramec2(prikaz, data=b""):
    """Rámec s dvoubajtovou délkou (big endian) rychlého režimu REVEXprofi II."""
    n = len(data) + 2
    r = bytes([n >> 8, n & 0xFF, prikaz]) + bytes(data)
    return r + bytes([soucet(r)])


def razitko(datum):
    """Datum a čas v 32 bitech little endian (rok-2000, měsíc, den, hodina, minuta); bez data 0xFFFFFFFF."""
    if datum is None:
        return b"\xff" * 4
    return struct.pack("<I", (datum.year - 2000) << 26 | datum.month << 22 | datum.day << 17
                       | datum.hour << 12 | datum.minute << 6)


def desetin(text):
    return len(text.split(".")[1]) if "." in text else 0


def text(t, delka, kodovani):
    return t.encode(kodovani)[:delka] + b"\0"


class Pristroj:
    popis = None            # popis zařízení FTDI (None: jen COM)

    def __init__(self, zaznamy, ztratit, dvakrat=0):
        self.ztratit, self.dvakrat, self.odeslano, self.posledni, self.vysoka = ztratit, dvakrat, 0, b"", False
        self.bloky, self.prijato, self.cteni = [], b"", 0
        self.zaznamy = zaznamy
        self.pamet = self.zakoduj(zaznamy)

    def delka(self, buf):
        """Délka celého rámce na začátku buf, 0 když ještě nepřišel celý."""
        if self.vysoka:
            n = (buf[0] << 8 | buf[1]) + 2 if len(buf) > 1 else 3
        else:
            n = buf[0] + 1
        return n if len(buf) >= n else 0

    def data(self, odpoved):
        """Odpověď s daty stahování; N-tá se jednou ztratí."""
        self.posledni = odpoved
        self.odeslano += 1
        return b"" if self.odeslano == self.ztratit else odpoved * (2 if self.odeslano == self.dvakrat else 1)


class MDtest(Pristroj):
    """MDtest a REVEXmax: příkazy 01 link, 02 čas, 20/21 mazání, 22 zápis, 23 stav, 24 čtení,
    25 konec, 26 znovu. Záznam: 04, 50 IdText 0, 51 razítko, 52 hodnota (kód, float, pořadí,
    desetiny nebo FF), B0/B1/B2 výsledky, F4."""
    popis = "MDtest SIM"
    link = "MDtest,2.03," + SERIOVE
    nazvy = ("Rpe RisoM_PE RisoAP_PE RisoM_AP RisoM_PE250 RisoAP_PE250 RisoM_AP250 IaltEq IaltEqPE IaltPat "
             "IdifEq IdifEqR IdifEqPE IdifEqPER IdifExt IdifTouch IdifTouchR IdirEq IdirEq_DC IdirEqR IdirEqR_DC "
             "IdirEqPE IdirEqPE_DC IdirEqPER IdirEqPER_DC IdirExt IdirTouch IdirTouchR IdirPat IdirPatR IdirPatB "
             "IEq IEqExt Uline S SExt").split() + ["I60601" + j + dc for j in (
                 "Earth EarthR EarthN EarthNR Touch TouchR TouchN TouchNR TouchPE TouchPER "
                 "Pat PatR PatN PatNR PatPE PatPER").split() for dc in ("", "_DC")] + \
        "I60601MAP1 I60601MAP1R I60601MAP2 I60601MAP2R Rv1 Rv2".split()

    def zakoduj(self, zaznamy):
        pamet = b""
        for z in zaznamy:
            pamet += b"\x04\x50" + text(z.id, 20, "cp1250") + b"\x51" + razitko(z.datum)
            for i, (jmeno, t) in enumerate(z.hodnoty):
                pamet += bytes([0x52, self.nazvy.index(jmeno)]) + struct.pack("<f", float(t or 0)) \
                    + bytes([i, desetin(t) if t else 0xFF])
            pamet += bytes([0xB0, z.vysledky[0], 0xB1, z.vysledky[1], 0xB2, z.vysledky[2], 0xF4])
        return pamet

    def rozloz(self, proud):
        """Spotřebiče z dat zápisu (04/05 spotřebič, 50 IdText, 52 kód pořadí, F4/F5 konec)."""
        zaznamy, z, i = [], None, 0
        while i < len(proud):
            b, i = proud[i], i + 1
            if b in (0x04, 0x05):
                z = Zaznam("")
            elif z and b == 0x50 and proud.find(b"\0", i) >= 0:
                k = proud.find(b"\0", i)
                z.id, i = proud[i:k].decode("cp1250"), k + 1
            elif z and b == 0x52 and i + 2 <= len(proud):
                z.hodnoty.append((self.nazvy[proud[i]], None))
                i += 2
            elif z and b in (0xF4, 0xF5):
                zaznamy.append(z)
                z = None
        return zaznamy

    def zpracuj(self, r, posli):
        if soucet(r):
            return
        prikaz = r[1]
        if prikaz == 0x01:
            posli(ramec(0x01, text(self.link, 60, "cp1250")))
        elif prikaz == 0x02:
            posli(r)
        elif prikaz == 0x23:
            self.bloky = [self.pamet[i:i + 200] for i in range(0, len(self.pamet), 200)]
            posli(ramec(0x23, struct.pack(">H", len(self.zaznamy))))
        elif prikaz == 0x24:
            posli(self.data(ramec(0x24, self.bloky.pop(0)) if self.bloky else ramec(0x25)))
        elif prikaz == 0x26:
            posli(self.posledni)
        elif prikaz == 0x20:
            posli(ramec(0x20))
            time.sleep(0.5)
            self.prijato, self.zaznamy, self.pamet = b"", [], b""
            posli(ramec(0x21))
        elif prikaz == 0x22:
            self.prijato += r[2:-1]
            self.zaznamy = self.rozloz(self.prijato)
            self.pamet = self.zakoduj(self.zaznamy)
            posli(ramec(0x22))


class REVEXmax(MDtest):
    popis = "REVEXmax SIM"
    link = "REVEXmax,3.10," + SERIOVE
    nazvy = ("Rpe Rpe10A Rv1 Rv2 RisoM_PE RisoW_PE RisoM_W RisoM_PE250 IaltEq IdifEq IdifEqR IdifExt IdifTouch "
             "IdifTouchR IdirEq IdirEqR IdirExt IdirTouch IdirTouchR IdirW IdirWR IEq IEqExt Uline S SExt U "
             "Uo_Vrms Uo_Vpp").split()


class QUAVOTIX2051(Pristroj):
    """01 link (odpověď: další záznam, počet, kapacita, text), 04 záznam na ukazateli (odpověď:
    další ukazatel nebo FFFF, ukazatel, 23 bajtů záznamu)."""
    link = "QUAVOTIX 2051 V1.03"

    def zakoduj(self, zaznamy):
        return [self.zaznam(z) for z in zaznamy]

    def zaznam(self, z):
        h = dict(z.hodnoty)

        def setiny(jmeno):
            return 0xAAAA if jmeno not in h else round(float(h[jmeno]) * 100)
        id = z.id.rjust(10, "0")
        ext = any(j in h for j in ("IdirExt", "IdifExt", "IEqExt"))
        riso = [j for j in ("RisoM_PE", "RisoM_PE100", "RisoM_PE250") if j in h] + [None]
        volt = ("RisoM_PE", "RisoM_PE100", "RisoM_PE250", None).index(riso[0])
        r10 = h.get("U10A", h.get("Rpe10A"))
        if ext:
            pole = ("IdirExt", "IdirExt", "IdifExt", "IdifExt")
            s = round(float(h["IEqExt"]) * 10) if "IEqExt" in h else 0xAAA
        else:
            pole = ("IdirEq", "IdirEqR", "IdifEq", "IdifEqR")
            s = int(h["S"]) if "S" in h else 0xAAA
        return bytes(int(id[i]) << 4 | int(id[i + 1]) for i in range(0, 10, 2)) + struct.pack(
            ">BHBHHHHHHH", 0x80 * ext | 0x10 * ("U10A" in h) | volt << 5, setiny("Rpe"),
            0xAA if r10 is None else round(float(r10) * 100), setiny(riso[0]), setiny("IaltEq"),
            *[setiny(j) for j in pole], s)

    def zpracuj(self, r, posli):
        n = len(self.pamet)
        if r[1] == 0x01:        # link se posílá se součtem FF: přístroj ho nekontroluje
            posli(ramec(0x01, struct.pack(">HHH", 0, n, 2000) + self.link.encode("cp1250")))
        elif r[1] == 0x04 and not soucet(r) and (r[2] << 8 | r[3]) < n:
            k = r[2] << 8 | r[3]
            posli(self.data(ramec(0x04, struct.pack(">HH", k + 1 if k + 1 < n else 0xFFFF, k) + self.pamet[k])))


class REVEXprofi(Pristroj):
    """Paměť ze stránek po 128 bajtech (4 záznamy po 32 bajtech: 8 bajtů hlavičky s odkazy, data).
    01 link, A7 čas, 04 čtení, 05 další stránka (02 stránka, 14 konec), 06 poslední znovu,
    03 zápis stránky (stránka 0 začíná novou paměť), A3 konec zápisu."""
    popis = "REVEXprofi SIM"
    link = "REVEXprofi V1.20 " + SERIOVE
    # typ a rozsah hodnoty v záznamu měření; bit hodnoty v masce modulu sekvence
    typy = {"Rpe": (1, 0), "Rpe10A": (2, 0), "U10A": (3, 0), "RisoM_PE": (4, 0), "RisoM_PE250": (4, 16),
            "RisoM_PE100": (4, 32), "IaltEq": (5, 0), "IdirEq": (6, 0), "IdirExt": (6, 16), "IdirEqR": (7, 0),
            "IdifEq": (8, 0), "IdifExt": (8, 16), "IdifEqR": (9, 0), "S": (13, 0), "P": (14, 0),
            "IEqExt": (15, 0), "IdirW": (16, 0), "IdirWR": (17, 0), "Uo_Vrms": (20, 0), "Uo_Vpp": (21, 0)}
    bity = {"Rpe": 2, "Rpe10A": 3, "U10A": 4, "RisoM_PE": 5, "IaltEq": 6, "IdirEq": 7, "IdirEqR": 8,
            "IdifEq": 9, "IdifEqR": 10, "IdirTouch": 12, "IdifTouch": 13, "IdirExt": 14, "IdifExt": 15,
            "IEq": 16, "P": 17, "S": 17}

    def zakoduj(self, zaznamy):
        nic, n = 8191, len(zaznamy)

        def hlavicka(typ, dalsi=nic, predchozi=nic, rodic=nic, potomek=nic, priznak=0):
            return struct.pack(">Q", typ << 56 | dalsi << 43 | predchozi << 30 | rodic << 17 | potomek << 4 | priznak)
        masky = []
        for z in zaznamy:
            maska = 3
            for jmeno, _ in z.hodnoty:
                maska |= 1 << self.bity.get(jmeno, 0)
            if maska != 3 and maska not in masky:
                masky.append(maska)
        spotrebice, mereni, cislo = [], [], n + 2
        for i, z in enumerate(zaznamy):
            slova = [self.typy[j][0] << 24 | (self.typy[j][1] | desetin(t)) << 16 | round(float(t) * 10 ** desetin(t))
                     for j, t in z.hodnoty if j in self.typy and t]
            kusy = [slova[k:k + 6] for k in range(0, len(slova), 6)]
            maska = 3
            for jmeno, _ in z.hodnoty:
                maska |= 1 << self.bity.get(jmeno, 0)
            spotrebice.append(hlavicka(2, i + 3 if i < n - 1 else nic, i + 1 if i else nic, 1, cislo if kusy else nic)
                              + razitko(z.datum) + bytes([masky.index(maska) if maska in masky else 255,
                                                          KOD[z.vysledky[0]] << 2 | KOD[z.vysledky[1]] << 4])
                              + text(z.id, 17, "iso8859_2"))
            for k, kus in enumerate(kusy):
                mereni.append(hlavicka(3, cislo + 1 if k < len(kusy) - 1 else nic)
                              + struct.pack("<6i", *kus + [0] * (6 - len(kus))))
                cislo += 1
        moduly = [hlavicka(8, cislo + k + 1 if k < len(masky) - 1 else nic, cislo + k - 1 if k else nic)
                  + bytes([k]) + struct.pack("<i", m) + text("SEQ-%03d" % (k + 1), 17, "iso8859_2")
                  for k, m in enumerate(masky)]
        zaznamy32 = [hlavicka(1, potomek=1) + text("Zakaznik", 23, "iso8859_2"),
                     hlavicka(1, rodic=0, potomek=2 if n else nic, priznak=1 if n else 0) + text("Umisteni", 23, "iso8859_2")]
        vse = b"".join(z.ljust(32, b"\xff") for z in zaznamy32 + spotrebice + mereni + moduly)
        return [vse[k:k + 128].ljust(128, b"\xff") for k in range(0, len(vse), 128)]

    def zpracuj(self, r, posli):
        if soucet(r):
            return
        prikaz = r[1]
        if prikaz == 0x01:
            posli(ramec(0x01, text(self.link, 60, "cp1250")))
        elif prikaz == 0xA7:
            posli(r)
        elif prikaz == 0x04:
            self.cteni = 0
            posli(ramec(0x04))
        elif prikaz == 0x05:
            k, self.cteni = self.cteni, self.cteni + 1
            posli(self.data(ramec(0x02, struct.pack(">H", k) + self.pamet[k]) if k < len(self.pamet) else ramec(0x14)))
        elif prikaz == 0x06:
            posli(self.posledni)
        elif prikaz == 0x03:
            k = r[2] << 8 | r[3]
            if k == 0:
                self.pamet = []
            self.pamet += [b"\xff" * 128] * (k + 1 - len(self.pamet))
            self.pamet[k] = r[4:132]
            posli(ramec(0x03))
        elif prikaz == 0xA3:
            posli(ramec(0xA3))


class REVEXprofi2(Pristroj):
    """Link jako REVEXprofi (s V2.0), pak 21 nový link. 24 stav (100 prázdná), 81/82 rychlý režim
    zapnout/vypnout (rámce s dvoubajtovou délkou), 25 blok dat (26 konec), 27 blok znovu, 29 mazání
    (2A, potom 2B hotovo), 2C blok zápisu. Data jsou proud značek; co se zapíše, se tak i čte."""
    popis = "REVEXprofi II SIM"
    link = "REVEXprofi V2.0 " + SERIOVE
    novy = "REVEXprofi II,2.7.1," + SERIOVE + ",256"
    blok = 256 - 4
    cisla = {"Rpe": 129, "Rpe10A": 130, "U10A": 131, "RisoM_PE": 132, "RisoM_PE250": 133, "RisoM_PE100": 134,
             "IdirEq": 135, "IdirEqR": 136, "IdirExt": 137, "IdifEq": 138, "IdifEqR": 139, "IdifExt": 140,
             "IaltEq": 141, "P": 142, "S": 143, "PExt": 145, "SExt": 146, "IEqExt": 147, "IEq": 148, "Uline": 149,
             "RisoM_W": 152, "RisoW_PE": 153, "IdirW": 161, "IdirWR": 164, "Uo_Vrms": 167, "Uo_Vpp": 168,
             "IdirTouch": 169, "IdifTouch": 170, "IaltPat": 171, "IdirPat": 173, "IdirPatB": 174}

    def zakoduj(self, zaznamy):
        if not zaznamy:
            return b""
        proud = b"\x01\x02\x30" + text("Zakaznik", 31, "cp1250") + b"\x03\x20" + text("Umisteni", 31, "cp1250")
        for z in zaznamy:
            proud += b"\x04\x50" + text(z.id, 50, "cp1250") + (b"\x5b" + razitko(z.datum) if z.datum else b"") \
                + bytes([0x5D, 0x80 if z.hodnoty else 0])
            for jmeno, t in z.hodnoty:
                proud += bytes([0x5F, self.cisla[jmeno]]) + struct.pack("<f", float(t) if t else -100000) \
                    + b"\0 \0" + b"\x00\x50\xc3\xc7" * 2
            if z.datum:
                proud += bytes([0x5F, 176, KOD[z.vysledky[0]], 0x5F, 177, KOD[z.vysledky[1]]])
            proud += b"\xf4"
        return proud + b"\xf3\xf2\xf1"

    def zpracuj(self, r, posli):
        if soucet(r):
            return
        prikaz = r[2] if self.vysoka else r[1]
        if prikaz == 0x01:
            posli(ramec(0x01, text(self.link, 60, "cp1250")))
        elif prikaz == 0x21:
            posli(ramec(0x21, text(self.novy, 60, "cp1250")))
        elif prikaz == 0xA7:
            posli(r)
        elif prikaz == 0x24:
            self.bloky = [self.pamet[i:i + self.blok] for i in range(0, len(self.pamet), self.blok)]
            posli(ramec(0x24, bytes([0 if self.pamet else 100])))
        elif prikaz == 0x81:
            posli(ramec(0x81))
            self.vysoka = True
        elif prikaz == 0x82:
            posli(ramec2(0x82))
            self.vysoka = False
        elif prikaz == 0x25:
            posli(self.data(ramec2(0x25, self.bloky.pop(0)) if self.bloky else ramec2(0x26)))
        elif prikaz == 0x27:
            posli(self.posledni)
        elif prikaz == 0x29:
            posli(ramec(0x2A))
            time.sleep(0.5)
            self.pamet = b""
            posli(ramec(0x2B))
        elif prikaz == 0x2C:
            self.pamet += r[3:-1]
            posli(ramec2(0x2C))


def zaregistruj(cil, jmena):
    """Symbolický odkaz na pty pod prvním volným jménem (mrtvé odkazy se uvolní)."""
    for jmeno in jmena:
        if os.path.islink(jmeno) and not os.path.exists(jmeno):
            os.unlink(jmeno)
        try:
            os.symlink(cil, jmeno)
            return jmeno
        except FileExistsError:
            pass
    sys.exit("no free port name")


def main():
    volby = argparse.ArgumentParser(description="Simulátor přístroje na pseudoterminálu")
    volby.add_argument("pristroj", choices=["quavotix2051", "mdtest", "revexmax", "revexprofi", "revexprofi2"])
    volby.add_argument("zaznamy")
    volby.add_argument("--port")
    volby.add_argument("--ztratit", type=int, default=0)
    volby.add_argument("--dvakrat", type=int, default=0)
    volby.add_argument("--stdin", action="store_true")
    volby = volby.parse_args()
    trida = {"quavotix2051": QUAVOTIX2051, "mdtest": MDtest, "revexmax": REVEXmax,
             "revexprofi": REVEXprofi, "revexprofi2": REVEXprofi2}[volby.pristroj]
    pristroj = trida(nacti(volby.zaznamy), volby.ztratit, volby.dvakrat)
    master, slave = os.openpty()
    tty.setraw(slave)       # slave zůstává otevřený: master tak nehlásí zavření klientem
    odkazy = [zaregistruj(os.ttyname(slave), [volby.port] if volby.port
                          else ["/dev/ttyUSB%d" % n for n in range(50, 100)])]
    if trida.popis:
        os.makedirs(USB, exist_ok=True)
        odkazy.append(zaregistruj(os.ttyname(slave), ["%s/%s %d" % (USB, trida.popis, os.getpid())]))
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print("PORT", odkazy[0], flush=True)
    buf, cas = b"", time.time()
    try:
        while True:
            cekat = [master] + ([0] if volby.stdin else [])
            pripraveno = select.select(cekat, [], [], 0.1)[0]
            if 0 in pripraveno and not os.read(0, 100):
                break
            if master in pripraveno:
                buf, cas = buf + os.read(master, 4096), time.time()
            elif buf and time.time() - cas > 0.3:
                # neúplný rámec (např. bajt FF před opakováním) se zahodí, přístroj se vrátí
                # do normálního režimu
                buf, pristroj.vysoka = b"", False
            while buf and pristroj.delka(buf):
                n = pristroj.delka(buf)
                prijaty, buf = buf[:n], buf[n:]
                if n > 2:
                    pristroj.zpracuj(prijaty, lambda data: os.write(master, data))
    except KeyboardInterrupt:
        pass
    finally:
        for odkaz in odkazy:
            os.unlink(odkaz)


if __name__ == "__main__":
    main()
