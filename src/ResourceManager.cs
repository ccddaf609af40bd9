using UnityEngine;

/// <summary>
/// Loads the game's prefabs, effects and textures from Resources.
/// </summary>
public class ResourceManager : Singleton<ResourceManager>
{
    private const string MAP_PREFIX = "Map/";

    /// <summary>
    /// Resources loads each asset on demand, so there is nothing to preload.
    /// </summary>
    public void Init()
    {
    }

    /// <summary>
    /// Any prefab by path (enemies, the CatWall, spell-bar blocks).
    /// </summary>
    public GameObject LoadEnemy(string path)
    {
        return Resources.Load<GameObject>(path);
    }

    public SkillMono LoadSKill(string path)
    {
        return Resources.Load<SkillMono>(path);
    }

    /// <summary>
    /// A live copy of the effect prefab at the given place.
    /// </summary>
    public GameObject LoadEffect(string path, Vector3 position, Quaternion rotation)
    {
        return Object.Instantiate(Resources.Load<GameObject>(path), position, rotation);
    }

    public Texture LoadIcon(string path)
    {
        return Resources.Load<Texture>(path);
    }

    public Texture LoadMap(MapType mapType)
    {
        return Resources.Load<Texture>(MAP_PREFIX + mapType);
    }

    public void UnloadAsset()
    {
        Resources.UnloadUnusedAssets();
    }
}
