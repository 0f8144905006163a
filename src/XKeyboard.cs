/*
 * Builds the letter pool the keys read. Each frame it copies the answer into the first slots of
 * HerifCavab and fills any empty slot with a random letter. RandomNumbers clears the pool and
 * assigns each key a distinct slot. Filler is added only to empty slots, so it stays fixed until
 * the next clear.
 */
using UnityEngine;

public class XKeyboard : MonoBehaviour
{
    public string Cavab;
    public string[] HerifCavab;
    /// <summary>
    /// Letters used to fill slots beyond the answer.
    /// </summary>
    const string RandomKey = "QÜERTYUIOPÖĞASDFGHJKLIƏZXCVBNMÇŞ";
    public int[] RandomNumber;
    public MainScript Main;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // HerifCavab must be at least as long as the answer.
        for (int i = 0; i < Cavab.Length; i++)
        {
            HerifCavab[i] = System.Convert.ToString(Cavab[i]);
        }

        for (int i = 0; i < HerifCavab.Length; i++)
        {
            if (HerifCavab[i] == string.Empty)
            {
                HerifCavab[i] += RandomKey[Random.Range(0, RandomKey.Length)];
            }
        }
        if (Backstage.SualiDeyis)
        {
            RandomNumbers();
        }
        if (Backstage.NextSual)
        {
            RandomNumbers();
        }

    }
    public void RandomNumbers()
    {
        for (int i = 0; i < HerifCavab.Length; i++)
        {
            HerifCavab[i] = string.Empty;
        }       
        string Used = "-";
        // A permutation of 0..length-1, so no two keys share a slot.
        for (int i = 0; i < RandomNumber.Length; i++)
        {
            int index = Random.Range(0, RandomNumber.Length);
            while (Used.Contains("-" + index.ToString() + "-"))
            {
                index = Random.Range(0, RandomNumber.Length);
            }
            Used += index + "-";
            RandomNumber[i] = index;
        }
    }
}
