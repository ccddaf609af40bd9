// Stand-in for UnityEngine's Resources: Load returns what the host registered under a path.
// Missing art and sound (textures, sprites, audio clips) load as blank placeholders named by
// the path; a missing prefab is null, as in Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();
        private static readonly Dictionary<(string, Type), Object> placeholders = new Dictionary<(string, Type), Object>();

        /// <summary>
        /// Host side: makes asset loadable at path. A GameObject and its whole hierarchy become a
        /// prefab: no messages, not found by FindObjectOfType; Instantiate makes live copies.
        /// </summary>
        public static void Register(string path, Object asset)
        {
            registered[path] = asset;
            if (asset is GameObject prefab)
            {
                prefab.isAsset = true;
            }
        }

        public static T Load<T>(string path) where T : Object
        {
            if (registered.TryGetValue(path, out Object asset) && asset)
            {
                if (asset is T match)
                {
                    return match;
                }
                if (asset is GameObject prefab && typeof(Component).IsAssignableFrom(typeof(T)))
                {
                    return prefab.GetComponent<T>();
                }
                return null;
            }
            Type kind = typeof(T) == typeof(Texture) ? typeof(Texture2D) : typeof(T);
            if (kind != typeof(Texture2D) && kind != typeof(Sprite) && kind != typeof(AudioClip))
            {
                return null;
            }
            if (!placeholders.TryGetValue((path, kind), out Object placeholder))
            {
                placeholder = kind == typeof(Texture2D) ? new Texture2D(1, 1) : (Object)Activator.CreateInstance(kind);
                placeholder.name = path;
                placeholders[(path, kind)] = placeholder;
            }
            return (T)placeholder;
        }

        /// <summary>Drops the cached placeholders (registered assets stay).</summary>
        public static void UnloadUnusedAssets()
        {
            placeholders.Clear();
        }

        /// <summary>Forgets everything, marking registered assets and placeholders destroyed.</summary>
        internal static void Reset()
        {
            foreach (Object o in registered.Values)
            {
                o.destroyed = true;
            }
            foreach (Object o in placeholders.Values)
            {
                o.destroyed = true;
            }
            registered.Clear();
            placeholders.Clear();
        }
    }
}
