// Stand-in for MelonLoader: the mod base class with its Harmony instance, and the attribute that registers a mod.
using System;
using HarmonyLib;

namespace MelonLoader
{
    public abstract class MelonMod
    {
        public Harmony HarmonyInstance;

        protected MelonMod() => HarmonyInstance = new Harmony(GetType().FullName);

        public virtual void OnApplicationStart()
        {
        }
    }

    public class MelonInfoAttribute : Attribute
    {
        public Type SystemType;

        public MelonInfoAttribute(Type type, string name, string version, string author) => SystemType = type;
    }
}
