/*
 * Sells three items for diamonds, priced at 15, 5 and 3. Start and Update enable each button only
 * while Main.Diamond covers its price. Take2, Take3 and Take4 subtract that price from
 * MainScript._Diamond and add one to a counter on Main. The Take methods do not check the balance
 * themselves.
 */
using UnityEngine;
using UnityEngine.UI;
public class XTake : MonoBehaviour
{
    public MainScript Main;
    public Button T2, T3, T4;

    private void Start()
    {
        if (Main.Diamond >= 15)
        {
            T2.interactable = true;
        }
        else
        {
            T2.interactable = false;
        }
        if (Main.Diamond >= 5)
        {
            T3.interactable = true;
        }
        else
        {
            T3.interactable = false;
        }
        if (Main.Diamond >= 3)
        {
            T4.interactable = true;
        }
        else
        {
            T4.interactable = false;
        }
    }
    /// <summary>
    /// Repeats the Start checks every frame so the buttons follow later balance changes; for
    /// example, at 5 diamonds T3 and T4 are enabled and T2 is not.
    /// </summary>
    private void Update()
    {
        if (Main.Diamond >= 15)
        {
            T2.interactable = true;
        }
        else
        {
            T2.interactable = false;
        }
        if (Main.Diamond >= 5)
        {
            T3.interactable = true;
        }
        else
        {
            T3.interactable = false;
        }
        if (Main.Diamond >= 3)
        {
            T4.interactable = true;
        }
        else
        {
            T4.interactable = false;
        }

    }

    public void Take2()
    {
        MainScript._Diamond -= 15;
        Main.SualDeyiwme++;
    }

    public void Take3()
    {
        MainScript._Diamond -= 5;
        Main.Heriftapmaq++;
    }

    public void Take4()
    {
        MainScript._Diamond -= 3;
        Main.Simsek++;
    }


}
