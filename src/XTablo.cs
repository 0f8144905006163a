using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One answer box cell showing the typed letter at TabloNumber and tinting red or green for two
/// seconds after a check.
/// </summary>
public class XTablo : MonoBehaviour
{
    public int TabloNumber;
    public XAllTablo alltablo;
    public Image Selected;
    public Text ThisText;
    public Text HelpText;

  

    // Start is called before the first frame update
    void Start()
    {
        NormalPanel();
    }

    // Update is called once per frame
    void Update()
    {

        if (alltablo.Main.Cavab.Length > TabloNumber)
        {
            ThisText.text = alltablo.Main.Cavab.Substring(TabloNumber,1);
            Selected.gameObject.SetActive(true);
        }
        else
        {
            ThisText.text = string.Empty;
            Selected.gameObject.SetActive(false);
        }
        if (Backstage.FailQues)
        {
            RedPanel();
        }
        if (Backstage.Win)
        {
            GreenPanel();
            HelpText.text = string.Empty;
        }
        if(Backstage.SualiDeyis)
        {
            HelpText.text = string.Empty;
        }
        if (Backstage.HelpDes)
        {
            // The hint reveals the correct letter at the next position of the shuffled reveal
            // order; MainScript has already counted this hint in YardimInt.
            if(TabloNumber == alltablo.Yardim[alltablo.YardimInt - 1])
            {
                HelpText.text = alltablo.Main.Suallar.Cavablar[alltablo.Main.SecilmisSuallar[alltablo.Main.SualNomre]].Substring(TabloNumber, 1);
                print("XKey");
            }

        }

    }
    public void RedPanel()
    {
        Selected.color = new Color32(255, 0, 0, 255);
        ThisText.color = new Color32(97, 0, 0, 255);
        Invoke("NormalPanel",2f);


    }
    public void GreenPanel()
    {
        Selected.color = new Color32(12, 255, 0, 255);
        ThisText.color = new Color32(5, 80, 0, 255);
        Invoke("NormalPanel", 2f);
    }
    public void NormalPanel()
    {
        Selected.color = new Color32(255, 255, 255, 255);
        ThisText.color = new Color32(123, 80, 6, 255);
    }
}
