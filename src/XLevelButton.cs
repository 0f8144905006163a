/*
 * Menu button for one question set. It reads the saved question position for SaveKey in the
 * current language and fills the brain image with that fraction. It unlocks the next level's
 * button once SualNomre reaches SualSize. Play stores SaveKey as "Save ID" and loads the game
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class XLevelButton : MonoBehaviour
{
    public string SaveKey;
    public int SualNomre;
    public int SualSize;

    public Button BTN;
    public Image Brainimage;

    public Image Lock;
    public Image Next;

    public XMenuScript Menu;
    public XLevelButton NextLevel;
    public string ScreenName = "Az New";
    // Start is called before the first frame update
    void Start()
    {
        SualNomre = PlayerPrefs.GetInt(SaveKey + Menu.Dil + "SualNomresi");
    }

    // Update is called once per frame
    void Update()
    {
        
        // Converting to float avoids integer division, e.g. 5 of 10 fills 0.5 rather than 0.
        float answered = SualNomre;

        Brainimage.fillAmount = answered / SualSize;

        if(SualNomre >= SualSize)
        {
            NextLevel.BTN.interactable = true;
        }
        else
        {
            NextLevel.BTN.interactable = false;
        }


        // The lock icon follows this button's own state, which the previous level's button sets.
        if (BTN.interactable == false)
        {
            Lock.gameObject.SetActive(true);
            Next.gameObject.SetActive(false);
        }
        else
        {
            Lock.gameObject.SetActive(false);
            Next.gameObject.SetActive(true);
        }
    }

    public void Play()
    {
        PlayerPrefs.SetString("Save ID",SaveKey);
        SceneManager.LoadScene(ScreenName);
    }
}
