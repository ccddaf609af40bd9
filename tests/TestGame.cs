using UnityEngine;

/// <summary>
/// Loads the scene on fresh saved data kept in memory: a new player, or one with the given
/// checkpoint and diamonds. Random is seeded so runs repeat.
/// </summary>
public static class TestGame
{
    public static Scene Load(int checkpoint = 1, long diamonds = 0)
    {
        PlayerPrefs.FilePath = null;
        PlayerPrefs.DeleteAll();
        Random.InitState(7);
        if (checkpoint != 1)
        {
            UserManager.Instance.SetUserCheckPoint(checkpoint);
        }
        if (diamonds != 0)
        {
            UserManager.Instance.SetUserDiamond(diamonds);
        }
        return new Scene();
    }
}
