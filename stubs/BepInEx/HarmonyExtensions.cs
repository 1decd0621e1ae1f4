// BepInEx ships HarmonyX, whose Harmony.PatchAll(Type) and Harmony.UnpatchSelf() the plugins
// call; the served Lib.Harmony lacks both, so they are added here and hand on to Lib.Harmony.
using System;

namespace HarmonyLib
{
    public static class HarmonyExtensions
    {
        public static void PatchAll(this Harmony harmony, Type type) => harmony.CreateClassProcessor(type).Patch();

        public static void UnpatchSelf(this Harmony harmony) => harmony.UnpatchAll(harmony.Id);
    }
}
