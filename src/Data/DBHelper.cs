/*
 * Shared data helpers: an accessor returned with a transaction already begun, the dump tool's file
 * name for a DBMS type, and an SM3 hash of text computed here block by block with a 32-bit
 * left-rotate helper.
 */
using System;
using System.Text;
using CLDBCommon;

public static class DBHelper
{
    /// <summary>An accessor with a transaction begun, for several repository calls committed together with CommitTrans.</summary>
    public static IDBAccessor CreateDba(CESTypeConnState connState, string database)
    {
        IDBAccessor dba = new cDBAccessorCreator().CreateAccessor(connState, database);
        // The transaction stays open; the caller ends it on the returned accessor.
        dba.BeginTrans();
        return dba;
    }

    /// <summary>File name of the dump tool of a DBMS type ("" when it has none).</summary>
    public static string GetDumpexeName(DBMSTypes dbmsType)
    {
        // MySQL and OceanBase 4 both use the mysqldump tool.
        if (dbmsType == DBMSTypes.mysql || dbmsType == DBMSTypes.OceanBase4) return "mysqldump.exe";
        if (dbmsType == DBMSTypes.GaussDB) return "gs_dump.exe";
        return "";
    }

    /// <summary>SM3 hash (GB/T 32905) of the UTF-8 text, as 64 lower-case hex digits.</summary>
    public static string SM3_Str(string text)
    {
        byte[] msg = Encoding.UTF8.GetBytes(text ?? "");
        // Rounds up so the message, the 0x80 byte and the 8-byte length all fit: 0 or 55 bytes
        // give 64, while 56 bytes give 128.
        int n = ((msg.Length + 8) / 64 + 1) * 64;
        byte[] m = new byte[n];
        Array.Copy(msg, m, msg.Length);
        m[msg.Length] = 0x80;
        ulong bits = (ulong)msg.Length * 8;
        // The bit length is stored big-endian in the last 8 bytes.
        for (int i = 0; i < 8; i++) m[n - 1 - i] = (byte)(bits >> (8 * i));
        uint[] v = { 0x7380166f, 0x4914b2b9, 0x172442d7, 0xda8a0600, 0xa96f30bc, 0x163138aa, 0xe38dee4d, 0xb0fb0e4e };
        uint[] w = new uint[68];
        for (int b = 0; b < n; b += 64)
        {
            // Reads the 64-byte block as 16 big-endian words.
            for (int j = 0; j < 16; j++) w[j] = (uint)(m[b + 4 * j] << 24 | m[b + 4 * j + 1] << 16 | m[b + 4 * j + 2] << 8 | m[b + 4 * j + 3]);
            // Expands to 68 words because round j also reads w[j + 4], up to w[67].
            for (int j = 16; j < 68; j++)
            {
                uint x = w[j - 16] ^ w[j - 9] ^ Rotl(w[j - 3], 15);
                w[j] = (x ^ Rotl(x, 15) ^ Rotl(x, 23)) ^ Rotl(w[j - 13], 7) ^ w[j - 6];
            }
            uint a = v[0], bb = v[1], c = v[2], d = v[3], e = v[4], f = v[5], g = v[6], h = v[7];
            for (int j = 0; j < 64; j++)
            {
                // Rounds 0 to 15 and 16 to 63 use different constants and boolean functions; the
                // constant is rotated by j mod 32.
                uint ss1 = Rotl(Rotl(a, 12) + e + Rotl(j < 16 ? 0x79cc4519u : 0x7a879d8au, j % 32), 7);
                uint ss2 = ss1 ^ Rotl(a, 12);
                uint ff = j < 16 ? a ^ bb ^ c : (a & bb) | (a & c) | (bb & c);
                uint gg = j < 16 ? e ^ f ^ g : (e & f) | (~e & g);
                uint tt1 = ff + d + ss2 + (w[j] ^ w[j + 4]);
                uint tt2 = gg + h + ss1 + w[j];
                d = c; c = Rotl(bb, 9); bb = a; a = tt1;
                h = g; g = Rotl(f, 19); f = e; e = tt2 ^ Rotl(tt2, 9) ^ Rotl(tt2, 17);
            }
            // The block's result is XORed into the chaining value that the next block starts from.
            v[0] ^= a; v[1] ^= bb; v[2] ^= c; v[3] ^= d; v[4] ^= e; v[5] ^= f; v[6] ^= g; v[7] ^= h;
        }
        StringBuilder sb = new StringBuilder();
        foreach (uint x in v) sb.Append(x.ToString("x8"));
        return sb.ToString();
    }

    private static uint Rotl(uint x, int n)
    {
        // n is 0 to 31 here; n 0 returns x unchanged.
        return n == 0 ? x : (x << n) | (x >> (32 - n));
    }
}
