/*
 * Small int helpers for parity, clamping and binary or hex text.
 */
namespace Galvaza.Shared.Generic;

public static class NumericHelper
{
    public static bool IsEven(this int value) => value % 2 == 0;
    
    /// <summary>
    /// -3 % 2 is -1, so odd is tested as != 0 to count negatives too.
    /// </summary>
    public static bool IsOdd(this int value) => value % 2 != 0;

    public static int Clamp(this int value, int min, int max) => Math.Clamp(value, min, max);

    public static string ToBinary(this int value) => Convert.ToString(value, 2);
    
    public static string ToHex(this int value) => value.ToString("X");
}
