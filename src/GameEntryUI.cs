/*
 * Drives the entry screen where the player picks a game mode and a stage, then starts play. Button
 * listeners are attached in OnEnable and detached in OnDisable. The diamond-count subscription
 * lives from Awake to OnDestroy, so the displayed count follows UserManager even while the screen
 * is hidden. The arrow buttons keep the selected stage between 1 and the user's checkpoint, and
 * the stage is checked again on start. OnStartClick then passes the chosen mode and stage to
 * GameControl before switching to the battle UI, and a reward-ad window adds diamonds through a
 * callback.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GameEntryUI : MonoBehaviour
{
    public GameModeButtonItem                                  StageModeButtonItem;
    public GameModeButtonItem                                  EndlessModeButtonItem;
    public Button                                              startButton;
    public GameObject                                          stageContainer;
    public Button                                              turnLeftButton;
    public Button                                              turnRightButton;
    public RawImage                                            stageMiniIcon;
    public Text                                                CurrentStageText;
    public Text                                                DiamonText;
    public GameObject                                          AdWindow;
    public GameObject                                          SkillGuide;
    /// <summary>
    /// Maps each mode, and each stage number from 1 to 18, to a resource path; both maps are filled
    /// once in Awake.
    /// </summary>
    private   Dictionary<GameMode, string>                     gameModeTextureDic = new Dictionary<GameMode, string>();
    private   Dictionary<int, string>                          stageTetureDic     = new Dictionary<int, string>();
    /// <summary>
    /// The order of this list defines the cycle that SwitchMode walks through, and modeIndex is a
    /// position in it.
    /// </summary>
    private   List<GameMode>                                   gameModeList       = new List<GameMode>();
    private   GameMode                                         currentMode        = GameMode.Stage;
    private   int                                              modeIndex;
    /// <summary>
    /// Starts at -1 and is replaced with the user's checkpoint on every enable, so reopening the
    /// screen resets the choice to the furthest unlocked stage.
    /// </summary>
    private   int                                              selectStage = -1;
    private void Awake()
    {
        UserManager.Instance.DiamondChange += ReloadUserDiamon;
        gameModeTextureDic.Add(GameMode.Stage, "GameMode/StageMode");
        gameModeTextureDic.Add(GameMode.Endless, "GameMode/EndlessMode");
        gameModeList.Add(GameMode.Stage);
        gameModeList.Add(GameMode.Endless);
        stageTetureDic.Add(1,  "Stage/Stage1MiniIcon");
        stageTetureDic.Add(2,  "Stage/Stage2MiniIcon");
        stageTetureDic.Add(3,  "Stage/Stage3MiniIcon");
        stageTetureDic.Add(4,  "Stage/Stage4MiniIcon");
        stageTetureDic.Add(5,  "Stage/Stage5MiniIcon");
        stageTetureDic.Add(6,  "Stage/Stage6MiniIcon");
        stageTetureDic.Add(7,  "Stage/Stage7MiniIcon");
        stageTetureDic.Add(8,  "Stage/Stage8MiniIcon");
        stageTetureDic.Add(9,  "Stage/Stage9MiniIcon");
        stageTetureDic.Add(10, "Stage/Stage10MiniIcon");
        stageTetureDic.Add(11, "Stage/Stage11MiniIcon");
        stageTetureDic.Add(12, "Stage/Stage12MiniIcon");
        stageTetureDic.Add(13, "Stage/Stage13MiniIcon");
        stageTetureDic.Add(14, "Stage/Stage14MiniIcon");
        stageTetureDic.Add(15, "Stage/Stage15MiniIcon");
        stageTetureDic.Add(16, "Stage/Stage16MiniIcon");
        stageTetureDic.Add(17, "Stage/Stage17MiniIcon");
        stageTetureDic.Add(18, "Stage/Stage18MiniIcon");
    }

    private void OnEnable()
    {
        // Each AddListener here has a matching RemoveListener in OnDisable; without that pairing,
        // re-enabling the screen would stack duplicate handlers and fire each click several times.
        StageModeButtonItem.GameModeButton.onClick.AddListener(StageModeSelect);
        EndlessModeButtonItem.GameModeButton.onClick.AddListener(EndlessModeSelect);
        startButton.onClick.AddListener(OnStartClick);
        turnLeftButton.onClick.AddListener(OnStageLeftClick);
        turnRightButton.onClick.AddListener(OnStageRightClick);
        selectStage = UserManager.Instance.GetCheckpoint();
        Debug.Log($"CheckPoint Stage:{selectStage}");
        RedrawStageUI();
        DiamonText.text = UserManager.Instance.GetUserDiamond().ToString();
        // The null-conditional call skips the music when no AudioController instance exists.
        AudioController.Instance?.BGMPlay("8-bit-water-stage-loop", 1f);
    }

    private void OnDestroy()
    {
        UserManager.Instance.DiamondChange -= ReloadUserDiamon;
    }

    private void ReloadUserDiamon(long diamon)
    {
        DiamonText.text = diamon.ToString();
    }

    /// <summary>
    /// StageModeSelect and EndlessModeSelect update the button visuals and currentMode together but
    /// leave modeIndex unchanged.
    /// </summary>
    void StageModeSelect()
    {
        StageModeButtonItem.SelectButton();
        EndlessModeButtonItem.UnSelectButton();
        currentMode = GameMode.Stage;
    }

    void EndlessModeSelect()
    {
        EndlessModeButtonItem.SelectButton();
        StageModeButtonItem.UnSelectButton();
        currentMode = GameMode.Endless;
    }

    private void OnDisable()
    {
        StageModeButtonItem.GameModeButton.onClick.RemoveListener(StageModeSelect);
        EndlessModeButtonItem.GameModeButton.onClick.RemoveListener(EndlessModeSelect);
        startButton.onClick.RemoveListener(OnStartClick);
        turnLeftButton.onClick.RemoveListener(OnStageLeftClick);
        turnRightButton.onClick.RemoveListener(OnStageRightClick);
    }

    private void OnSwipe(SwipeGesture swipeGesture)
    {
        Debug.Log("OnSwipe Event:" + swipeGesture.Direction);
        // Only horizontal swipes switch mode; vertical ones are just logged.
        if (swipeGesture.Direction == FingerGestures.SwipeDirection.Left ||
            swipeGesture.Direction == FingerGestures.SwipeDirection.Right)
        {
            SwitchMode();
        }
    }

    /// <summary>
    /// With no argument, advances to the next mode and wraps around: with two modes, modeIndex 1
    /// becomes (1 + 1) % 2 = 0. An explicit index must be a valid position in gameModeList,
    /// otherwise the list indexer throws.
    /// </summary>
    void SwitchMode(int index = -1)
    {
        if (index != -1)
        {
            modeIndex    = index;
            currentMode  = gameModeList[index];
        }
        else
        {
            modeIndex   = Mathf.Abs(modeIndex + 1) % gameModeList.Count;
            currentMode = gameModeList[modeIndex];
        }
    }

    private void OnStartClick()
    {
        // Endless mode always starts at stage 1; only Stage mode uses the selected stage.
        var stage =1;
        if (currentMode == GameMode.Stage)
        {
            stage = selectStage;
        }

        // Rejects a stage beyond the checkpoint with a toast and starts nothing, for example stage
        // 4 with checkpoint 3.
        if (stage > UserManager.Instance.GetCheckpoint())
        {
            ToastManager.Instance.ShowToast("先打前面的关");
            return;
        }
        
        Debug.Log("StartGame");
        SingletonMono<GameControl>.Instance.StartGame(currentMode,stage);
        UIController.instance.ShowbattleUI();
        // The skill guide opens only when the stored preference is exactly "true"; SetSkillGuide
        // writes "false", so once closed the guide is no longer opened here.
        if (PlayerPrefs.GetString("SkillGuide") == "true")
        {
            SkillGuide.gameObject.SetActive(true);
        }
    }

    private void OnGameModeBtnClick()
    {
        SwitchMode();
    }

    private void RedrawStageUI()
    {
        // At checkpoint 1 a mode label is shown instead of a stage number; otherwise selectStage
        // is formatted, so stage 2 gives 第2关.
        if (UserManager.Instance.GetCheckpoint() == 1)
        {
            CurrentStageText.text = string.Format("闯关模式", selectStage);
        }
        else
        {
            CurrentStageText.text = string.Format("第{0}关", selectStage);
        }
       
        Debug.Log(string.Format("第{0}关", selectStage));
    }

    private void OnStageLeftClick()
    {
        // Together with the right arrow, this keeps selectStage within 1 to the checkpoint: at
        // stage 1 a left click does nothing.
        if (selectStage > 1)
        {
            selectStage--;
            RedrawStageUI();
        }
    }

    private void OnStageRightClick()
    {
        // With checkpoint 5 and stage 5, a right click does nothing, while a left click moves to 4
        // and redraws.
        if (selectStage < UserManager.Instance.GetCheckpoint())
        {
            selectStage++;
            RedrawStageUI();
        }
    }

    public void AddDiamondClick()
    {
        AdWindow.gameObject.SetActive(true);
    }

    public void ConfirmRewardAd()
    {
        // AddUserDiamond is passed as the callback, so the reward is granted only when the ad
        // manager invokes it.
        AdvertisementManager.Instance.LoadRewardAd(AddUserDiamond, "YOUR_REWARD_AD_SLOT_ID");
    }

    public void CancelRewardAd()
    {
        AdWindow.gameObject.SetActive(false);
    }

    void AddUserDiamond()
    {
        AdWindow.gameObject.SetActive(false);
        // Reads the current balance and writes it back increased by 1000.
        UserManager.Instance.SetUserDiamond(UserManager.Instance.GetUserDiamond()+1000);
    }

    public void CloseSkillGuide()
    {
        // Only an open guide is closed, so the stored preference is not rewritten while the guide
        // is already hidden.
        if (SkillGuide.activeSelf)
        {
            SetSkillGuide();
        }
    }

    public void SetSkillGuide()
    {
        SkillGuide.gameObject.SetActive(false);
        PlayerPrefs.SetString("SkillGuide","false");
    }
}
