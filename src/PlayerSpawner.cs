/*
 * Creates the player through UnitManager's playerControl at the spawn anchor, converted through
 * the first Camera found and with z forced to 0; RestartGame calls EndGame then StartGame.
 */
using UnityEngine;

public class PlayerSpawner : SingletonMono<PlayerSpawner>
{
    public Transform playerSpawnPosition;

    public void StartGame()
    {
        CreatePlayer();
    }
    public void EndGame(){

    }
    public void RestartGame(){
        EndGame();
        StartGame();
    }
    void CreatePlayer()
    {
        Vector3 tmpPlayerPos = FindObjectOfType<Camera>().WorldToScreenPoint(playerSpawnPosition.position);
        tmpPlayerPos = FindObjectOfType<Camera>().ScreenToWorldPoint(tmpPlayerPos);
        tmpPlayerPos = new Vector3(tmpPlayerPos.x, tmpPlayerPos.y, 0);
        SingletonMono<UnitManager>.Instance.playerControl.Create(tmpPlayerPos, EnemyType.DummyEnemy);
    }
}
