using System;
using System.Runtime.CompilerServices;

/// <summary>
/// The big whole number the key exchange computes with (written from its callers: the
/// encryption handler, the RSA key's transform file9, the handshake's shared key and the
/// Diffie-Hellman key pair). A reference type, as the key pair's GenerateKeys takes null for "make
/// one"; System.Numerics does the arithmetic underneath.
/// </summary>
public class BigInteger
{
    private readonly System.Numerics.BigInteger _value;

    private BigInteger(System.Numerics.BigInteger value)
    {
        _value = value;
    }

    /// <summary>
    /// The number written in the radix (2–36, digits 0–9 then a–z in either case, an optional
    /// leading '-').
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public BigInteger(string value, int radix)
    {
        if (radix < 2 || radix > 36)
            throw new ArgumentException("Radix must be between 2 and 36.");
        bool negative = value.StartsWith("-");
        System.Numerics.BigInteger result = System.Numerics.BigInteger.Zero;
        for (int i = negative ? 1 : 0; i < value.Length; i++)
        {
            char c = char.ToLowerInvariant(value[i]);
            int digit = c >= '0' && c <= '9' ? c - '0' : c >= 'a' && c <= 'z' ? c - 'a' + 10 : 36;
            if (digit >= radix)
                throw new FormatException("Invalid digit '" + value[i] + "' for radix " + radix + ".");
            result = result * radix + digit;
        }
        _value = negative ? -result : result;
    }

    /// <summary>
    /// The unsigned number the bytes hold, most significant first (what getBytes gives back).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public BigInteger(byte[] bytes)
    {
        byte[] littleEndian = new byte[bytes.Length + 1];
        for (int i = 0; i < bytes.Length; i++)
            littleEndian[i] = bytes[bytes.Length - 1 - i];
        _value = new System.Numerics.BigInteger(littleEndian);
    }

    public static implicit operator BigInteger(int value) => new BigInteger((System.Numerics.BigInteger)value);

    public static bool operator ==(BigInteger left, BigInteger right) =>
        ReferenceEquals(left, null) ? ReferenceEquals(right, null) : !ReferenceEquals(right, null) && left._value == right._value;

    public static bool operator !=(BigInteger left, BigInteger right) => !(left == right);

    public static bool operator >(BigInteger left, BigInteger right) => left._value > right._value;

    public static bool operator <(BigInteger left, BigInteger right) => left._value < right._value;

    public override bool Equals(object obj) => obj is BigInteger other && other._value == _value;

    public override int GetHashCode() => _value.GetHashCode();

    /// <summary>
    /// The number written in the radix (2–36), lower-case digits, '-' before a negative one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string ToString(int radix)
    {
        if (radix < 2 || radix > 36)
            throw new ArgumentException("Radix must be between 2 and 36.");
        if (_value.IsZero)
            return "0";
        const string digits = "0123456789abcdefghijklmnopqrstuvwxyz";
        System.Numerics.BigInteger rest = System.Numerics.BigInteger.Abs(_value);
        var text = new System.Text.StringBuilder();
        while (!rest.IsZero)
        {
            text.Insert(0, digits[(int)(rest % radix)]);
            rest /= radix;
        }
        if (_value.Sign < 0)
            text.Insert(0, '-');
        return text.ToString();
    }

    /// <summary>
    /// The magnitude's bytes, most significant first, without leading zero bytes (zero gives one
    /// zero byte).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public byte[] getBytes()
    {
        byte[] littleEndian = System.Numerics.BigInteger.Abs(_value).ToByteArray();
        int length = littleEndian.Length;
        while (length > 1 && littleEndian[length - 1] == 0)
            length--;
        byte[] bytes = new byte[length];
        for (int i = 0; i < length; i++)
            bytes[i] = littleEndian[length - 1 - i];
        return bytes;
    }

    /// <summary>
    /// This number to the power of the exponent, modulo the modulus.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public BigInteger modPow(BigInteger exponent, BigInteger modulus)
    {
        return new BigInteger(System.Numerics.BigInteger.ModPow(_value, exponent._value, modulus._value));
    }

    /// <summary>
    /// A random probable prime of exactly bitLength bits: odd numbers with the top bit set drawn
    /// from random until one passes confidence rounds of the Miller-Rabin test.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static BigInteger genPseudoPrime(int bitLength, int confidence, Random random)
    {
        byte[] bytes = new byte[(bitLength + 7) / 8 + 1];
        for (;;)
        {
            random.NextBytes(bytes);
            bytes[bytes.Length - 1] = 0;
            int topBits = bitLength - (bytes.Length - 2) * 8;
            bytes[bytes.Length - 2] &= (byte)((1 << topBits) - 1);
            bytes[bytes.Length - 2] |= (byte)(1 << (topBits - 1));
            bytes[0] |= 1;
            var candidate = new System.Numerics.BigInteger(bytes);
            if (IsProbablePrime(candidate, confidence, random))
                return new BigInteger(candidate);
        }
    }

    private static bool IsProbablePrime(System.Numerics.BigInteger n, int rounds, Random random)
    {
        if (n < 4)
            return n == 2 || n == 3;
        if (n.IsEven)
            return false;
        System.Numerics.BigInteger d = n - 1;
        int s = 0;
        while (d.IsEven)
        {
            d /= 2;
            s++;
        }
        byte[] bytes = new byte[n.ToByteArray().Length + 1];
        for (int round = 0; round < rounds; round++)
        {
            System.Numerics.BigInteger a;
            do
            {
                random.NextBytes(bytes);
                bytes[bytes.Length - 1] = 0;
                a = new System.Numerics.BigInteger(bytes) % n;
            } while (a < 2 || a > n - 2);
            System.Numerics.BigInteger x = System.Numerics.BigInteger.ModPow(a, d, n);
            if (x == 1 || x == n - 1)
                continue;
            bool composite = true;
            for (int i = 1; i < s && composite; i++)
            {
                x = System.Numerics.BigInteger.ModPow(x, 2, n);
                if (x == n - 1)
                    composite = false;
            }
            if (composite)
                return false;
        }
        return true;
    }
}
