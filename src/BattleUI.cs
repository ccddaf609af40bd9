/*
 * Drives the battle screen's HUD and overlays. While enabled, it listens to GameControl's
 * game-over, stage-over and stage-clear events and shows the matching panel with a half-second
 * fade. The stage reward goes into the user's diamonds before that panel appears. Reward-ad
 * buttons lock their panel, load an ad, and in the callback pay a further double reward and move
 * on; currentStageReward carries the amount from the event handler to that callback. Each frame it
 * refreshes the stage label and moves a trail to the first touch, and pausing stops this by
 * setting the time scale to zero.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class BattleUI : MonoBehaviour
{
    /// <summary>
    /// These slot ids are passed to LoadRewardAd: the first for the restart ad, the second shared
    /// by the next-stage and stage-clear ads.
    /// </summary>
    private const string RestartRewardAdSlotId = "YOUR_REWARD_AD_SLOT_ID_RESTART";
    private const string StageRewardAdSlotId = "YOUR_REWARD_AD_SLOT_ID_STAGE";

    public GameObject nextStageUI;
    public GameObject stageClearUI;
    public GameObject GameOverUI;
    public GameObject StageDefeatUI;
    public Text stageName;
    public GameObject trail;
    public Text DiamondCount;
    public Text RewardText;
    public Text AdRewardText;
    public Text StageClearDiamondCount;
    public Text StageClearRewardText;
    public Text StageClearAdRewardText;
    /// <summary>
    /// OnStageOver or OnStageClear sets this and the ad callbacks double it, so one of those
    /// handlers must run before either ad button is used.
    /// </summary>
    private long currentStageReward;
    public Slider PlayerHpSlider;
    public Text PlayerHpText;
    public GameObject GamePauseWindow;

    public GameObject UserBattleGuide;
    public GameObject BattleSkillGuide;

    public SkillComboItem[] skillComboItemList;

    /// <summary>
    /// The handlers added here are removed in OnDisable; the two lists must stay matched, or a
    /// disabled panel keeps getting GameControl events.
    /// </summary>
    private void OnEnable()
    {
        //服务委托注册
        SingletonMono<GameControl>.Instance.onGameOver += OnGameOver;
        SingletonMono<GameControl>.Instance.onStageOver += OnStageOver;
        SingletonMono<GameControl>.Instance.onStageClear += OnStageClear;

        stageName.text = string.Format("当前关卡: {0}", 1);
        //播放战斗场景背景音乐
        AudioController.Instance.BGMPlay("Music-Box-Puzzler", 1f);
        //技能cd
        InitComboItem();

        // The HP callback is set on the PlayerControl that exists now and again on any player
        // UnitManager creates later; it is assigned with '=', which replaces any earlier handler.
        SingletonMono<UnitManager>.Instance.PlayerCreateAction += PlayerHPChange;
        FindObjectOfType<PlayerControl>().HPChangeAction = SetHpUIInfo;

        //显示底部导航教程
        if (PlayerPrefs.GetString("UserBattleGuide") == "true")
        {
            UserBattleGuide.gameObject.SetActive(true);
        }

        ShowBattleSkillGuide();
    }

    /// <summary>
    /// Shows the skill tutorial, while its flag is "true", if any skill is above level 1 or any
    /// skill at index 8 or later has level 1 or more.
    /// </summary>
    private void ShowBattleSkillGuide()
    {
        for (int i = 0; i < SingletonMono<SkillManager>.Instance.GetAllPlayerSkill().Count; i++)
        {
            if (SingletonMono<SkillManager>.Instance.GetAllPlayerSkill()[i].GetSkillLevel() > 1 && PlayerPrefs.GetString("BattleSkillGuide") == "true")
            {
                BattleSkillGuide.SetActive(true);
            }

            if (i >= 8 && SingletonMono<SkillManager>.Instance.GetAllPlayerSkill()[i].GetSkillLevel() > 0 && PlayerPrefs.GetString("BattleSkillGuide") == "true")
            {
                BattleSkillGuide.SetActive(true);
            }
        }
    }

    public void CloseUserBattleGuide()
    {
        UserBattleGuide.SetActive(false);
        PlayerPrefs.SetString("UserBattleGuide", "false");
    }

    public void CloseBattleSkillGuide()
    {
        BattleSkillGuide.SetActive(false);
        UserBattleGuide.SetActive(false);
        PlayerPrefs.SetString("UserBattleGuide", "false");
        PlayerPrefs.SetString("BattleSkillGuide", "false");
    }

    private void PlayerHPChange(ControlBase playercontrol)
    {
        (playercontrol as PlayerControl).HPChangeAction = SetHpUIInfo;
    }

    /// <summary>
    /// The float cast keeps the ratio fractional: 30 of 120 gives 0.25, where integer division
    /// would give 0 for any hp below maxhp.
    /// </summary>
    private void SetHpUIInfo(int hp, int maxhp)
    {
        //更新左上角玩家Slider和文本状态
        PlayerHpSlider.value = (float)hp / maxhp;
        PlayerHpText.text = hp.ToString();
    }

    private void OnDisable()
    {
        trail.gameObject.SetActive(false);
        //服务委托注销
        SingletonMono<GameControl>.Instance.onGameOver -= OnGameOver;
        SingletonMono<GameControl>.Instance.onStageOver -= OnStageOver;
        SingletonMono<GameControl>.Instance.onStageClear -= OnStageClear;

        SingletonMono<UnitManager>.Instance.PlayerCreateAction -= PlayerHPChange;
        ReleaseComboItem();
    }

    public void Update()
    {
        // This is set before the pause check, so the label keeps refreshing while Time.timeScale
        // is 0.
        stageName.text = string.Format("当前关卡: {0}", EnemySpawner.instance.currentLevel.ToString());
        Vector3 currentPos = Vector3.zero;
        // While paused (GamePauseClick sets timeScale to 0), the trail neither toggles nor moves.
        if (Time.timeScale == 0)
        {
            return;
        }
        // A touch that begins shows the trail and one that ends hides it; Clear drops the stored
        // points so the next stroke starts without the previous ones.
        if (Input.touchCount > 0)
        {
            currentPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                trail.gameObject.SetActive(true);
            }
            else if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                trail.gameObject.SetActive(false);
                trail.GetComponent<TrailRenderer>().Clear();
            }
        }

        // Mouse buttons toggle the trail the same way, but the position set below comes only from
        // touch.
        if (Input.GetMouseButtonDown(0))
        {
            trail.gameObject.SetActive(true);
        }
        if (Input.GetMouseButtonUp(0))
        {
            trail.gameObject.SetActive(false);
            trail.GetComponent<TrailRenderer>().Clear();
        }


        trail.transform.position = new Vector3(currentPos.x, currentPos.y, -1);

    }

    public void InitComboItem()
    {
        for (int i = 0; i < skillComboItemList.Length; i++)
        {
            skillComboItemList[i].Init();
        }
    }

    public void ReleaseComboItem()
    {
        for (int i = 0; i < skillComboItemList.Length; i++)
        {
            skillComboItemList[i].Relase();
        }
    }

    /// <summary>
    /// Stage mode shows the stage-defeat panel and Endless mode the game-over panel; any other mode
    /// shows nothing. Alpha is set to 0 before DOFade, so each fade runs from transparent to opaque
    /// over 0.5 s.
    /// </summary>
    private void OnGameOver()
    {
        switch (SingletonMono<GameControl>.Instance.GameMode)
        {
            case GameMode.Stage:
                StageDefeatUI.gameObject.SetActive(true);
                StageDefeatUI.GetComponent<CanvasGroup>().alpha = 0;
                StageDefeatUI.GetComponent<CanvasGroup>().DOFade(1f, 0.5f);
                break;
            case GameMode.Endless:
                GameOverUI.gameObject.SetActive(true);
                GameOverUI.GetComponent<CanvasGroup>().alpha = 0;
                GameOverUI.GetComponent<CanvasGroup>().DOFade(1, 0.5f);
                break;
        }
    }

    /// <summary>
    /// The base reward is banked here, before the player chooses; the labels show it and three
    /// times it, which is the total if the ad path in SetAdNextStage is taken.
    /// </summary>
    private void OnStageOver()
    {

        long userDiamond = UserManager.Instance.GetUserDiamond();
        currentStageReward = RewardManager.Instance.GetReward(EnemySpawner.instance.currentLevel);
        UserManager.Instance.SetUserDiamond(userDiamond + currentStageReward);

        DiamondCount.text = string.Format("x{0}", currentStageReward);
        RewardText.text = string.Format("领取{0}水晶", currentStageReward);
        AdRewardText.text = string.Format("领取{0}水晶", currentStageReward * 3);

        //通关成功，设置新的关卡
        if (EnemySpawner.instance.gameType == GameMode.Stage && EnemySpawner.instance.currentLevel >= UserManager.Instance.GetCheckpoint())
        {
            UserManager.Instance.SetUserCheckPoint(EnemySpawner.instance.currentLevel + 1);
        }
        nextStageUI.gameObject.SetActive(true);
        nextStageUI.GetComponent<CanvasGroup>().alpha = 0;
        nextStageUI.GetComponent<CanvasGroup>().DOFade(1, 0.5f);

    }

    /// <summary>
    /// This pays the same as OnStageOver but leaves the checkpoint alone, and it shows the
    /// stage-clear panel, whose buttons end the game instead of continuing.
    /// </summary>
    private void OnStageClear()
    {
        Debug.LogError("已通关");
        long userDiamond = UserManager.Instance.GetUserDiamond();
        currentStageReward = RewardManager.Instance.GetReward(EnemySpawner.instance.currentLevel);

        UserManager.Instance.SetUserDiamond(userDiamond + currentStageReward);

        StageClearDiamondCount.text = string.Format("x{0}", currentStageReward);
        StageClearRewardText.text = string.Format("领取{0}水晶", currentStageReward);
        StageClearAdRewardText.text = string.Format("领取{0}水晶", currentStageReward * 3);

        stageClearUI.gameObject.SetActive(true);
        stageClearUI.GetComponent<CanvasGroup>().alpha = 0;
        stageClearUI.GetComponent<CanvasGroup>().DOFade(1, 0.5f);
    }

    public void OnGameOverClick()
    {
        GameOverUI.gameObject.SetActive(false);
        StageDefeatUI.gameObject.SetActive(false);
        SingletonMono<GameControl>.Instance.EndGame();
    }

    /// <summary>
    /// A zero time scale halts scaled-time gameplay and makes Update return early; both the resume
    /// and give-up buttons set it back to 1.
    /// </summary>
    public void GamePauseClick()
    {
        GamePauseWindow.SetActive(true);
        Time.timeScale = 0;
    }

    public void GamePlayClick()
    {
        Time.timeScale = 1;
        GamePauseWindow.SetActive(false);
    }

    public void GameGiveUpClick()
    {
        Time.timeScale = 1;
        GamePauseWindow.SetActive(false);
        SingletonMono<GameControl>.Instance.EndGame();
    }

    public void OnRestartGameClick()
    {
        GameOverUI.gameObject.SetActive(false);
        StageDefeatUI.gameObject.SetActive(false);
        SingletonMono<GameControl>.Instance.RestartGame();
    }

    /// <summary>
    /// The restart goes through OnRestartGameClick once LoadRewardAd invokes the callback.
    /// </summary>
    public void OnAdRestartGameClick()
    {
        AdvertisementManager.Instance.LoadRewardAd(()=> {
            OnRestartGameClick();
        }, RestartRewardAdSlotId);
    }

    public void OnNextStageClick()
    {
        SingletonMono<GameControl>.Instance.NextStage();
        nextStageUI.gameObject.SetActive(false);
    }

    /// <summary>
    /// Connectivity is checked first. The panel is then made non-interactable so it cannot be
    /// tapped again while the ad runs, and SetAdNextStage turns it back on.
    /// </summary>
    public void OnAdRewardLick()
    {
        //观看广告，额外获得水晶奖励
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            ToastManager.Instance.ShowToast("无法连接到网络");
            return;
        }
        nextStageUI.GetComponent<CanvasGroup>().interactable = false;
        AdvertisementManager.Instance.LoadRewardAd(SetAdNextStage, StageRewardAdSlotId);
    }

    /// <summary>
    /// This runs as the ad callback: it moves to the next stage and hides the panel, then pays the
    /// extra reward.
    /// </summary>
    private void SetAdNextStage()
    {
        SingletonMono<GameControl>.Instance.NextStage();
        nextStageUI.gameObject.SetActive(false);

        long userDiamond = UserManager.Instance.GetUserDiamond();
        // currentStageReward becomes twice the base, so the total is 3x together with the base
        // banked in OnStageOver.
        currentStageReward *= 2;
        Debug.Log("通关奖励" + currentStageReward);
        ToastManager.Instance.ShowToast($"成功观看广告!额外获得{currentStageReward.ToString()}水晶奖励", 2f);
        UserManager.Instance.SetUserDiamond(userDiamond + currentStageReward);
        nextStageUI.GetComponent<CanvasGroup>().interactable = true;
    }

    public void OnStageClearClick()
    {
        stageClearUI.SetActive(false);
        SingletonMono<GameControl>.Instance.EndGame();
    }

    /// <summary>
    /// This is the stage-clear version of OnAdRewardLick; SetAdStageClear is the callback that
    /// restores the panel's interactivity.
    /// </summary>
    public void OnStageClearADClick()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            ToastManager.Instance.ShowToast("无法连接到网络", 2f);
            return;
        }
        stageClearUI.GetComponent<CanvasGroup>().interactable = false;
        AdvertisementManager.Instance.LoadRewardAd(SetAdStageClear, StageRewardAdSlotId);
    }

    /// <summary>
    /// Doubles the reward already banked in OnStageClear, so a base of 100 adds 200 for 300 in
    /// total, and then ends the game.
    /// </summary>
    public void SetAdStageClear()
    {
        stageClearUI.SetActive(false);
        long userDiamond = UserManager.Instance.GetUserDiamond();
        currentStageReward *= 2;
        Debug.Log("通关奖励" + currentStageReward);
        UserManager.Instance.SetUserDiamond(userDiamond + currentStageReward);
        SingletonMono<GameControl>.Instance.EndGame();
        stageClearUI.GetComponent<CanvasGroup>().interactable = true;
    }
}
