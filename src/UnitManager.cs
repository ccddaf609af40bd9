using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Registry of the units in play: players, enemies and mercenaries (player-side units such as the
/// CatWall), and the prefab template of each enemy type.
/// </summary>
public class UnitManager : SingletonMono<UnitManager>
{
    public PlayerControl playerPrefab;
    public PlayerControl playerControl;
    public EndlessEnemy[] endLessEnemyPrefabs;
    public Action<ControlBase> PlayerCreateAction;

    private List<ControlBase> players = new List<ControlBase>();
    private List<ControlBase> enemies = new List<ControlBase>();
    private List<ControlBase> mercenaries = new List<ControlBase>();
    private Dictionary<EnemyType, ControlBase> unitDic = new Dictionary<EnemyType, ControlBase>();

    public void Init()
    {
        RemoveAllUsedControl();
    }

    public void Release()
    {
        RemoveAllUsedControl();
    }

    /// <summary>
    /// Destroys every unit of the last game, the player included, and empties the lists. They go
    /// at once, so a dead player cannot end the restarted game in the same frame.
    /// </summary>
    public void RemoveAllUsedControl()
    {
        foreach (List<ControlBase> units in new[] { players, enemies, mercenaries })
        {
            foreach (ControlBase unit in units.ToArray())
            {
                if (unit != null)
                {
                    DestroyImmediate(unit.gameObject);
                }
            }
            units.Clear();
        }
    }

    public void AddPlayer(PlayerControl player)
    {
        players.Add(player);
        PlayerCreateAction?.Invoke(player);
    }

    public void RemovePlayer(PlayerControl player)
    {
        players.Remove(player);
    }

    public void AddEnemyControl(ControlBase enemy)
    {
        enemies.Add(enemy);
    }

    public void RemoveEnemyControl(ControlBase enemy)
    {
        enemies.Remove(enemy);
    }

    public void AddMercenary(ControlBase mercenary)
    {
        mercenaries.Add(mercenary);
    }

    public void RemoveMercenary(ControlBase mercenary)
    {
        mercenaries.Remove(mercenary);
    }

    /// <summary>
    /// A copy of the units on the other side from the caster, by the caster's tag.
    /// </summary>
    public List<ControlBase> GetAgainstUnit(ControlBase caster)
    {
        if (caster.tag == "GamePlayer")
        {
            return new List<ControlBase>(enemies);
        }
        return GetPlayerSide();
    }

    private List<ControlBase> GetPlayerSide()
    {
        List<ControlBase> playerSide = new List<ControlBase>(players);
        playerSide.AddRange(mercenaries);
        return playerSide;
    }

    /// <summary>
    /// The player-side unit closest to x along the x axis, or null when there is none.
    /// </summary>
    public ControlBase GetNearestPlayer(float x)
    {
        ControlBase nearest = null;
        foreach (ControlBase unit in GetPlayerSide())
        {
            if (nearest == null || Mathf.Abs(unit.transform.position.x - x) < Mathf.Abs(nearest.transform.position.x - x))
            {
                nearest = unit;
            }
        }
        return nearest;
    }

    /// <summary>
    /// The prefab's unit of an enemy type, whose Create spawns that type; loaded once.
    /// </summary>
    public ControlBase GetUnit(EnemyType enemyType)
    {
        if (!unitDic.ContainsKey(enemyType))
        {
            unitDic.Add(enemyType, ResourceManager.Instance.LoadEnemy(EnemyControl.EnemyPath + enemyType).GetComponent<ControlBase>());
        }
        return unitDic[enemyType];
    }
}
