/*
 * Converts centimeters to and from inches and kilograms to and from pounds by fixed factors; for
 * example 10.0.ToInches() is 10 / 2.54 ≈ 3.937.
 */
namespace Galvaza.Shared.Generic;

public static class MetricHelper
{
    private const double InchesToCentimeters = 2.54;

    private const double KilosToPounds = 2.20462;
    public static double ToInches(this double value) => value / InchesToCentimeters;

    public static double ToCentimeters(this double value) => value * InchesToCentimeters;

    public static double ToPounds(this double value) => value * KilosToPounds;

    public static double ToKilos(this double value) => value / KilosToPounds;
}
