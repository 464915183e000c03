/*
 * Tests the generic object helpers: a null check that reports its caller, fluent chaining methods
 * that run callbacks conditionally, JSON output and deep cloning of a record, and reflection over
 * a class attribute and named properties. Point and Tagged are small fixtures used by those
 * checks.
 */
using System.ComponentModel;

namespace Galvaza.Shared.Generic.Tests;

public record Point(int X, int Y);

[Description("tagged")]
public class Tagged
{
    public string Name => "n";
}

public class GenericTests
{
    [Fact]
    public void CheckReturnsTheValueOrNamesTheCaller()
    {
        Assert.Equal("x", "x".Check());
        var error = Assert.Throws<GenericException>(() => ((string?)null).Check());
        // The exception message is expected to carry the calling test method's name.
        Assert.Contains(nameof(CheckReturnsTheValueOrNamesTheCaller), error.Message);
    }

    [Fact]
    public void ChainingRunsOnlyWhatItShould()
    {
        List<string> log = [];

        Assert.Equal(5, 5.Do(x => log.Add($"do {x}")).Do(() => log.Add("do")));
        Assert.Equal(3, 3.If(x => x > 2, x => log.Add($"if {x}")));
        // On null, If returns null without running the action; the final log check confirms "if
        // null" was never added.
        Assert.Null(((string?)null).If(_ => true, _ => log.Add("if null")));
        // The branch not taken throws, so the test fails if MapIf evaluates both branches.
        Assert.Equal("big", 4.MapIf(x => x > 3, _ => "big", _ => throw new InvalidOperationException()));
        Assert.Equal("small", 2.MapIf(x => x > 3, _ => throw new InvalidOperationException(), _ => "small"));
        Assert.Equal("x", ((string?)null).OrElse(() => "x"));
        Assert.Equal("a", "a".OrElse(() => "x"));
        Assert.Equal("t", "t".Tap(x => log.Add($"tap {x}")));
        // The log shows that each action ran once, in call order.
        Assert.Equal(["do 5", "do", "if 3", "tap t"], log);

        Assert.Equal(4, 3.Map(x => x + 1));
        Assert.True(2.In(1, 2, 3));
        // An empty candidate list gives false.
        Assert.False(2.In());
        Assert.Equal("s", ((object)"s").As<object, string>());
        // As gives null, not an exception, when the value is not of the target type.
        Assert.Null(((object)1).As<object, string>());
        Assert.True(((object)"s").Is<object, string>());
        Assert.False(((object)"s").Is<object, int>());
    }

    [Fact]
    public void JsonWritesAndDeepClones()
    {
        Point point = new(1, 2);

        Assert.Equal("""{"X":1,"Y":2}""", point.ToJson());
        Point? copy = point.DeepClone();
        Assert.Equal(point, copy);
        // Equal by record value but a different reference, so the clone is a new object.
        Assert.NotSame(point, copy);
        Assert.Null(((Point?)null).DeepClone());
    }

    [Fact]
    public void ReflectionReadsAttributesAndProperties()
    {
        Tagged tagged = new();

        Assert.Equal("tagged", tagged.GetAttribute<Tagged, DescriptionAttribute>()?.Description);
        Assert.True(tagged.HasAttribute<Tagged, DescriptionAttribute>());
        Assert.False(tagged.HasAttribute<Tagged, ObsoleteAttribute>());
        Assert.Equal("n", tagged.GetPropertyValue("Name"));
        // An unknown property name gives null rather than an exception.
        Assert.Null(tagged.GetPropertyValue("Missing"));
    }
}
