// Stand-in for the game's own assemblies: the screens the mod patches, their data and the charm table.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class g
{
    public static ConfMgr conf = new();
}

public class ConfMgr
{
    public ConfRoleBeauty roleBeauty = new();
}

public class ConfRoleBeautyItem
{
    public string text;
}

public class ConfRoleBeauty
{
    // The lowest charm of each band; an item's text keys its band's rating.
    private int[] bands = { 0, 300, 600, 900 };

    public ConfRoleBeautyItem GetItemInBeauty(int beauty) => new() { text = "beauty" + bands.Count(band => beauty >= band) };
}

public static class GameTool
{
    private static Dictionary<string, string> texts = new()
    {
        { "beauty1", "Plain" }, { "beauty2", "Fair" }, { "beauty3", "Comely" }, { "beauty4", "Peerless" }
    };

    public static string LS(string key) => texts[key];
}

public class DynInt
{
    public int value;
}

public class DynUnitData
{
    public DynInt beauty = new();
}

public class WorldUnit
{
    public UnitData data = new();
}

public class UnitInfo
{
    public WorldUnit unit = new();
}

public class PropertyData
{
    public int beauty;
}

public class UnitData
{
    public DynUnitData dynUnitData = new();
    public PropertyData propertyData = new();
}

public class PlayerData
{
    public UnitData unitData = new();
}

public class CreatePlayer
{
    public PlayerData playerData = new();
}

public static class UI
{
    // A screen's root: child 6 is the row of property labels, each a GameObject with a Text.
    public static GameObject Root() => new(new(), new(), new(), new(), new(), new(), new(Label().gameObject, Label().gameObject, Label().gameObject));

    public static Text Label() => new GameObject().AddComponent<Text>();

    public static string Rating(int beauty) => GameTool.LS(g.conf.roleBeauty.GetItemInBeauty(beauty).text);
}

public class UINPCInfoProperty
{
    public GameObject goInfoRoot = UI.Root();
    public UnitInfo nPCInfo = new();

    public UINPCInfoProperty(int beauty)
    {
        nPCInfo.unit.data.dynUnitData.beauty.value = beauty;
        UpdateUI();
    }

    public Text Charm => goInfoRoot.transform.GetChild(6).GetChild(2).GetComponent<Text>();

    public void UpdateUI() => Charm.text = UI.Rating(nPCInfo.unit.data.dynUnitData.beauty.value);
}

public class UIPlayerInfoProperty
{
    public GameObject goInfoRoot = UI.Root();
    public UnitInfo playerInfo = new();

    public UIPlayerInfoProperty(int beauty)
    {
        playerInfo.unit.data.dynUnitData.beauty.value = beauty;
        UpdateUI();
    }

    public Text Charm => goInfoRoot.transform.GetChild(6).GetChild(1).GetComponent<Text>();

    public void UpdateUI() => Charm.text = UI.Rating(playerInfo.unit.data.dynUnitData.beauty.value);
}

public class UICreatePlayerFacade
{
    public Text textCharmValue = UI.Label();
    public CreatePlayer createPlayer = new();

    public UICreatePlayerFacade(int beauty)
    {
        createPlayer.playerData.unitData.propertyData.beauty = beauty;
        UpdateFacadeUI();
    }

    public void UpdateFacadeUI() => textCharmValue.text = UI.Rating(createPlayer.playerData.unitData.propertyData.beauty);
}

public class UICreatePlayerProperty
{
    public GameObject goItem2 = UI.Root();
    public CreatePlayer createPlayer = new();

    public UICreatePlayerProperty(int beauty)
    {
        createPlayer.playerData.unitData.propertyData.beauty = beauty;
        UpdatePropertyUI();
    }

    public Text Charm => goItem2.transform.GetChild(6).GetChild(1).GetComponent<Text>();

    public void UpdatePropertyUI() => Charm.text = UI.Rating(createPlayer.playerData.unitData.propertyData.beauty);

    // A step of the random roll: the label shows the bare charm number.
    public void _OnRandom_b__8_1() => Charm.text = createPlayer.playerData.unitData.propertyData.beauty.ToString();
}
