/*
 * One on-screen letter key. Its letter is HerifCavab at the shuffled slot RandomNumber[Number],
 * read every frame so reshuffles show at once. A click appends the letter to Main.Cavab once, and
 * Power then blocks more clicks until a Backstage event resets the key. While Simsek is active,
 * keys that hold filler letters are disabled.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class XKey : MonoBehaviour
{
    public int Number;
    public string thisLetter;
    public Text Text;
    public XKeyboard Keyboard;
    Button BTN;
    Image ButtonImage;

    /// <summary>
    /// Selected drives the highlight colours; Power blocks repeat clicks.
    /// </summary>
    bool Selected;
    bool Power;
    // Start is called before the first frame update
    void Start()
    {
        BTN = GetComponent<Button>();
        ButtonImage = GetComponent<Image>();
        BTN.onClick.AddListener(Click);
        thisLetter = Keyboard.HerifCavab[Keyboard.RandomNumber[Number]];        
    }

    // Update is called once per frame
    void Update()
    {
        thisLetter = Keyboard.HerifCavab[Keyboard.RandomNumber[Number]];
        Text.text = thisLetter;

        if (Selected)
        {
            ButtonImage.color = new Color32(255,205,0,255);
            Text.color = new Color32(123,80,6,255);
        }
        else
        {
            ButtonImage.color = new Color32(255, 255, 255, 255);
            Text.color = new Color32(63,63, 63, 255);
        }

        if (Backstage.Remove)
        {
            Remove();
            print("X Key Remove");
        }
        if (Backstage.SualiDeyis)
        {
            SualDeyis();
            print("XKey Sual Deyis");
        }
        if (Backstage.NextSual)
        {
            NextSual();
            print("XKey Next Sual");
        }
        // The 2-second delay keeps the highlight through the fail or win animation, which
        // MainScript also times at 2 seconds.
        if (Backstage.FailQues)
        {
            Invoke("Remove", 2f);
            print("XKey Yalnis Cavab");
        }
        if (Backstage.Win)
        {
            Invoke("Remove",2f);
            print("XKey Duzgundur!");
        }

        if (Backstage.Simsek)
        {
            // Slots 0..length-1 hold the answer letters and higher slots hold filler, e.g. with a
            // 4-letter answer, keys mapped to slot 4 or more are disabled.
            if(Keyboard.RandomNumber[Number] >= Keyboard.Main.Suallar.Cavablar[Keyboard.Main.SecilmisSuallar[Keyboard.Main.SualNomre]].Length)
            {
                BTN.interactable = false;
            }
            
        }
        else
        {
            BTN.interactable = true;
        }

    }

    private void LateUpdate()
    {
       
    }
    
    public void Click()
    {
        // A click counts only while the answer is not yet full and this key has not been used.
        if((Keyboard.Main.Cavab.Length < Keyboard.Main.Suallar.Cavablar[Keyboard.Main.SecilmisSuallar[Keyboard.Main.SualNomre]].Length) && (!Power ))
        {
            ButtonImage.color = new Color32(255, 205, 0, 255);
            Text.color = new Color32(123, 80, 6, 255);
            Keyboard.Main.Cavab += thisLetter;
            Selected = true;
            Power = true;
        }
    }
    public void Remove()
    {
        ButtonImage.color = new Color32(255, 255, 255, 255);
        Text.color = new Color32(63, 63, 63, 255);
        Selected = false;
        Power = false;
    }

    public void SualDeyis()
    {
        ButtonImage.color = new Color32(255, 255, 255, 255);
        Text.color = new Color32(63, 63, 63, 255);
        Selected = false;
        Power = false;
    }
    public void NextSual()
    {
        ButtonImage.color = new Color32(255, 255, 255, 255);
        Text.color = new Color32(63, 63, 63, 255);
        Selected = false;
        Power = false;
    }
}
