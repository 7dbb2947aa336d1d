// Stand-in for the Unity engine: Resources, the assets that the host registers by path.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        static Dictionary<string, Object> assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        public static void Add(string path, Object asset)
        {
            assets[path] = asset;
            if (asset is GameObject prefab)
            {
                Unlist(prefab);
            }
        }

        static void Unlist(GameObject prefab)
        {
            GameObject.scene.Remove(prefab);
            foreach (Transform child in prefab.transform)
            {
                Unlist(child.gameObject);
            }
        }

        public static Object Load(string path)
        {
            return assets.TryGetValue(path, out Object asset) ? asset : null;
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path) as T;
        }

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            return assets.Where(pair => pair.Key.StartsWith(path + "/", StringComparison.OrdinalIgnoreCase) && systemTypeInstance.IsInstanceOfType(pair.Value))
                .Select(pair => pair.Value).ToArray();
        }
    }
}
