/*
 * Copies MainScript values to the top panel on every frame, showing diamonds, level and question
 * number as text and miniLevel as an image fill.
 */
using UnityEngine;
using UnityEngine.UI;

public class XTopPanel : MonoBehaviour
{
    public MainScript Main;
    public Text Key, Diamond, Levelin, SualNomre;
    public Image MiniLevel;

    private void Start()
    {
        Diamond.text = Main.Diamond + string.Empty;
        Levelin.text = Main.Level + string.Empty;
        SualNomre.text = Main.SualNomre + string.Empty;
        MiniLevel.fillAmount = Main.miniLevel;
    }
    private void Update()
    {
        Diamond.text = Main.Diamond + string.Empty;
        Levelin.text = Main.Level + string.Empty;
        // Shows SualNomre plus one, so a stored value of 0 is displayed as 1.
        SualNomre.text = (Main.SualNomre + 1) + string.Empty;
        MiniLevel.fillAmount = Main.miniLevel;
    }
}
