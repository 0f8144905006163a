/*
 * Manages the answer boxes and the hint order for the current question. Boxs shows only the layout
 * that matches the answer length, refreshed each frame. RandomNumber fills Yardim with a shuffled
 * order of letter positions, and XTablo walks through it using YardimInt as hints are taken. The
 * order is reshuffled and YardimInt reset when Backstage reports a remove, a new question or a
 * changed question.
 */
using System.Collections.Generic;
using UnityEngine;

public class XAllTablo : MonoBehaviour
{
    public MainScript Main;
    /// <summary>
    /// Needs at least as many entries as the longest answer; entries past the current length keep
    /// older values.
    /// </summary>
    public int[] Yardim;
    /// <summary>
    /// Hints taken on the current question; MainScript increments it.
    /// </summary>
    public int YardimInt;

    public GameObject[] Box;
    // Start is called before the first frame update
    void Start()
    {
        RandomNumber();
        Boxs();
    }

    // Update is called once per frame
    void Update()
    {
        Boxs();

        if (Backstage.HelpDes)
        {
            print("Yardim");
        }

        if (Backstage.Remove)
        {
            RandomNumber();
            YardimInt = 0;
        }
        if (Backstage.NextSual)
        {
            RandomNumber();
            YardimInt = 0;
        }
        if (Backstage.SualiDeyis)
        {
            RandomNumber();
            YardimInt = 0;
        }
        // After a win, the reshuffle waits 3 seconds, past the 2-second Winner delay, so the order
        // is built for the next question.
        if (Backstage.Win)
        {
            Invoke("RandomNumber",3f);
            YardimInt = 0;
        }

    }
    /// <summary>
    /// Shuffles the positions 0..length-1 with the same dash-delimited used list, e.g. a 4-letter
    /// answer might give 2,0,3,1.
    /// </summary>
    public void RandomNumber()
    {
        string Used = "-";
        for (int i = 0; i < Main.Suallar.Cavablar[Main.SecilmisSuallar[Main.SualNomre]].Length; i++)
        {
            int index = Random.Range(0, Main.Suallar.Cavablar[Main.SecilmisSuallar[Main.SualNomre]].Length);
            while (Used.Contains("-" + index.ToString() + "-"))
            {
                index = Random.Range(0, Main.Suallar.Cavablar[Main.SecilmisSuallar[Main.SualNomre]].Length);
            }
            Used += index + "-";
            Yardim[i] = index;
        }
    }

    /// <summary>
    /// Box[k] shows only for an answer of length k+2, e.g. 2 letters uses Box[0] and 12 uses
    /// Box[10]. Lengths outside 2..12 leave every box hidden.
    /// </summary>
    public void Boxs()
    {
        if(Main.Suallar.Cavablar[Main.SecilmisSuallar[Main.SualNomre]].Length == 2)
        {
            Box[0].SetActive(true);
        }
        else
        {
            Box[0].SetActive(false);
        }
        if (Main.Suallar.Cavablar[Main.SecilmisSuallar[Main.SualNomre]].Length == 3)
        {
            Box[1].SetActive(true);
        }
        else
        {
            Box[1].SetActive(false);
        }
        if (Main.Suallar.Cavablar[Main.SecilmisSuallar[Main.SualNomre]].Length == 4)
        {
            Box[2].SetActive(true);
        }
        else
        {
            Box[2].SetActive(false);
        }
        if (Main.Suallar.Cavablar[Main.SecilmisSuallar[Main.SualNomre]].Length == 5)
        {
            Box[3].SetActive(true);
        }
        else
        {
            Box[3].SetActive(false);
        }
        if (Main.Suallar.Cavablar[Main.SecilmisSuallar[Main.SualNomre]].Length == 6)
        {
            Box[4].SetActive(true);
        }
        else
        {
            Box[4].SetActive(false);
        }
        if (Main.Suallar.Cavablar[Main.SecilmisSuallar[Main.SualNomre]].Length == 7)
        {
            Box[5].SetActive(true);
        }
        else
        {
            Box[5].SetActive(false);
        }
        if (Main.Suallar.Cavablar[Main.SecilmisSuallar[Main.SualNomre]].Length == 8)
        {
            Box[6].SetActive(true);
        }
        else
        {
            Box[6].SetActive(false);
        }
        if (Main.Suallar.Cavablar[Main.SecilmisSuallar[Main.SualNomre]].Length == 9)
        {
            Box[7].SetActive(true);
        }
        else
        {
            Box[7].SetActive(false);
        }
        if (Main.Suallar.Cavablar[Main.SecilmisSuallar[Main.SualNomre]].Length == 10)
        {
            Box[8].SetActive(true);
        }
        else
        {
            Box[8].SetActive(false);
        }
        if (Main.Suallar.Cavablar[Main.SecilmisSuallar[Main.SualNomre]].Length == 11)
        {
            Box[9].SetActive(true);
        }
        else
        {
            Box[9].SetActive(false);
        }
        if (Main.Suallar.Cavablar[Main.SecilmisSuallar[Main.SualNomre]].Length == 12)
        {
            Box[10].SetActive(true);
        }
        else
        {
            Box[10].SetActive(false);
        }
    }
}
