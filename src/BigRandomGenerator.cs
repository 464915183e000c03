/*
 * Returns that many cryptographic random bytes as uppercase hex, two characters per byte.
 */
using System.Security.Cryptography;

namespace Galvaza.Shared.Generic;

public static class BigRandomGenerator
{
    public static string RandomBytes(this int bytes) => Convert.ToHexString(RandomNumberGenerator.GetBytes(bytes));
}
