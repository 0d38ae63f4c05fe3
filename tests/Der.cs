/*
 * Builds DER by hand: Tlv adds tag and length, Integer and RsaKey make a SEQUENCE of two INTEGERs,
 * and SubjectPublicKeyInfo wraps a fixed algorithm block and the key's bit string, then
 * Base64-encodes.
 */
using System.Collections.Generic;
using System.Linq;

/// <summary>Writes a public key as the Base64 of its DER SubjectPublicKeyInfo.</summary>
public static class Der
{
    /// <summary>An empty key gives a bit string with no content at all.</summary>
    public static string SubjectPublicKeyInfo(byte[] key)
    {
        byte[] algorithm = Tlv(0x30, new byte[] { 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00 });
        // The prepended zero is the bit string's unused-bits count.
        byte[] bitString = Tlv(0x03, key.Length == 0 ? key : new byte[] { 0 }.Concat(key).ToArray());
        return System.Convert.ToBase64String(Tlv(0x30, algorithm.Concat(bitString).ToArray()));
    }

    public static byte[] RsaKey(byte[] modulus, byte[] exponent)
    {
        return Tlv(0x30, Integer(modulus).Concat(Integer(exponent)).ToArray());
    }

    static byte[] Integer(byte[] value)
    {
        // A first byte of 0x80 or more would read as negative, so 0x80 0x01 becomes 0x00 0x80
        // 0x01.
        return Tlv(0x02, value[0] >= 0x80 ? new byte[] { 0 }.Concat(value).ToArray() : value);
    }

    static byte[] Tlv(byte tag, byte[] content)
    {
        List<byte> result = new List<byte> { tag };
        // Longer content uses 0x82 and two length bytes, so 300 gives 0x82 0x01 0x2C.
        if (content.Length < 128) result.Add((byte)content.Length);
        else result.AddRange(new byte[] { 0x82, (byte)(content.Length >> 8), (byte)content.Length });
        return result.Concat(content).ToArray();
    }
}
