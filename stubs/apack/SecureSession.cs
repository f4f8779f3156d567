// Stand-in for the native secure session behind ManagedLib.ClientSecureSession (secureSession and
// the Module1 entry points it uses, DeleteSecureSession among them). A session holds a random
// 16-byte session key.
// Its session message is that key in hex; Encrypt runs the data through a 16-bit RC4-style stream
// keyed with the session key, which carries on from message to message within the session, and
// packs the result six bits a character. Both come out as null-terminated text in the reversible
// old-key form of the SDK's protectedPassword (six-bit packed, CRC-32 appended), which the caller
// (Messaging/ClientSS.cs) undoes with Password.DecryptOldKey.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

/// <summary>A client secure session.</summary>
public struct secureSession
{
    internal IntPtr m_hState;   // GCHandle of a SessionState

    internal SessionState State
    {
        get { return (SessionState)GCHandle.FromIntPtr(m_hState).Target; }
    }
}

internal sealed class SessionState
{
    public byte[] Key = new byte[16];
    public Rc16 Stream;
}

/// <summary>RC4 run over 16-bit words, with the six-bit text packing of the SDK's protectedPassword.</summary>
internal sealed class Rc16
{
    static readonly byte[] OldKey = { (byte)'K', (byte)'E', (byte)'Y', (byte)'P', (byte)'H', (byte)'D' };
    static uint[] crcTable;

    readonly ushort[] m_state = new ushort[65536];
    ushort m_x, m_y;

    public Rc16(byte[] key)
    {
        ushort[] words = new ushort[(key.Length + 1) >> 1];
        for (int i = 0; i < words.Length; i++)
            words[i] = (ushort)(key[2 * i] | (2 * i + 1 < key.Length ? key[2 * i + 1] << 8 : 0));
        for (int i = 0; i < 65536; i++)
            m_state[i] = (ushort)i;
        ushort j = 0;
        for (int i = 0; i < 65536; i++)
        {
            j = (ushort)(words[i % words.Length] + m_state[i] + j);
            Swap((ushort)i, j);
        }
    }

    void Swap(ushort a, ushort b)
    {
        ushort t = m_state[a];
        m_state[a] = m_state[b];
        m_state[b] = t;
    }

    ushort Transmute(ushort value)
    {
        m_x++;
        m_y = (ushort)(m_state[m_x] + m_y);
        Swap(m_x, m_y);
        return (ushort)(value ^ m_state[(ushort)(m_state[m_x] + m_state[m_y])]);
    }

    /// <summary>
    /// Encrypts the data (padded with a zero to an even length) and packs it: each byte's low six
    /// bits go in a character of their own, and the top two bits of three bytes share a fourth.
    /// </summary>
    public void EncryptSixBit(byte[] data, List<byte> output)
    {
        int shift = 2, packed = 0x40;
        for (int i = 0; i < data.Length; i += 2)
        {
            ushort word = Transmute((ushort)(data[i] | (i + 1 < data.Length ? data[i + 1] << 8 : 0)));
            foreach (int b in new int[] { word & 0xFF, word >> 8 })
            {
                packed |= (b & 0xC0) >> shift;
                shift += 2;
                output.Add((byte)((b & 0x3F) | 0x40));
                if (shift == 8)
                {
                    output.Add((byte)packed);
                    shift = 2;
                    packed = 0x40;
                }
            }
        }
        if (shift != 2)
            output.Add((byte)packed);
    }

    /// <summary>The old-key form: the six-bit packed text followed by its packed CRC-32.</summary>
    public static List<byte> ProtectOldKey(byte[] text)
    {
        if ((text.Length & 1) != 0)
            Array.Resize(ref text, text.Length + 1);
        uint crc = Crc32(text);
        Rc16 cipher = new Rc16(OldKey);
        List<byte> output = new List<byte>();
        cipher.EncryptSixBit(text, output);
        cipher.EncryptSixBit(BitConverter.GetBytes(crc), output);   // little-endian, as the SDK reads it
        return output;
    }

    static uint Crc32(byte[] data)
    {
        if (crcTable == null)
        {
            uint[] table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                table[n] = c;
            }
            crcTable = table;
        }
        uint crc = 0xFFFFFFFF;
        foreach (byte b in data)
            crc = crcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
        return crc ^ 0xFFFFFFFF;
    }
}

internal static unsafe partial class Module1
{
    /// <summary>Allocates a new session with a fresh random session key.</summary>
    internal static secureSession* NewSecureSession()
    {
        SessionState state = new SessionState();
        using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            rng.GetBytes(state.Key);
        state.Stream = new Rc16(state.Key);
        secureSession* pSession = (secureSession*)Marshal.AllocHGlobal(sizeof(secureSession));
        pSession->m_hState = GCHandle.ToIntPtr(GCHandle.Alloc(state));
        return pSession;
    }

    /// <summary>Destroys the session, freeing its memory when the flag's low bit is set.</summary>
    internal static void DeleteSecureSession(secureSession* pSession, uint flags)
    {
        GCHandle.FromIntPtr(pSession->m_hState).Free();
        pSession->m_hState = IntPtr.Zero;
        if ((flags & 1) != 0)
            Marshal.FreeHGlobal((IntPtr)pSession);
    }

    static void WriteSz(List<byte> text, sbyte* output)
    {
        for (int i = 0; i < text.Count; i++)
            output[i] = (sbyte)text[i];
        output[text.Count] = 0;
    }

    /// <summary>Writes the session message (the session key in hex, old-key form) as a null-terminated string.</summary>
    internal static uint SessionMsg(secureSession* pSession, sbyte* output)
    {
        byte[] key = pSession->State.Key;
        string hex = BitConverter.ToString(key).Replace("-", "");
        WriteSz(Rc16.ProtectOldKey(Encoding.ASCII.GetBytes(hex)), output);
        return 0;
    }

    /// <summary>
    /// Writes the data encrypted under the session key, old-key form, as a null-terminated string into
    /// the caller's buffer of 2 * dataLen bytes. Where that form and its terminator don't fit, it writes
    /// an empty string (when the buffer has room for one) and returns 1.
    /// </summary>
    internal static uint SessionEncrypt(secureSession* pSession, byte* data, uint dataLen, sbyte* output)
    {
        byte[] plain = new byte[dataLen];
        Marshal.Copy((IntPtr)data, plain, 0, (int)dataLen);
        List<byte> sealedText = new List<byte>();
        pSession->State.Stream.EncryptSixBit(plain, sealedText);
        List<byte> text = Rc16.ProtectOldKey(sealedText.ToArray());
        if (text.Count + 1 > 2 * (long)dataLen)
        {
            if (dataLen > 0)
                output[0] = 0;
            return 1;
        }
        WriteSz(text, output);
        return 0;
    }
}
