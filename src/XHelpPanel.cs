/*
 * Reflects MainScript's three helper counts each frame. Each helper button shows only while its
 * count is above zero, a red badge shows only when the count is above one, and the counts are
 * written as text.
 */
using UnityEngine;
using UnityEngine.UI;

public class XHelpPanel : MonoBehaviour
{
    [HeaderAttribute("Suali Deyiwmek")]
    public Image SualiDeyiw;
    public GameObject REDSualiDeyiw;
    public Text TextSualiDeyiw;

    [HeaderAttribute("Herif Acmaq")]
    public Image LookHerif;
    public GameObject REDLookHerif;
    public Text TextLookHerif;

    [HeaderAttribute("Simsek")]
    public Image Simsek;
    public GameObject REDSimsek;
    public Text TextSimsek;

    public MainScript Main;
    // Start is called before the first frame update
    void Start()
    {
        ONOFF();
    }

    // Update is called once per frame
    void Update()
    {
        ONOFF();
        // Appending string.Empty turns the count into text.
        TextSualiDeyiw.text = Main.SualDeyiwme + string.Empty;
        TextLookHerif.text = Main.Heriftapmaq + string.Empty;
        TextSimsek.text = Main.Simsek + string.Empty;
    }
    public void ONOFF()
    {
        // With exactly 1 left, the button shows but the badge does not.
        if(Main.SualDeyiwme > 1)
        {
            REDSualiDeyiw.SetActive(true);
        }
        else
        {
            REDSualiDeyiw.SetActive(false);
        }
       
        if (Main.Simsek > 1)
        {
            REDSimsek.SetActive(true);
        }
        else
        {
            REDSimsek.SetActive(false);
        }
        
        if (Main.Heriftapmaq > 1)
        {
            REDLookHerif.SetActive(true);
        }
        else
        {
            REDLookHerif.SetActive(false);
        }
       
        // A count of 0 hides the matching button.
        if (Main.Simsek > 0)
        {
            Simsek.gameObject.SetActive(true);
        }
        else
        {
            Simsek.gameObject.SetActive(false);
        }

        
        if(Main.Heriftapmaq > 0)
        {
            LookHerif.gameObject.SetActive(true);
        }
        else
        {
            LookHerif.gameObject.SetActive(false);
        }
      
        
        if(Main.SualDeyiwme > 0)
        {
            SualiDeyiw.gameObject.SetActive(true);
        }
        else
        {
            SualiDeyiw.gameObject.SetActive(false);
        }

    }
}
