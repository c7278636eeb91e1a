/*
 * Shows a character's beauty as a localized label followed by its number on four game screens: NPC
 * info, player info, and the facade and property steps of character creation. At startup the mod
 * attaches Harmony postfixes to each screen's UI update method and to the creation screen's
 * randomize handler. Every postfix runs after the game's own refresh, reads the beauty value and
 * overwrites one text field with the string built by GetBeauty.
 */
using System.Reflection;
using UnityEngine.UI;
using MelonLoader;
using UnityEngine;
using HarmonyLib;
using DG.Tweening.Core;
using DG.Tweening;

[assembly: MelonInfo(typeof(CydaTra.ShowBeauty), "ShowBeauty", "1.0.0", "CydaTra")]

namespace CydaTra
{
	public class ShowBeauty : MelonMod
    {
        /// <summary>
        /// Each patch looks the target up by name, so a renamed method yields a null original and
        /// the patch call fails.
        /// </summary>
        public override void OnApplicationStart()
        {
            //NPC属性界面
            var origin = typeof(UINPCInfoProperty).GetMethod("UpdateUI");
            var postfix = typeof(ShowBeauty).GetMethod("UpdateUINPC", BindingFlags.Static | BindingFlags.Public);
            HarmonyInstance.Patch(origin, null, new HarmonyMethod(postfix));
            //玩家属性界面
            origin = typeof(UIPlayerInfoProperty).GetMethod("UpdateUI");
            postfix = typeof(ShowBeauty).GetMethod("UpdateUIPlayer", BindingFlags.Static | BindingFlags.Public);
            HarmonyInstance.Patch(origin, null, new HarmonyMethod(postfix));
            //创建角色样貌界面
            origin = typeof(UICreatePlayerFacade).GetMethod("UpdateFacadeUI");
            postfix = typeof(ShowBeauty).GetMethod("CreatePlayerFacade", BindingFlags.Static | BindingFlags.Public);
            HarmonyInstance.Patch(origin, null, new HarmonyMethod(postfix));
            //创建角色属性界面
            origin = typeof(UICreatePlayerProperty).GetMethod("UpdatePropertyUI");
            postfix = typeof(ShowBeauty).GetMethod("CreatePlayerProperty", BindingFlags.Static | BindingFlags.Public);
            HarmonyInstance.Patch(origin, null, new HarmonyMethod(postfix));
            //改动随机按钮
            origin = typeof(UICreatePlayerProperty).GetMethod("_OnRandom_b__8_1");
            postfix = typeof(ShowBeauty).GetMethod("CreatePlayerPropertyB1", BindingFlags.Static | BindingFlags.Public);
            HarmonyInstance.Patch(origin, null, new HarmonyMethod(postfix));
        }

        /// <summary>
        /// The parameter must stay named __instance so that Harmony passes in the patched screen
        /// object.
        /// </summary>
        public static void UpdateUINPC(ref UINPCInfoProperty __instance)
        {
            GameObject goInfoRoot = __instance.goInfoRoot;
            // Reaches the label by child index, so reordering the prefab's children would write
            // the text onto the wrong object.
            Transform propertyRoot = goInfoRoot.transform.GetChild(6);
            int beauty = __instance.nPCInfo.unit.data.dynUnitData.beauty.value;
            propertyRoot.GetChild(2).GetComponent<Text>().text = GetBeauty(beauty);
        }

        public static void UpdateUIPlayer(ref UIPlayerInfoProperty __instance)
        {
            GameObject goInfoRoot = __instance.goInfoRoot;
            Transform propertyRoot = goInfoRoot.transform.GetChild(6);
            int beauty = __instance.playerInfo.unit.data.dynUnitData.beauty.value;
            // Uses child 1 rather than the NPC screen's child 2, because the two layouts differ.
            propertyRoot.GetChild(1).GetComponent<Text>().text = GetBeauty(beauty);
        }

        public static void CreatePlayerFacade(ref UICreatePlayerFacade __instance)
        {
            Text textCharmValue = __instance.textCharmValue;
            int beauty = __instance.createPlayer.playerData.unitData.propertyData.beauty;
            textCharmValue.text = GetBeauty(beauty);
        }

        public static void CreatePlayerProperty(ref UICreatePlayerProperty __instance)
        {
            // Uses the same child path as CreatePlayerPropertyB1, so both methods write the same
            // label.
            Text txtPropertyCharm = __instance.goItem2.transform.GetChild(6).GetChild(1).GetComponent<Text>();
            int beauty = __instance.createPlayer.playerData.unitData.propertyData.beauty;
            txtPropertyCharm.text = GetBeauty(beauty);
        }

        public static void CreatePlayerPropertyB1(ref UICreatePlayerProperty __instance)
        {
            Text txtPropertyCharm = __instance.goItem2.transform.GetChild(6).GetChild(1).GetComponent<Text>();
            // Turns the label's object off and back on before the text is set.
            txtPropertyCharm.gameObject.SetActive(false);
            txtPropertyCharm.gameObject.SetActive(true);
            int beauty = __instance.createPlayer.playerData.unitData.propertyData.beauty;
            // The getter and setter share the captured beauty local, so the setter both updates it
            // and rewrites the label.
            DOGetter<int> getter = () => beauty;
            DOSetter<int> setter = delegate (int x)
            {
                beauty = x;
                txtPropertyCharm.text = GetBeauty(beauty);
            };
            // Tweens from the current value to that same value over 2 seconds, so the setter
            // rewrites the label on each step. For beauty 50, every step writes "label（50）".
            DOTween.To(getter, setter, beauty, 2f);
        }

        public static string GetBeauty(int beauty)
        {
            // Finds the beauty tier for the value, localizes its text, and adds the raw number in
            // full-width parentheses.
            return $"{GameTool.LS(g.conf.roleBeauty.GetItemInBeauty(beauty).text)}（{beauty}）";
        }
    }
}
