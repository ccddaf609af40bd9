/*
 * Builds the game's world, three UI screens and every prefab path in code, then drives them
 * through text commands and reports back what a player would see. The constructor builds the
 * prefabs first, then the world objects and spawners, then the canvas and screens, all between
 * BeginLoad and EndLoad, and runs one frame. Run splits a command line and either calls Click,
 * Gesture, Swipe or Tap, or feeds Input and advances a frame. AddButton fills the Buttons
 * dictionary and Window fills the windows list; Click and Describe both read them. Describe
 * empties each unit's floating-text list after printing it, so each number is reported once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.Rendering;
using UnityEngine.UI;

/// <summary>
/// The game's scene, built on the engine stand-in as the Unity scene held it: the managers, the
/// three screens with their buttons wired as in the Inspector, and the prefabs registered under the
/// paths the code loads (art left blank). Commands are what a player does; Describe is what a
/// player sees.
/// </summary>
public class Scene
{
    /// <summary>
    /// Seconds advanced per frame; Wait(0.1) runs RoundToInt(0.1 / 0.02) = 5 frames, and a zero or
    /// negative wait runs none.
    /// </summary>
    public const float FrameStep = 0.02f;

    /// <summary>
    /// Keyed by the name given to AddButton. Dictionary.Add throws on a repeated key, so every
    /// button name must be unique across all screens.
    /// </summary>
    public readonly Dictionary<string, Button> Buttons = new Dictionary<string, Button>();
    public GameControl GameControl;
    public UIController UI;
    public GameEntryUI Entry;
    public BattleUI Battle;
    public BlockSkillManager BlockSkillManager;
    public MagicGrid MagicGrid;
    public EnemySpawner EnemySpawner;
    public AudioController Audio;
    public ToastManager ToastManager;
    public Transform BlockContainer;
    public SkillComboItem[] ComboItems;
    public SkillUIItem[] SkillItems;
    /// <summary>
    /// Root of all screens and windows; Describe collects visible texts only from beneath it.
    /// </summary>
    private Transform canvas;
    /// <summary>
    /// Every object made by Window or Panel, hidden at creation; Describe lists the ones active in
    /// the hierarchy.
    /// </summary>
    private readonly List<GameObject> windows = new List<GameObject>();

    /// <summary>
    /// Loads the scene. With a prefs file the saved data survives a restart; without one it lives
    /// in memory only.
    /// </summary>
    public Scene(string prefsFile = null)
    {
        EngineHost.Reset();
        PlayerPrefs.FilePath = prefsFile;
        // Static flag, set before anything is built, so no stage counts as running while the scene
        // loads.
        GameControl.isStageOver = true;
        // UserManager is reached through a shared Instance, so a handler attached by an earlier
        // Scene in the same process would otherwise stay attached.
        UserManager.Instance.DiamondChange = null;
        EngineHost.BeginLoad();
        // Prefabs come first: BuildWorld hands EnemySpawner its stage data and BuildUI sets
        // ToastManager.PreToast from a registered prefab.
        BuildPrefabs();
        BuildWorld();
        BuildUI();
        EngineHost.EndLoad();
        // One frame runs before the first command, so the first Describe shows the scene after its
        // first update.
        Frame();
    }

    public void Frame()
    {
        EngineHost.Frame(FrameStep);
    }

    public void Wait(float seconds)
    {
        for (int i = 0; i < Mathf.RoundToInt(seconds / FrameStep); i++)
        {
            Frame();
        }
    }

    /// <summary>
    /// Runs one command line; returns false for quit. An unknown command or target throws
    /// ArgumentException with a message for the player.
    /// </summary>
    public bool Run(string line)
    {
        // Splitting with empty entries removed makes "  click   start " read as ["click",
        // "start"]; a blank line yields an empty array.
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A missing argument becomes "", which the handlers then reject: Click("") throws "no
        // visible button" and int.Parse("") throws FormatException, both caught in Main.
        string argument = words.Length > 1 ? words[1] : "";
        switch (words.Length == 0 ? "" : words[0])
        {
            // A blank line does nothing but still returns true, so the caller prints the scene
            // again.
            case "":
                break;
            case "quit":
                return false;
            case "click":
                Click(argument);
                break;
            // Nothing to do: the Describe that follows each command already lists the visible
            // buttons.
            case "buttons":
                break;
            case "gesture":
                Gesture(argument);
                break;
            case "swipe":
                // Only the exact word "left" swipes left; anything else, including no argument,
                // swipes right.
                Swipe(argument == "left" ? FingerGestures.SwipeDirection.Left : FingerGestures.SwipeDirection.Right);
                break;
            case "tap":
                Tap(int.Parse(argument));
                break;
            case "key":
                // Enum.Parse throws ArgumentException for an unknown key name, which Main reports.
                // The frame after the press lets components see it.
                Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), argument));
                Frame();
                break;
            case "touch":
                // A missing second coordinate makes words[2] throw IndexOutOfRangeException, one
                // of the exceptions Main catches.
                Input.BeginTouch(new Vector2(float.Parse(argument), float.Parse(words[2])));
                Frame();
                break;
            case "release":
                Input.EndTouch();
                Frame();
                break;
            case "wait":
                Wait(float.Parse(argument));
                break;
            case "network":
                // Only "off" cuts the network; any other argument, or none, turns it back on.
                Application.internetReachability = argument == "off" ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
                break;
            default:
                throw new ArgumentException("unknown command: " + words[0]);
        }
        return true;
    }

    public void Click(string name)
    {
        // A button under an inactive parent counts as absent, so a player can click only what
        // Describe lists under buttons.
        if (!Buttons.TryGetValue(name, out Button button) || !button.gameObject.activeInHierarchy)
        {
            throw new ArgumentException("no visible button: " + name);
        }
        // GetComponentInParent also checks the button itself. With no CanvasGroup the
        // null-conditional yields null, which is not equal to false, so only a group explicitly
        // set non-interactable blocks the click.
        if (button.GetComponentInParent<CanvasGroup>()?.interactable == false)
        {
            throw new ArgumentException("locked button: " + name);
        }
        // Listeners run in the order AddButton added them; "giveUp" runs GameGiveUpClick before
        // UIShowEntry.
        button.onClick.Invoke();
    }

    /// <summary>
    /// A recognized drawing: FingerGestures sends it to the player and to the magic grid.
    /// </summary>
    public void Gesture(string templateName)
    {
        // A fresh template per call with only its name set, so receivers can tell drawings apart
        // only by that name.
        PointCloudGestureTemplate template = ScriptableObject.CreateInstance<PointCloudGestureTemplate>();
        template.name = templateName;
        PointCloudGesture gesture = new PointCloudGesture { RecognizedTemplate = template };
        // Returns null when no player exists, for example before a battle starts, and the player
        // message is then skipped.
        PlayerControl player = UnityEngine.Object.FindObjectOfType<PlayerControl>();
        if (player != null)
        {
            player.SendMessage("OnCustomGesture", gesture);
        }
        // The grid hears gestures only while it is active in the hierarchy, that is, while the
        // battle screen is shown.
        if (MagicGrid.gameObject.activeInHierarchy)
        {
            MagicGrid.SendMessage("OnCustomGesture", gesture);
        }
    }

    public void Swipe(FingerGestures.SwipeDirection direction)
    {
        // Outside the entry screen a swipe is silently ignored rather than reported as an error.
        if (Entry.gameObject.activeInHierarchy)
        {
            Entry.SendMessage("OnSwipe", new SwipeGesture { Direction = direction });
        }
    }

    public void Tap(int skillId)
    {
        // Items exist only for ids 1 to 21, so any other id, or an id whose item is hidden,
        // throws.
        SkillUIItem item = SkillItems.FirstOrDefault(i => i.skillId == skillId && i.gameObject.activeInHierarchy);
        if (item == null)
        {
            throw new ArgumentException("no visible skill: " + skillId);
        }
        item.OnPointerClick(new PointerEventData());
    }

    /// <summary>
    /// What the player sees: the open screen, music, every visible text, open windows, toasts, the
    /// spell bar, lit combos, the magic grid, the trail, the units on the field and floating
    /// numbers shown since last time.
    /// </summary>
    public string Describe()
    {
        StringBuilder text = new StringBuilder();
        // Checks activeSelf in the order entry, battle, skills; the first open one names the
        // screen, and "none" means all three are hidden.
        string screen = UI.entryUI.activeSelf ? "entry" : UI.battleUI.activeSelf ? "battle" : UI.skillUI.activeSelf ? "skills" : "none";
        text.AppendLine("screen: " + screen);
        if (Audio.audioSource.isPlaying)
        {
            // The clip is printed only while the source is playing, so stopped music leaves no
            // line.
            text.AppendLine("music: " + Audio.audioSource.clip.name);
        }
        // Toast texts are left out here because the toasts line lists them; empty labels are
        // skipped too. Each label prints as its object name then its text, e.g. "Diamonds 1200".
        IEnumerable<Text> labels = canvas.GetComponentsInChildren<Text>().Where(t => t.gameObject.activeInHierarchy && t.GetComponentInParent<Toast>() == null && t.text != "");
        text.AppendLine("texts: " + string.Join(" | ", labels.Select(t => t.name + " " + t.text)));
        if (screen == "entry")
        {
            // A mode counts as chosen while its Chosen child is active; BuildEntryScreen hides the
            // endless one, so stage mode starts chosen.
            text.AppendLine("chosen mode: " + string.Join(" ", new[] { Entry.StageModeButtonItem, Entry.EndlessModeButtonItem }.Where(m => m.ChooseButton.activeSelf).Select(m => m.name)));
        }
        text.AppendLine("windows: " + string.Join(", ", windows.Where(w => w.activeInHierarchy).Select(w => w.name)));
        text.AppendLine("toasts: " + string.Join(" | ", UnityEngine.Object.FindObjectsOfType<Toast>().Select(t => t.ToastStr.text)));
        text.AppendLine("buttons: " + string.Join(" ", Buttons.Where(b => b.Value.gameObject.activeInHierarchy).Select(b => b.Key)));
        if (screen == "battle")
        {
            // Sorted by each block's own index so the bar reads in slot order whatever order the
            // blocks sit in under the container.
            IEnumerable<BlockSkillMono> blocks = BlockContainer.GetComponentsInChildren<BlockSkillMono>().OrderBy(b => b.GetBlockSkill().GetIndex());
            // The skill id is cast to SkillEnum so the bar prints skill names rather than numbers.
            text.AppendLine("spell bar: " + string.Join(" ", blocks.Select(b => (SkillEnum)b.GetBlockSkill().GetSkill().GetId())));
            text.AppendLine("combos lit: " + string.Join(" ", ComboItems.Where(c => c.SkillLight.gameObject.activeSelf).Select(c => c.SkillId)));
            // Prints only the part after the last '/': a texture named "Skill/Fire" shows as
            // "Fire". With no '/', LastIndexOf gives -1, so the start is 0 and the whole name
            // shows.
            text.AppendLine("magic grid: " + string.Join(" ", MagicGrid.itemList.Select(i => i.skillImage.texture.name.Substring(i.skillImage.texture.name.LastIndexOf('/') + 1))));
            if (Battle.trail.activeInHierarchy)
            {
                text.AppendLine(string.Format("trail: {0:0.00} {1:0.00}", Battle.trail.transform.position.x, Battle.trail.transform.position.y));
            }
        }
        if (screen == "skills")
        {
            text.AppendLine("skill icons shown: " + string.Join(" ", SkillItems.Where(i => i.Icon.gameObject.activeSelf).Select(i => i.skillId)));
        }
        // Every ControlBase found in the scene prints its name, tag, hp, max hp, shield and x
        // position to two decimals.
        foreach (ControlBase unit in UnityEngine.Object.FindObjectsOfType<ControlBase>())
        {
            text.AppendLine(string.Format("unit: {0} {1} hp {2}/{3} shield {4} at {5:0.00}", unit.name, unit.tag, unit.hp, unit.maxHp, unit.shield, unit.transform.position.x));
        }
        foreach (ShootTextProController shootText in UnityEngine.Object.FindObjectsOfType<ShootTextProController>())
        {
            if (shootText.Texts.Count > 0)
            {
                text.AppendLine("floating over " + shootText.name + ": " + string.Join(" ", shootText.Texts));
                // Clearing after printing is what limits the report to floating numbers shown
                // since the previous Describe.
                shootText.Texts.Clear();
            }
        }
        return text.ToString();
    }

    #region world

    private void BuildWorld()
    {
        GameObject camera = new GameObject("Main Camera");
        // The MainCamera tag is what Camera.main looks up.
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();

        Audio = new GameObject("AudioController").AddComponent<AudioController>();
        Audio.audioSource = Audio.gameObject.AddComponent<AudioSource>();

        GameObject field = new GameObject("BattleField");
        // The battlefield starts hidden; GameControl receives it as gameUI, and the spawn points
        // below are parented to it.
        field.SetActive(false);
        RawImage background = Node("Background", field.transform).AddComponent<RawImage>();

        GameControl = new GameObject("GameControl").AddComponent<GameControl>();
        GameControl.gameUI = field;
        new GameObject("SkillManager").AddComponent<SkillManager>();
        new GameObject("TimerManager").AddComponent<TimerManager>();

        PlayerSpawner playerSpawner = new GameObject("PlayerSpawner").AddComponent<PlayerSpawner>();
        // The player spawns at x = -0.8; enemies spawn at x = 0.9, turned 180 degrees about Y to
        // face the player, and EnemyFarestPosition sits at x = 1.2.
        playerSpawner.playerSpawnPosition = Point("PlayerSpawnPosition", field.transform, new Vector3(-0.8f, 0, 0));

        EnemySpawner = new GameObject("EnemySpawner").AddComponent<EnemySpawner>();
        // Stage waves, maps and rewards come from StageData.Load, built from StageConst.
        EnemySpawner.stageConfig = StageData.Load();
        EnemySpawner.enemySpawnPosition = Point("EnemySpawnPosition", field.transform, new Vector3(0.9f, 0, 0));
        EnemySpawner.enemySpawnPosition.rotation = Quaternion.Euler(0, 180, 0);
        EnemySpawner.enemyFarestPosition = Point("EnemyFarestPosition", field.transform, new Vector3(1.2f, 0, 0));
        EnemySpawner.backgroundMap = background;
    }

    private static Transform Point(string name, Transform parent, Vector3 position)
    {
        // Position is set after SetParent and is a world position, so the given coordinates hold
        // whatever the parent's placement.
        Transform point = new GameObject(name).transform;
        point.SetParent(parent);
        point.position = position;
        return point;
    }

    #endregion

    #region screens

    private void BuildUI()
    {
        canvas = Node("Canvas", null).AddComponent<Canvas>().transform;
        // UI is assigned before any screen is built because BuildSkillScreen wires its back button
        // to UI.ShowbattleUI.
        UI = canvas.gameObject.AddComponent<UIController>();
        ToastManager = canvas.gameObject.AddComponent<ToastManager>();
        ToastManager.ShowCanvas = canvas.GetComponent<Canvas>();
        ToastManager.PreToast = ToastPrefab();

        UI.entryUI = BuildEntryScreen();
        UI.battleUI = BuildBattleScreen();
        UI.skillUI = BuildSkillScreen();
        // Only the entry screen stays active after loading.
        UI.battleUI.SetActive(false);
        UI.skillUI.SetActive(false);

        // The skill guide hangs directly under the canvas, not under the entry screen, so hiding
        // the entry screen does not hide it.
        Entry.SkillGuide = Window("SkillGuide", canvas);
        AddButton("closeSkillGuide", Entry.SkillGuide.transform, Entry.CloseSkillGuide);
        AddButton("skillGuideOk", Entry.SkillGuide.transform, Entry.SetSkillGuide);
    }

    private GameObject BuildEntryScreen()
    {
        GameObject screen = Node("EntryScreen", canvas);
        Entry = screen.AddComponent<GameEntryUI>();
        Entry.StageModeButtonItem = ModeButton("stageMode", screen.transform, "闯关");
        Entry.EndlessModeButtonItem = ModeButton("endlessMode", screen.transform, "无尽");
        // Hiding the endless marker leaves stage mode as the chosen one.
        Entry.EndlessModeButtonItem.ChooseButton.SetActive(false);
        Entry.stageContainer = Node("StageContainer", screen.transform);
        Entry.stageMiniIcon = Node("StageMiniIcon", Entry.stageContainer.transform).AddComponent<RawImage>();
        Entry.CurrentStageText = Label("Stage", Entry.stageContainer.transform);
        // No listener is added here; GameEntryUI only receives the button references, while Click
        // still finds them by name.
        Entry.turnLeftButton = AddButton("left", Entry.stageContainer.transform);
        Entry.turnRightButton = AddButton("right", Entry.stageContainer.transform);
        Entry.startButton = AddButton("start", screen.transform);
        Entry.DiamonText = Label("Diamonds", screen.transform);
        AddButton("addDiamond", screen.transform, Entry.AddDiamondClick);
        Entry.AdWindow = Window("AdWindow", screen.transform);
        Label("AdQuestion", Entry.AdWindow.transform, "观看广告获得1000水晶");
        AddButton("adConfirm", Entry.AdWindow.transform, Entry.ConfirmRewardAd);
        AddButton("adCancel", Entry.AdWindow.transform, Entry.CancelRewardAd);
        return screen;
    }

    /// <summary>
    /// One Button object carries the mode item and an Image, with a Chosen marker child and a
    /// ModeName label with a Shadow; both sprites are empty instances.
    /// </summary>
    private GameModeButtonItem ModeButton(string name, Transform parent, string label)
    {
        Button button = AddButton(name, parent);
        GameModeButtonItem item = button.gameObject.AddComponent<GameModeButtonItem>();
        button.gameObject.AddComponent<Image>();
        item.GameModeButton = button;
        item.ChooseButton = Node("Chosen", button.transform);
        item.SelectImage = new Sprite();
        item.UnSelectImage = new Sprite();
        item.StageCount = Label("ModeName", button.transform, label);
        item.StageCount.gameObject.AddComponent<Shadow>();
        return item;
    }

    private GameObject BuildBattleScreen()
    {
        GameObject screen = Node("BattleScreen", canvas);
        // Battle must be set before BuildCombos, which hands it the combo items.
        Battle = screen.AddComponent<BattleUI>();
        Battle.stageName = Label("StageName", screen.transform);
        Battle.PlayerHpSlider = Node("PlayerHp", screen.transform).AddComponent<Slider>();
        Battle.PlayerHpText = Label("PlayerHpText", screen.transform);
        Battle.trail = Node("Trail", screen.transform);
        Battle.trail.AddComponent<TrailRenderer>();
        // Hidden at build; Describe prints its position only while it is active.
        Battle.trail.SetActive(false);

        BuildSpellBar(screen.transform);
        BuildCombos(screen.transform);
        MagicGrid = Node("MagicGrid", screen.transform).AddComponent<MagicGrid>();
        MagicGrid.itemList = new List<MagicGridItem>();
        // Nine grid items, each showing its skill through its own RawImage; Describe prints their
        // texture names in this order.
        for (int i = 0; i < 9; i++)
        {
            MagicGridItem item = Node("GridItem" + i, MagicGrid.transform).AddComponent<MagicGridItem>();
            item.skillImage = item.gameObject.AddComponent<RawImage>();
            MagicGrid.itemList.Add(item);
        }

        AddButton("pause", screen.transform, Battle.GamePauseClick);
        Battle.GamePauseWindow = Window("PauseWindow", screen.transform);
        AddButton("resume", Battle.GamePauseWindow.transform, Battle.GamePlayClick);
        // Giving up runs the battle's handler and then opens the entry screen.
        AddButton("giveUp", Battle.GamePauseWindow.transform, Battle.GameGiveUpClick, UIShowEntry);
        AddButton("skills", Battle.GamePauseWindow.transform, UIShowSkills);

        Battle.UserBattleGuide = Window("UserBattleGuide", screen.transform);
        AddButton("closeBattleGuide", Battle.UserBattleGuide.transform, Battle.CloseUserBattleGuide);
        Battle.BattleSkillGuide = Window("BattleSkillGuide", screen.transform);
        AddButton("closeBattleSkillGuide", Battle.BattleSkillGuide.transform, Battle.CloseBattleSkillGuide);

        // Panels are windows with a CanvasGroup, so Click refuses their buttons whenever the group
        // is made non-interactable.
        Battle.nextStageUI = Panel("NextStagePanel", screen.transform);
        Battle.DiamondCount = Label("Reward", Battle.nextStageUI.transform);
        Battle.RewardText = Label("NextStageText", Battle.nextStageUI.transform);
        Battle.AdRewardText = Label("NextStageAdText", Battle.nextStageUI.transform);
        AddButton("nextStage", Battle.nextStageUI.transform, Battle.OnNextStageClick);
        AddButton("nextStageAd", Battle.nextStageUI.transform, Battle.OnAdRewardLick);

        Battle.stageClearUI = Panel("StageClearPanel", screen.transform);
        Battle.StageClearDiamondCount = Label("ClearReward", Battle.stageClearUI.transform);
        Battle.StageClearRewardText = Label("StageClearText", Battle.stageClearUI.transform);
        Battle.StageClearAdRewardText = Label("StageClearAdText", Battle.stageClearUI.transform);
        AddButton("stageClearOk", Battle.stageClearUI.transform, Battle.OnStageClearClick, UIShowEntry);
        // The helper runs after OnStageClearADClick and opens the entry screen only if that
        // handler closed the clear panel.
        AddButton("stageClearAd", Battle.stageClearUI.transform, Battle.OnStageClearADClick, UIShowEntryOnceAdWatched);

        Battle.GameOverUI = Panel("GameOverPanel", screen.transform);
        AddButton("gameOverRestart", Battle.GameOverUI.transform, Battle.OnRestartGameClick);
        AddButton("gameOverAdRestart", Battle.GameOverUI.transform, Battle.OnAdRestartGameClick);
        AddButton("gameOverOk", Battle.GameOverUI.transform, Battle.OnGameOverClick, UIShowEntry);

        Battle.StageDefeatUI = Panel("StageDefeatPanel", screen.transform);
        AddButton("defeatRestart", Battle.StageDefeatUI.transform, Battle.OnRestartGameClick);
        AddButton("defeatAdRestart", Battle.StageDefeatUI.transform, Battle.OnAdRestartGameClick);
        AddButton("defeatOk", Battle.StageDefeatUI.transform, Battle.OnGameOverClick, UIShowEntry);
        return screen;
    }

    /// <summary>
    /// Eight slots at x = 0, 80 to 560, each paired with a spawn point 700 further right: slot 3
    /// sits at 240 and its spawn at 940. Slots and spawns share an index across the two lists.
    /// </summary>
    private void BuildSpellBar(Transform screen)
    {
        BlockSkillManager = new GameObject("BlockSkillManager").AddComponent<BlockSkillManager>();
        BlockSkillManager.blockSkillSpawnTemplete = new List<RectTransform>();
        BlockSkillManager.blockSkillTemplete = new List<RectTransform>();
        Transform bar = Node("SpellBar", screen).transform;
        for (int i = 0; i < 8; i++)
        {
            RectTransform slot = Node("Slot" + i, bar).GetComponent<RectTransform>();
            slot.anchoredPosition = new Vector2(i * 80, 0);
            BlockSkillManager.blockSkillTemplete.Add(slot);
            RectTransform spawn = Node("Spawn" + i, bar).GetComponent<RectTransform>();
            spawn.anchoredPosition = new Vector2(700 + i * 80, 0);
            BlockSkillManager.blockSkillSpawnTemplete.Add(spawn);
        }
        // Blocks are parented here, and Describe reads the spell bar from this container.
        BlockContainer = Node("Blocks", bar).transform;
        BlockSkillManager.blockSkillContainer = BlockContainer;
    }

    private void BuildCombos(Transform screen)
    {
        Transform combos = Node("Combos", screen).transform;
        List<SkillComboItem> items = new List<SkillComboItem>();
        // Ids 9 to 21 inclusive give 13 combo items, each with three empty count sprites.
        for (int skillId = 9; skillId <= 21; skillId++)
        {
            SkillComboItem item = Node("Combo" + skillId, combos).AddComponent<SkillComboItem>();
            item.SkillId = skillId;
            item.Skill = Node("Skill", item.transform).AddComponent<Image>();
            item.SkillLight = Node("Light", item.transform).AddComponent<Image>();
            item.SkillIcon = Node("Icon", item.transform).AddComponent<Image>();
            item.LockSkill = Node("Lock", item.transform).AddComponent<Image>();
            item.comboCount = Node("Count", item.transform).AddComponent<Image>();
            item.CoundSprites = new List<Sprite> { new Sprite(), new Sprite(), new Sprite() };
            items.Add(item);
        }
        ComboItems = items.ToArray();
        Battle.skillComboItemList = ComboItems;
    }

    private GameObject BuildSkillScreen()
    {
        GameObject screen = Node("SkillScreen", canvas);
        List<SkillUIItem> items = new List<SkillUIItem>();
        // Ids 1 to 21 give 21 skill items; Tap and the skill-screen line of Describe search only
        // these.
        for (int skillId = 1; skillId <= 21; skillId++)
        {
            SkillUIItem item = Node("Skill" + skillId, screen.transform).AddComponent<SkillUIItem>();
            item.skillId = skillId;
            item.Icon = Node("Icon", item.transform).AddComponent<RawImage>();
            item.lockedUI = Node("Locked", item.transform);
            items.Add(item);
        }
        SkillItems = items.ToArray();
        AddButton("skillsBack", screen.transform, UI.ShowbattleUI);
        return screen;
    }

    private void UIShowEntry()
    {
        UI.ShowEntryUI();
    }

    /// <summary>
    /// The stage-clear ad's button: a watched ad has ended the game and closed the clear panel, and
    /// the start screen opens as after stageClearOk; without the network the panel stays.
    /// </summary>
    private void UIShowEntryOnceAdWatched()
    {
        // The clear panel still showing means the ad was not watched, so the entry screen stays
        // closed.
        if (!Battle.stageClearUI.activeSelf)
        {
            UI.ShowEntryUI();
        }
    }

    /// <summary>
    /// The pause window's skills button: the skill screen opens and each item draws itself.
    /// </summary>
    private void UIShowSkills()
    {
        // The screen is shown first, then each item redraws its icon and lock state.
        UI.ShowSkillUI();
        foreach (SkillUIItem item in SkillItems)
        {
            item.Draw();
        }
    }

    private static GameObject Node(string name, Transform parent)
    {
        // Every node gets a RectTransform, which BuildSpellBar relies on when it calls
        // GetComponent<RectTransform>. A null parent leaves the node at the root.
        GameObject node = new GameObject(name, typeof(RectTransform));
        if (parent != null)
        {
            node.transform.SetParent(parent);
        }
        return node;
    }

    private static Text Label(string name, Transform parent, string value = "")
    {
        Text label = Node(name, parent).AddComponent<Text>();
        label.text = value;
        return label;
    }

    /// <summary>
    /// Listeners are added in argument order, which is the order Click fires them; the name is also
    /// the key Click and Describe use.
    /// </summary>
    private Button AddButton(string name, Transform parent, params UnityAction[] onClick)
    {
        Button button = Node(name, parent).AddComponent<Button>();
        foreach (UnityAction action in onClick)
        {
            button.onClick.AddListener(action);
        }
        Buttons.Add(name, button);
        return button;
    }

    private GameObject Window(string name, Transform parent)
    {
        GameObject window = Node(name, parent);
        // Windows start hidden and are recorded so Describe can list them once opened.
        window.SetActive(false);
        windows.Add(window);
        return window;
    }

    private GameObject Panel(string name, Transform parent)
    {
        GameObject panel = Window(name, parent);
        panel.AddComponent<CanvasGroup>();
        return panel;
    }

    #endregion

    #region prefabs

    private static GameObject ToastPrefab()
    {
        // Registered under "UI/Toast" for loading and also handed directly to
        // ToastManager.PreToast.
        GameObject toastObject = Node("Toast", null);
        Toast toast = toastObject.AddComponent<Toast>();
        toast.Background = toastObject.AddComponent<Image>();
        toast.ToastStr = Label("ToastText", toastObject.transform);
        Resources.Register("UI/Toast", toastObject);
        return toastObject;
    }

    private void BuildPrefabs()
    {
        UnitManager unitManager = new GameObject("UnitManager").AddComponent<UnitManager>();
        // The player has 5000 hp and no attack power; the same object is both UnitManager's prefab
        // and its live playerControl.
        PlayerControl player = Unit<PlayerControl>("Player", 5000, 0, 0, 0.2f);
        player.tag = "GamePlayer";
        player.gameObject.AddComponent<Rigidbody>();
        player.gameObject.AddComponent<TestShootTextPro>();
        Resources.Register("Prefabs/Player", player.gameObject);
        unitManager.playerPrefab = player;
        unitManager.playerControl = player;

        GameObject smoke = new GameObject("Smoke");
        Resources.Register("Effect/Smoke", smoke);
        // Arguments are hp, attack, move speed, attack speed and level; the Orc has 300 hp, 30
        // attack, speed 2, attack speed 1.5.
        Enemy<EnemyControl>(EnemyType.Orc, 300, 30, 2, 1.5f, EnemyLevel.Wolf);
        Enemy<EnemyControl>(EnemyType.BigOrc, 600, 50, 1.5f, 2, EnemyLevel.Tiger);
        // The Charger and DestructGoblin each get a smoke generator pointing at the Smoke object
        // registered under "Effect/Smoke".
        Enemy<EnemyControl>(EnemyType.Charger, 250, 40, 4, 1.5f, EnemyLevel.Wolf).gameObject.AddComponent<GenerateSmoke>().smokeResource = smoke;
        Enemy<EnemyControl>(EnemyType.Damdari, 200, 25, 2.5f, 1, EnemyLevel.Wolf);
        Enemy<EnemyControl>(EnemyType.DarkDamdari, 400, 40, 2.5f, 1, EnemyLevel.Tiger);
        Enemy<EnemyControl>(EnemyType.DarkSuperiorDamdari, 800, 60, 2.5f, 1, EnemyLevel.Ghost);
        Enemy<EnemyControl>(EnemyType.Domat, 500, 45, 1.5f, 1.5f, EnemyLevel.Tiger);
        Enemy<EnemyControl>(EnemyType.BigDomat, 1000, 70, 1.2f, 2, EnemyLevel.Ghost);
        // The archer's move speed of 0 keeps it in place.
        Enemy<ArcherEnemyControl>(EnemyType.Archer, 200, 40, 0, 2, EnemyLevel.Wolf);
        Enemy<DestructGoblinEnemy>(EnemyType.DestructGoblin, 150, 100, 3, 0.5f, EnemyLevel.Wolf).gameObject.AddComponent<GenerateVerticleSmoke>().smokeResource = smoke;
        Enemy<DragonEnemy>(EnemyType.Dragon, 3000, 120, 1, 2, EnemyLevel.Dragon);
        Enemy<DummyKingEnemy>(EnemyType.DummyKing, 3000, 100, 1, 2, EnemyLevel.Dragon);
        Enemy<DemonKingEnemy>(EnemyType.DemonKing, 5000, 150, 1, 2, EnemyLevel.God);
        // The one endless enemy is also registered under its own path by Enemy.
        unitManager.endLessEnemyPrefabs = new[] { Enemy<EndlessEnemy>(EnemyType.TuTou, 2000, 100, 1.5f, 2, EnemyLevel.God) };

        CatWallControl catWall = Unit<CatWallControl>("CatWall", 0, 0, 0, 1);
        // The SPUM_Prefabs component Unit added stays on the object, but the unit's Spum reference
        // is cleared.
        catWall.Spum = null;
        Node("AppearEffect", catWall.transform).AddComponent<StoneDefenseEffect>();
        // Registered under the enemy path but built with Unit, so it gets no GameEnemy tag, level
        // or per-stage growth.
        Resources.Register(EnemyControl.EnemyPath + EnemyType.CatWall, catWall.gameObject);

        GameObject block = Node("BlockSkill", null);
        // The block's icon is its own RawImage, the one whose texture Describe could read.
        block.AddComponent<BlockSkillMono>().icon = block.AddComponent<RawImage>();
        Resources.Register("SkillBlock/BlockSkill", block);

        BuildSkillPrefabs();
        BuildEffectPrefabs();
    }

    private static T Enemy<T>(EnemyType enemyType, int hp, int attack, float moveSpeed, float attackSpeed, EnemyLevel level) where T : EnemyControl
    {
        T enemy = Unit<T>(enemyType.ToString(), hp, attack, moveSpeed, attackSpeed);
        enemy.tag = "GameEnemy";
        enemy.EnemyLevel = level;
        // Growth per stage is a tenth of the base: the Orc's 300 hp and 30 attack grow by 30 and
        // 3.
        enemy.HPAddByStage = hp / 10f;
        enemy.AttackAddByStage = attack / 10f;
        Resources.Register(EnemyControl.EnemyPath + enemyType, enemy.gameObject);
        return enemy;
    }

    /// <summary>
    /// A unit with its bars, bones, collider, floating numbers, hit flash and animator.
    /// </summary>
    private static T Unit<T>(string name, int hp, int attack, float moveSpeed, float attackSpeed) where T : ControlBase
    {
        // Hp starts at max, and the normal speeds start equal to the current ones.
        GameObject unitObject = new GameObject(name);
        T unit = unitObject.AddComponent<T>();
        unit.hp = hp;
        unit.maxHp = hp;
        unit.AttackPower = attack;
        unit.moveSpeed = moveSpeed;
        unit.normalMoveSpeed = moveSpeed;
        unit.attackSpeed = attackSpeed;
        unit.normalAttackSpeed = attackSpeed;
        unitObject.AddComponent<SortingGroup>();
        unit.hpSlider = Node("HpBar", unit.transform).AddComponent<Slider>();
        unit.shieldSlider = Node("ShieldBar", unit.transform).AddComponent<Slider>();
        unit.headPosition = Point("Head", unit.transform, new Vector3(0, 0.3f, 0));
        unit.bodyPosition = Point("Body", unit.transform, new Vector3(0, 0.15f, 0));
        unit.footPosition = Point("Foot", unit.transform, Vector3.zero);
        unit.weaponPosition = Point("Weapon", unit.transform, new Vector3(0.05f, 0.15f, 0));
        // Centered at y = 0.15 with height 0.3, the box spans y = 0 to 0.3, from the Foot point up
        // to the Head point.
        BoxCollider box = unitObject.AddComponent<BoxCollider>();
        box.center = new Vector3(0, 0.15f, 0);
        box.size = new Vector3(0.2f, 0.3f, 1);
        unitObject.AddComponent<ShootTextProController>();
        unit.SpriteRenderer = unitObject.AddComponent<SpriteRenderer>();
        unit.Spum = unitObject.AddComponent<SPUM_Prefabs>();
        unit.Spum._anim = unitObject.AddComponent<Animator>();
        return unit;
    }

    /// <summary>
    /// Projectiles, named by the skill's texture path; the water drop bobs and the stone spins.
    /// </summary>
    private static void BuildSkillPrefabs()
    {
        // Eleven projectile prefabs, each named exactly as the path it is loaded under, minus the
        // effect prefix.
        string[] projectiles = { "WaterLowIcon", "FireLowIcon", "StoneLowIcon", "WaterMiddleIcon", "FireMiddleIcon", "StoneMiddleIcon", "WaterHighIcon", "WaterFireIcon", "StoneHighIcon", "ArrowIcon", "MeleeIcon" };
        foreach (string path in projectiles)
        {
            GameObject projectile = new GameObject(path);
            projectile.tag = "Skill";
            projectile.AddComponent<SkillMono>();
            projectile.AddComponent<BoxCollider>().size = new Vector3(0.05f, 0.05f, 1);
            // Every projectile except the melee one gets a Rigidbody.
            if (path != "MeleeIcon")
            {
                projectile.AddComponent<Rigidbody>();
            }
            if (path == "WaterLowIcon")
            {
                WaterLowEffect bob = projectile.AddComponent<WaterLowEffect>();
                bob.diamondEffect = Point("Drop", projectile.transform, Vector3.zero);
                // The curve rises from 0 to 1 at half time and back to 0 at time 1, giving one bob
                // per cycle.
                bob.animationCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 1), new Keyframe(1, 0));
            }
            if (path == "StoneLowIcon")
            {
                projectile.AddComponent<StoneLowEffect>().diamondEffect = Point("Stone", projectile.transform, Vector3.zero);
            }
            Resources.Register(BaseSkill.EffectPrefixPath + path, projectile);
        }
    }

    /// <summary>
    /// Every effect path the code loads, with the component its caller or its name calls for.
    /// </summary>
    private static void BuildEffectPrefabs()
    {
        // A null type registers a bare object with no component under that path.
        Dictionary<string, Type> effects = new Dictionary<string, Type>
        {
            { "Character/EnemyDead", typeof(EnemyDeadEffect) },
            { "MagicCircle/WaterSkillTrigger", typeof(WateSkillTriggerEffect) },
            { "MagicCircle/FIRESkillTrigger", typeof(FireSkillTriggerEffect) },
            { "MagicCircle/StoneSkillTrigger", typeof(StoneSkillTriggerEffect) },
            { "MagicCircle/DefenseSkillTrigger", typeof(DefenseSkillTriggerEffect) },
            { "MagicCircle/FinalSkillTrigger", typeof(FinalSkilTriggerEffect) },
            { "SkillEffect/HitEffect/DefenseLow", typeof(DefenseLowEffect) },
            { "SkillEffect/HitEffect/DefenseMiddle", typeof(DefenseMiddleEffect) },
            { "SkillEffect/HitEffect/FinalSkill", typeof(FinalSkillEffect) },
            { "SkillEffect/HitEffect/FireLow", typeof(FireLowHitEffect) },
            { "SkillEffect/HitEffect/FireWater", typeof(FireWaterEffect) },
            { "SkillEffect/HitEffect/WaterStone", typeof(WaterStoneEffect) },
            { "SkillEffect/HitEffect/WaterLowHit", typeof(WaterLowHitEffect) },
            { "SkillEffect/HitEffect/WaterLowHitCri", typeof(WaterLowHitCriEffect) },
            { "SkillEffect/HitEffect/StoneLow", typeof(StoneLowHitEffect) },
            { "SkillEffect/HitEffect/StoneHigh", null },
            { "SkillEffect/HitEffect/FireStone", null },
            { "SkillEffect/HitEffect/WaterFire", null },
            { "SkillEffect/HitEffect/WaterFireSputtering", null },
        };
        // Eight buff effect paths, each a bare object.
        foreach (string buff in new[] { "AddDemage", "Burn", "CounterAttack", "DecreaseDemage", "DecreaseSpeed", "Dizzy", "Invincible", "Suck" })
        {
            effects.Add("SkillEffect/BuffEffect/" + buff, null);
        }
        // Four colors times three numbers give twelve paths, from "Block/BlockBreakRed01" to
        // "Block/BlockBreakGreen03"; {1:00} pads the number to two digits.
        foreach (string color in new[] { "Red", "Blue", "Yellow", "Green" })
        {
            for (int number = 1; number <= 3; number++)
            {
                effects.Add(string.Format("Block/BlockBreak{0}{1:00}", color, number), typeof(BlockBreakEffect));
            }
        }
        // Each path becomes its own object, and the Type overload of AddComponent attaches the
        // listed component.
        foreach (KeyValuePair<string, Type> effect in effects)
        {
            GameObject effectObject = new GameObject(effect.Key);
            if (effect.Value != null)
            {
                effectObject.AddComponent(effect.Value);
            }
            Resources.Register(effect.Key, effectObject);
        }
    }

    #endregion
}
