// Does the host's part: loads the mod as MelonLoader does, then prints the stand-in game's charm labels.
using System;
using System.Reflection;
using MelonLoader;

Type mod = Assembly.Load("ShowBeauty").GetCustomAttribute<MelonInfoAttribute>().SystemType;
((MelonMod)Activator.CreateInstance(mod)).OnApplicationStart();
foreach (string arg in args)
{
    int beauty = int.Parse(arg);
    UICreatePlayerProperty property = new UICreatePlayerProperty(beauty);
    Console.WriteLine(new UINPCInfoProperty(beauty).Charm.text);
    Console.WriteLine(new UIPlayerInfoProperty(beauty).Charm.text);
    Console.WriteLine(new UICreatePlayerFacade(beauty).textCharmValue.text);
    Console.WriteLine(property.Charm.text);
    property._OnRandom_b__8_1();
    Console.WriteLine(property.Charm.text);
}
