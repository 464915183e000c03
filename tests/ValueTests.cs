/*
 * Tests the value helpers: random hex strings, inclusive integer ranges and random picks,
 * collection visiting and joining, week numbering, unit conversion factors, and integer parity,
 * clamping and binary or hex formatting.
 */
namespace Galvaza.Shared.Generic.Tests;

public class ValueTests
{
    [Fact]
    public void RandomValuesStayInTheirRange()
    {
        // 16 random bytes give 32 uppercase hex digits, two per byte.
        Assert.Matches("^[0-9A-F]{32}$", 16.RandomBytes());

        // The range includes both ends, so (1, 6) yields six values.
        List<int> dice = (1, 6).Range();
        Assert.Equal([1, 2, 3, 4, 5, 6], dice);
        Assert.Contains(dice.Roll(), dice);
        Assert.Throws<ArgumentNullException>(() => ((List<int>)null!).Roll());
        // A start above the end is rejected.
        Assert.Throws<ArgumentOutOfRangeException>(() => (5, 3).Range());
    }

    [Fact]
    public void CollectionHelpersVisitTestAndJoin()
    {
        List<int> list = [1, 2, 3];
        List<int> seen = [];

        Assert.Same(list, list.ForEach<List<int>, int>(seen.Add));
        Assert.Equal(list, seen);
        Assert.False(list.IsEmpty<List<int>, int>());
        Assert.True(new List<int>().IsEmpty<List<int>, int>());
        // Without a separator, the items are joined with comma and space.
        Assert.Equal("1, 2, 3", list.Join<List<int>, int>());
        Assert.Equal("1-2-3", list.Join<List<int>, int>("-"));
    }

    [Fact]
    public void WeekOfYearCountsFromTheFirstWeek()
    {
        Assert.Equal(1, new DateTime(2026, 1, 1).GetWeekOfYear());
        Assert.Equal(2, new DateTime(2026, 1, 8).GetWeekOfYear());
    }

    [Fact]
    public void UnitsConvertByTheirFactors()
    {
        // 10 cm divided by 2.54 is about 3.937 inches, checked to three decimals.
        Assert.Equal(3.937, 10.0.ToInches(), 3);
        Assert.Equal(2.54, 1.0.ToCentimeters(), 6);
        // 2 kg at 2.20462 lb per kg gives 4.40924, and ToKilos reverses the conversion.
        Assert.Equal(4.40924, 2.0.ToPounds(), 6);
        Assert.Equal(2.0, 4.40924.ToKilos(), 6);
    }

    [Fact]
    public void IntegerHelpersTestClampAndFormat()
    {
        Assert.True(4.IsEven());
        Assert.False(3.IsEven());
        Assert.True((-3).IsOdd());
        Assert.False(4.IsOdd());
        Assert.Equal(10, 15.Clamp(0, 10));
        // A minimum above the maximum throws instead of clamping.
        Assert.Throws<ArgumentException>(() => 5.Clamp(10, 0));
        Assert.Equal("101", 5.ToBinary());
        // Negative numbers are shown as their 32-bit two's complement, so -1 gives 32 ones and
        // FFFFFFFF.
        Assert.Equal(new string('1', 32), (-1).ToBinary());
        Assert.Equal("FF", 255.ToHex());
        Assert.Equal("FFFFFFFF", (-1).ToHex());
    }
}
