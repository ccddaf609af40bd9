/*
 * These tests drive the entry screen through text commands sent to a Scene and then check its UI
 * objects, the spawner, GameControl flags and PlayerPrefs. Each test starts from TestGame.Load,
 * which clears the in-memory PlayerPrefs, seeds Random with 7 and can store a checkpoint and
 * diamonds before the scene is built. Most tests follow the same order: load, click through the
 * entry screen, start a game, then assert on the result.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The start screen, saved data, toasts and the floating-text test, from the start.
/// </summary>
public class StartTests
{
    [Fact]
    public void StartScreenPlaysMusicAndShowsTheSavedDiamondsAndStage()
    {
        // With the defaults (checkpoint 1, no diamonds), the stage text shows a plain label rather
        // than a numbered stage.
        Scene scene = TestGame.Load();
        Assert.True(scene.Audio.audioSource.isPlaying);
        Assert.True(scene.Audio.audioSource.loop);
        Assert.Equal("Music/8-bit-water-stage-loop", scene.Audio.audioSource.clip.name);
        Assert.Equal("0", scene.Entry.DiamonText.text);
        Assert.Equal("闯关模式", scene.Entry.CurrentStageText.text);

        // Load stores checkpoint 4 and 250 diamonds before it builds the Scene, so the entry
        // screen shows the saved values as soon as it is created.
        scene = TestGame.Load(4, 250);
        Assert.Equal("250", scene.Entry.DiamonText.text);
        Assert.Equal("第4关", scene.Entry.CurrentStageText.text);
    }

    [Fact]
    public void StageChoiceStaysBetweenOneAndTheCheckpointAndStartsThatStage()
    {
        Scene scene = TestGame.Load(3);
        // The choice starts at the checkpoint (3), and right cannot pass it. The three lefts below
        // go 3 to 2 to 1 and then stay at 1.
        scene.Run("click right");
        Assert.Equal("第3关", scene.Entry.CurrentStageText.text);
        for (int i = 0; i < 3; i++)
        {
            scene.Run("click left");
        }
        Assert.Equal("第1关", scene.Entry.CurrentStageText.text);
        scene.Run("click right");
        scene.Run("click endlessMode");
        // Switching to endless and back to stage mode keeps the chosen stage, so start launches
        // stage 2.
        scene.Run("click stageMode");
        scene.Run("click start");

        Assert.Equal(GameMode.Stage, scene.EnemySpawner.gameType);
        Assert.Equal(2, scene.EnemySpawner.currentLevel);
    }

    [Fact]
    public void ModeButtonAndSwipeStartTheEndlessModeAtLevelOne()
    {
        Scene scene = TestGame.Load(3);
        scene.Run("click endlessMode");
        Assert.False(scene.Entry.StageModeButtonItem.ChooseButton.activeSelf);
        Assert.True(scene.Entry.EndlessModeButtonItem.ChooseButton.activeSelf);
        scene.Run("click start");
        Assert.Equal(GameMode.Endless, scene.EnemySpawner.gameType);
        Assert.Equal(1, scene.EnemySpawner.currentLevel);

        scene = TestGame.Load(3);
        // A left swipe picks endless mode, just as the endlessMode button does.
        scene.Run("swipe left");
        scene.Run("click start");
        Assert.Equal(GameMode.Endless, scene.EnemySpawner.gameType);
    }

    [Fact]
    public void StartOpensTheBattleAndTheSkillGuideShowsUntilClosed()
    {
        Scene scene = TestGame.Load();
        scene.Run("click start");
        Assert.True(scene.UI.battleUI.activeSelf);
        Assert.False(scene.UI.entryUI.activeSelf);
        Assert.False(GameControl.isStageOver);
        Assert.NotNull(Object.FindObjectOfType<PlayerControl>());
        // On fresh saved data the skill guide opens with the first battle. Closing it stores
        // "false" under SkillGuide, so the second start, after giving up from pause, keeps it
        // hidden.
        Assert.True(scene.Entry.SkillGuide.activeSelf);

        scene.Run("click skillGuideOk");
        Assert.False(scene.Entry.SkillGuide.activeSelf);
        Assert.Equal("false", PlayerPrefs.GetString("SkillGuide"));
        scene.Run("click pause");
        scene.Run("click giveUp");
        Assert.True(scene.UI.entryUI.activeSelf);
        scene.Run("click start");
        Assert.False(scene.Entry.SkillGuide.activeSelf);
    }

    [Fact]
    public void StageAboveTheCheckpointShowsAToastAndStartsNothing()
    {
        Scene scene = TestGame.Load(3);
        // The checkpoint is lowered after the screen has already picked stage 3. Start then finds
        // the choice above the checkpoint and refuses it.
        UserManager.Instance.SetUserCheckPoint(2);
        scene.Run("click start");

        Assert.Contains("toasts: 先打前面的关", scene.Describe());
        Assert.True(scene.UI.entryUI.activeSelf);
        Assert.True(GameControl.isStageOver);
        Assert.Null(Object.FindObjectOfType<PlayerControl>());
    }

    [Fact]
    public void RewardedAdAddsAThousandDiamondsAndCancelClosesTheWindow()
    {
        Scene scene = TestGame.Load(1, 250);
        // Confirming the ad adds 1000 to the 250 loaded, giving 1250. Cancelling on the second
        // round changes nothing.
        scene.Run("click addDiamond");
        Assert.True(scene.Entry.AdWindow.activeSelf);
        scene.Run("click adConfirm");
        Assert.False(scene.Entry.AdWindow.activeSelf);
        Assert.Equal("1250", scene.Entry.DiamonText.text);
        Assert.Equal(1250, UserManager.Instance.GetUserDiamond());

        scene.Run("click addDiamond");
        scene.Run("click adCancel");
        Assert.False(scene.Entry.AdWindow.activeSelf);
        Assert.Equal(1250, UserManager.Instance.GetUserDiamond());
    }

    [Fact]
    public void ToastsShowOnTheCanvasHideAfterTheirTimeAndArePooled()
    {
        Scene scene = TestGame.Load();
        // Seven toasts are shown at once, more than the pool keeps.
        Toast[] toasts = new Toast[7];
        for (int i = 0; i < toasts.Length; i++)
        {
            toasts[i] = scene.ToastManager.ShowToast("toast " + i);
        }
        Assert.All(toasts, t => Assert.True(t.gameObject.activeInHierarchy));
        Assert.Same(scene.ToastManager.ShowCanvas.transform, toasts[0].transform.parent);

        // At 0.4 s every toast is still showing. By 0.6 s their time is up.
        scene.Wait(0.4f);
        Assert.True(toasts[6].gameObject.activeSelf);
        scene.Wait(0.2f);
        // Five go back to the pool, the others are destroyed; the pool hands out the oldest first.
        Assert.All(toasts[..5], t => Assert.False(t == null || t.gameObject.activeSelf));
        Assert.True(toasts[5] == null && toasts[6] == null);
        Assert.Same(toasts[0], scene.ToastManager.ShowToast("again"));
    }

    [Fact]
    public void SavedDiamondsAndCheckpointSurviveARestart()
    {
        // Unlike TestGame.Load, this test keeps saved data in a real temporary file.
        string file = Path.Combine(Path.GetTempPath(), "restart-test.prefs");
        File.Delete(file);
        PlayerPrefs.FilePath = null;
        // Clearing FilePath and the in-memory data before each new Scene means the second scene
        // can only get 1000 diamonds and checkpoint 5 by reading them back from the file.
        PlayerPrefs.DeleteAll();
        Scene scene = new Scene(file);
        scene.Run("click addDiamond");
        scene.Run("click adConfirm");
        UserManager.Instance.SetUserCheckPoint(5);

        PlayerPrefs.FilePath = null;
        PlayerPrefs.DeleteAll();
        scene = new Scene(file);
        Assert.Equal("1000", scene.Entry.DiamonText.text);
        Assert.Equal("第5关", scene.Entry.CurrentStageText.text);
        // Resetting FilePath before deleting the file keeps the next tests on in-memory data.
        PlayerPrefs.FilePath = null;
        File.Delete(file);
    }

    [Fact]
    public void KeysAAndBShowFloatingTextsOnThePlayer()
    {
        Scene scene = TestGame.Load();
        scene.Run("click start");
        scene.Run("key A");
        scene.Run("key B");
        // The texts are listed in the order the keys were pressed.
        Assert.Equal(new[] { "-9999", "+66" }, Object.FindObjectOfType<PlayerControl>().GetComponent<ShootTextProController>().Texts);
    }
}
