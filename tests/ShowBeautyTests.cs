/*
 * Starts the mod once as the host would, then checks that each screen's charm label shows the
 * rating with the number, even after the roll step that writes a bare number.
 */
using System;
using System.Reflection;
using MelonLoader;
using Xunit;

public class ShowBeautyTests
{
    static ShowBeautyTests()
    {
        Type mod = Assembly.Load("ShowBeauty").GetCustomAttribute<MelonInfoAttribute>().SystemType;
        ((MelonMod)Activator.CreateInstance(mod)).OnApplicationStart();
    }

    [Fact]
    public void NPCInfo() => Assert.Equal("Comely（720）", new UINPCInfoProperty(720).Charm.text);

    [Fact]
    public void PlayerInfo() => Assert.Equal("Plain（100）", new UIPlayerInfoProperty(100).Charm.text);

    [Fact]
    public void CreationFacade() => Assert.Equal("Peerless（950）", new UICreatePlayerFacade(950).textCharmValue.text);

    [Fact]
    public void CreationProperty() => Assert.Equal("Fair（300）", new UICreatePlayerProperty(300).Charm.text);

    [Fact]
    public void RandomRoll()
    {
        // 599 is one below the 600 band, so it rates Fair.
        UICreatePlayerProperty property = new UICreatePlayerProperty(599);
        property._OnRandom_b__8_1();
        Assert.Equal("Fair（599）", property.Charm.text);
        // The label must also stay visible.
        Assert.True(property.Charm.gameObject.activeSelf);
    }
}
