/*
 * Extracts the RSA modulus and exponent from a Base64 DER public key via Mono.Security.ASN1
 * through reflection. It reads the outer sequence's second element as a bit string. It drops that
 * element's leading unused-bits byte, then reparses the rest as a sequence of two integers.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;

internal class RSA
{
	public static void SimpleParseASN1(string publicKey, out byte[] modulus, out byte[] exponent)
	{
		byte[] array = Convert.FromBase64String(publicKey);
		// Type.GetType returns null if this type is absent, and the next line then throws.
		Type type = Type.GetType("Mono.Security.ASN1");
		ConstructorInfo constructor = type.GetConstructor(new Type[]
		{
			typeof(byte[])
		});
		PropertyInfo property = type.GetProperty("Value");
		PropertyInfo property2 = type.GetProperty("Item");
		object obj = constructor.Invoke(new object[]
		{
			array
		});
		object value = property2.GetValue(obj, new object[]
		{
			1
		});
		byte[] array2 = (byte[])property.GetValue(value, null);
		// Throws if the bit string value is empty, because the length would be negative.
		byte[] array3 = new byte[array2.Length - 1];
		Array.Copy(array2, 1, array3, 0, array2.Length - 1);
		obj = constructor.Invoke(new object[]
		{
			array3
		});
		object value2 = property2.GetValue(obj, new object[]
		{
			0
		});
		object value3 = property2.GetValue(obj, new object[]
		{
			1
		});
		modulus = (byte[])property.GetValue(value2, null);
		exponent = (byte[])property.GetValue(value3, null);
	}
}
