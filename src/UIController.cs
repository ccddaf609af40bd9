/*
 * Switches among three UI roots, entryUI, skillUI and battleUI. Each Show method activates exactly
 * one root and deactivates the other two, so only one panel is visible after any call.
 */
using UnityEngine.UI;
using UnityEngine;
using Spine.Unity;

public class UIController : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so it stays null until some controller has awoken. With several
    /// controllers, the last one to run Awake is kept.
    /// </summary>
    public static UIController instance;
    public GameObject  entryUI;
    public GameObject  skillUI;
    public GameObject  battleUI;
    private void Awake()
    {
        instance = this;
        
    }

    public void OnEnable()
    {
    }

  public  void  ShowSkillUI()
    {
        entryUI.gameObject.SetActive(false);
        skillUI.gameObject.SetActive(true);
        battleUI.gameObject.SetActive(false);
    }
    
    
  public  void  ShowbattleUI()
    {
        entryUI.gameObject.SetActive(false);
        skillUI.gameObject.SetActive(false);
        battleUI.gameObject.SetActive(true);
    }

  public  void  ShowEntryUI()
    {
        entryUI.gameObject.SetActive(true);
        skillUI.gameObject.SetActive(false);
        battleUI.gameObject.SetActive(false);
    }
}
