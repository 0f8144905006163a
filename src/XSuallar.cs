using UnityEngine;

/// <summary>
/// One question pack; Suallar and Cavablar are parallel arrays, and answers are uppercased so typed
/// keys can match them.
/// </summary>
public class XSuallar : MonoBehaviour
{
    public string[] Suallar;
    public string[] Cavablar;


    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < Cavablar.Length; i++)
        {
            Cavablar[i] = Cavablar[i].ToUpper();
        }
       
    }

    // Update is called once per frame
    void Update()
    {     
        for (int i = 0; i < Cavablar.Length; i++)
        {
            Cavablar[i] = Cavablar[i].ToUpper();
        }
    }
}
