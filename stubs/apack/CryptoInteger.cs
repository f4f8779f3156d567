// Stand-in for the native big-integer and public-key library behind ManagedLib (Integer with its
// Signedness, ElGamalEncryptor, and the Module1 entry points IntegerBitCount, IntegerByteCount,
// IntegerDecode, IntegerEncode, IntegerIsEven, DeleteInteger). The value is a
// System.Numerics.BigInteger; encodings are big-endian, two's complement when SIGNED.
using System;
using System.Numerics;
using System.Runtime.InteropServices;

/// <summary>A multiple-precision integer.</summary>
public struct Integer
{
    public enum Signedness
    {
        UNSIGNED,
        SIGNED
    }

    internal IntPtr m_hValue;   // GCHandle of an IntegerValue

    internal IntegerValue Value
    {
        get { return (IntegerValue)GCHandle.FromIntPtr(m_hValue).Target; }
    }
}

internal sealed class IntegerValue
{
    public BigInteger Value;
}

/// <summary>ElGamal encryptor; the wrappers only hold a pointer to one.</summary>
public struct ElGamalEncryptor
{
}

internal static unsafe partial class Module1
{
    /// <summary>Allocates a new integer with the value zero.</summary>
    internal static Integer* NewInteger()
    {
        Integer* pInteger = (Integer*)Marshal.AllocHGlobal(sizeof(Integer));
        pInteger->m_hValue = GCHandle.ToIntPtr(GCHandle.Alloc(new IntegerValue()));
        return pInteger;
    }

    /// <summary>Destroys the integer, freeing its memory when the flag's low bit is set.</summary>
    internal static void DeleteInteger(Integer* pInteger, uint flags)
    {
        GCHandle.FromIntPtr(pInteger->m_hValue).Free();
        pInteger->m_hValue = IntPtr.Zero;
        if ((flags & 1) != 0)
            Marshal.FreeHGlobal((IntPtr)pInteger);
    }

    /// <summary>Number of significant bits of the absolute value.</summary>
    internal static uint IntegerBitCount(Integer* pInteger)
    {
        byte[] le = BigInteger.Abs(pInteger->Value.Value).ToByteArray();
        int top = le.Length - 1;
        while (top > 0 && le[top] == 0)
            top--;
        uint bits = (uint)(top * 8);
        for (int b = le[top]; b != 0; b >>= 1)
            bits++;
        return bits;
    }

    /// <summary>Number of significant bytes of the absolute value.</summary>
    internal static uint IntegerByteCount(Integer* pInteger)
    {
        return (IntegerBitCount(pInteger) + 7) / 8;
    }

    /// <summary>Sets the integer from inputLen big-endian bytes.</summary>
    internal static void IntegerDecode(Integer* pInteger, byte* input, uint inputLen, Integer.Signedness s)
    {
        byte[] le = new byte[inputLen + 1];   // little-endian, with a zero top byte for UNSIGNED
        for (uint i = 0; i < inputLen; i++)
            le[i] = input[inputLen - 1 - i];
        BigInteger value = new BigInteger(le);
        if (s == Integer.Signedness.SIGNED && inputLen > 0 && (input[0] & 0x80) != 0)
            value -= BigInteger.One << (int)(8 * inputLen);
        pInteger->Value.Value = value;
    }

    /// <summary>
    /// Writes the integer into exactly outputLen big-endian bytes, padded at the front, and returns
    /// outputLen. UNSIGNED writes the absolute value; SIGNED writes a negative value in two's
    /// complement. High bytes that do not fit are dropped.
    /// </summary>
    internal static uint IntegerEncode(Integer* pInteger, byte* output, uint outputLen, Integer.Signedness s)
    {
        BigInteger value = pInteger->Value.Value;
        if (s == Integer.Signedness.UNSIGNED)
            value = BigInteger.Abs(value);
        byte[] le = value.ToByteArray();
        byte pad = value.Sign < 0 ? (byte)0xFF : (byte)0;
        for (uint i = 0; i < outputLen; i++)
            output[outputLen - 1 - i] = i < le.Length ? le[i] : pad;
        return outputLen;
    }

    internal static bool IntegerIsEven(Integer* pInteger)
    {
        return pInteger->Value.Value.IsEven;
    }
}
