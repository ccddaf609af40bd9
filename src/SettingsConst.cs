/*
 * Holds shared gameplay tuning values as compile-time constants, read by name elsewhere.
 */
using UnityEngine;

public class SettingsConst
{
    public const int MANA_RECOVER_SPEED = 1;
    public const int MAX_SHIELD = 3000;
    public const float LINK_ALIVE_TIMER = 10f;
    public const int DICISION_LOOP_TIME = 20;
    public const float ENEMY_PREPARE_TIME = 5f;
    public const int ENEMY_IDLE_VALUE = 1;
}
