/*
 * Tests the enum helpers against a flags enum whose members carry Description and EnumMember
 * attributes, covering description and member-value lookup, flag inspection on combined values,
 * and case-insensitive parsing.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Galvaza.Shared.Generic.Tests;

[Flags]
public enum Access
{
    None = 0,
    [Description("Can read")] Read = 1,
    [EnumMember(Value = "write")] Write = 2,
    Execute = 4
}

public class EnumTests
{
    [Fact]
    public void DescriptionsAndMemberValuesComeFromAttributes()
    {
        Assert.Equal("Can read", Access.Read.GetDescription());
        // Without a Description attribute the member name is used, even though Write has an
        // EnumMember value.
        Assert.Equal("Write", Access.Write.GetDescription());
        // The combined value 3 yields the name of each set flag, joined by comma and space.
        Assert.Equal("Read, Write", (Access.Read | Access.Write).GetDescription());
        Assert.Equal("write", Access.Write.GetMemberValue());
        // One entry per member, None included, in declaration order.
        Assert.Equal(["None", "Can read", "Write", "Execute"], EnumHelper.GetAllDescriptions<Access>());
    }

    [Fact]
    public void FlagsAreFoundInACombinedValue()
    {
        Access readWrite = Access.Read | Access.Write;

        // None (0) and the single flag Write (2) are not composite, while Read | Write (3) is.
        Assert.False(Access.None.IsComposite());
        Assert.False(Access.Write.IsComposite());
        Assert.True(readWrite.IsComposite());
        Assert.True(readWrite.Is(Access.Write));
        Assert.False(readWrite.Is(Access.Execute));
        Assert.Contains(Access.Read, readWrite.GetFlags());
        Assert.Contains(Access.Write, readWrite.GetFlags());
        Assert.DoesNotContain(Access.Execute, readWrite.GetFlags());
    }

    [Fact]
    public void ParseIgnoresCaseAndTryParseGivesNull()
    {
        Assert.Equal(Access.Write, EnumHelper.Parse<Access>("wRITE"));
        Assert.Null(EnumHelper.TryParse<Access>("Delete"));
    }
}
