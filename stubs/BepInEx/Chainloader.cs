// Stand-in for BepInEx's chain loader: every [BepInPlugin] class of an assembly is put on one
// manager game object, as BepInEx does, so that each plugin wakes.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace BepInEx.Bootstrap
{
    public static class Chainloader
    {
        public static GameObject ManagerObject { get; private set; }
        public static List<BaseUnityPlugin> Plugins { get; } = new List<BaseUnityPlugin>();

        public static void LoadPlugins(Assembly assembly)
        {
            if (ManagerObject == null) ManagerObject = new GameObject("BepInEx_Manager");
            foreach (System.Type type in assembly.GetTypes())
                if (type.IsSubclassOf(typeof(BaseUnityPlugin)) && type.GetCustomAttribute<BepInPlugin>() != null)
                    Plugins.Add((BaseUnityPlugin)ManagerObject.AddComponent(type));
        }
    }
}
