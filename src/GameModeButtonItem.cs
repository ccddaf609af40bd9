/*
 * Switches one game-mode button between a selected and an unselected look. SelectButton and
 * UnSelectButton set the same things (marker, sprite at native size, label color, shadow, label
 * size) to opposite values, so the last call decides the look.
 */
using UnityEngine;
using UnityEngine.UI;
public class GameModeButtonItem : MonoBehaviour
{
    public GameObject ChooseButton;
    public Sprite SelectImage;
    public Sprite UnSelectImage;
    public Button GameModeButton;

    public Text StageCount;

    private Image CurrentButtonImage;

    /// <summary>
    /// Selected label text is opaque in a 368x95 box; unselected text is half transparent (alpha
    /// 0.5) in a 306x80 box.
    /// </summary>
    private Color selectColor = new Color(0.301f, 0.231f, 0.207f, 1f);
    private Vector2 selectVec = new Vector2(368f, 95f);
    private Vector2 unselectVec = new Vector2(306f, 80f);
    private Color unSelectColor = new Color(0.317f, 0.235f, 0.203f, 0.5f);
    /// <summary>
    /// Caches the Image and replaces any GameModeButton set in the inspector with the Button on
    /// this object.
    /// </summary>
    private void Awake()
    {
        CurrentButtonImage = GetComponent<Image>();
        GameModeButton = GetComponent<Button>();
    }

    public void SelectButton()
    {
        ChooseButton.gameObject.SetActive(true);
        CurrentButtonImage.sprite = SelectImage;
        CurrentButtonImage.SetNativeSize();
        StageCount.color = selectColor;
        StageCount.gameObject.GetComponent<Shadow>().enabled = true;
        StageCount.GetComponent<RectTransform>().sizeDelta = selectVec;
    }

    public void UnSelectButton()
    {
        ChooseButton.gameObject.SetActive(false);
        CurrentButtonImage.sprite = UnSelectImage;
        CurrentButtonImage.SetNativeSize();
        StageCount.color = unSelectColor;
        StageCount.gameObject.GetComponent<Shadow>().enabled = false;
        StageCount.GetComponent<RectTransform>().sizeDelta = unselectVec;
    }

}
