/*
 * A wall unit that makes no decisions: it shows floating numbers when its hp changes, goes to
 * Death at zero hp, and joins the enemy or mercenary list chosen by SetCamp. Create only builds
 * it, so SetCamp must follow to tag and register it with UnitManager, and Death removes it from
 * that same list.
 */
using UnityEngine;
using UnityEngine.Rendering;
public class CatWallControl:ControlBase
{
    private bool isPlayer;
    private int preHp;
    private ShootTextProController shootTextProController;
    public override ControlBase Create(Vector3 position, EnemyType enemyType)
    {
        // Fixed prefab and identity rotation; unlike the enemy factories, nothing is registered
        // with UnitManager here.
        var actionControl = GameObject.Instantiate(ResourceManager.Instance.LoadEnemy("SPUM/SPUM_Units/CatWall"), position, Quaternion.identity).GetComponent<CatWallControl>();
        actionControl.Init();
        var immuneControlBuff = new ImmuneControlBuff(actionControl);
        BuffUtil.TakeBuff(actionControl, immuneControlBuff);
        return actionControl;
    }

    public override void MakeDecision()
    {
    }
    private void Start()
    {
        shootTextProController = GetComponent<ShootTextProController>();
        // Base Update writes sortingGroup every frame, and Unity runs Start before the first
        // Update, so caching it here keeps that write valid.
        sortingGroup= GetComponent<SortingGroup>();
    }

    public override void Update()
    {
        base.Update();
        // preHp is the hp seen last frame, and the difference becomes the text: going from 30 to
        // 25 shows -5.
        if (preHp > hp)
        {
            shootTextProController.CreatShootText(string.Format("-{0}", preHp - hp), transform);
            preHp = hp;
        }
        if (preHp < hp)
        {
            shootTextProController.CreatShootText(string.Format("+{0}", hp - preHp), transform);
            preHp = hp;
        }
        if (hp <= 0)
        {
            GetComponent<BoxCollider>().enabled = false;
            ChangeCharacterState(CharacterEnum.Death);
        }
    }

    public override void Death()
    {
        base.Death();
        if (!isPlayer)
        {
            SingletonMono<UnitManager>.Instance.RemoveEnemyControl(this);
        }
        else
        {
            SingletonMono<UnitManager>.Instance.RemoveMercenary(this);
        }
        gameObject.SetActive(false);
    }
    public void SetCamp(bool isPlayer)
    {
        this.isPlayer = isPlayer;
        if (!this.isPlayer)
        {
            tag = "GameEnemy";
            SingletonMono<UnitManager>.Instance.AddEnemyControl(this);
        }
        else
        {
            tag = "GamePlayer";
            SingletonMono<UnitManager>.Instance.AddMercenary(this);
        }
    }

    public void SetHp(int value)
    {
        hp = value;
        maxHp = value;
    }
}
