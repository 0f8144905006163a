/*
 * Holds the selected language code, loaded in Awake so other menu scripts can read it in Start.
 */
using UnityEngine;

public class XMenuScript : MonoBehaviour
{
    public int Level;
    public string Dil;
    void Awake()
    {
        Dil = PlayerPrefs.GetString("Dil");
    }

    void Start()
    {

    }
    void Update()
    {
       
    }
    /// <summary>
    /// Saves the choice so the game scene uses the same key prefix.
    /// </summary>
    public void _Dil(string dil)
    {
        Dil = dil;
        PlayerPrefs.SetString("Dil", Dil);
    }
}
