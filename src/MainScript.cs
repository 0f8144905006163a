/*
 * Runs one quiz round. It loads saved progress and a shuffled question order from PlayerPrefs,
 * shows the current question, and checks the letters typed into Cavab against the stored answer.
 * It also drives the win and fail animations, sounds and rewards. Request flags (Remove,
 * SualiDeyis, NextSual, FailQues, Win, HelpDes, _Simsek) are raised by button methods or by the
 * answer check, copied each frame into the static Backstage fields so keys, keyboard and boxes can
 * react, and then handled and cleared here. Progress is written back to PlayerPrefs every frame,
 * keyed by Dil and, for per-set data, by SaveID.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainScript : MonoBehaviour
{
    /// <summary>
    /// Name of the active XSuallar object; it is part of the per-set save keys, so each question
    /// set keeps its own progress.
    /// </summary>
    public string SaveID;
    /// <summary>
    /// Stored per set only when it exceeds the saved value, so the saved number never goes down.
    /// </summary>
    public float Brain;

    [HeaderAttribute("Suallar ve Cavablar")]
    public string Sual;
    public string Cavabi;
    /// <summary>
    /// Letters typed so far; XKey.Click appends to it, and remove, change, next and fail clear it.
    /// </summary>
    public string Cavab;
    /// <summary>
    /// A position in SecilmisSuallar, not a direct index into the question arrays.
    /// </summary>
    public int SualNomre;

    [HeaderAttribute("System")]
    public int Level;
    /// <summary>
    /// Each correct answer adds 0.16; once above 1 it resets to 0 and Level rises, e.g. 7 answers
    /// give 1.12.
    /// </summary>
    public float miniLevel;
    public int Diamond;
    /// <summary>
    /// Static, so the count carries over scene loads within the running game; Diamond mirrors it.
    /// </summary>
    public static int _Diamond;
    public int SualDeyiwme;
    public int Heriftapmaq;
    public int Simsek;
    /// <summary>
    /// A permutation of question indices; SecilmisSuallar[SualNomre] picks the question shown.
    /// </summary>
    public int[] SecilmisSuallar;
    /// <summary>
    /// One-frame requests: each is raised, published to Backstage, handled in Update and reset
    /// there.
    /// </summary>
    public bool Remove;
    public bool SualiDeyis;
    public bool NextSual;
    public bool FailQues;
    public bool Win;
    public bool HelpDes;
    public bool _Simsek;
    /// <summary>
    /// When set, Update erases every PlayerPrefs key and returns to the menu.
    /// </summary>
    public bool DeletingAccount;
    public Animator _anim;

    [HeaderAttribute("Scriptler")]
    public XSuallar Suallar;
    public XKeyboard Keyboard;
    public XAllTablo TabloSystem;

    [HeaderAttribute("Objectler")]
    public GameObject Loading;
    public GameObject NextLevelObject;
    public AudioSource Complated;
    public AudioSource Failed;

    [HeaderAttribute("UI")]
    public Text SualUI;

    public string Dil = "AZ";
    /// <summary>
    /// Locks the answer check once it fires, so a full-length Cavab is judged once until NextQues
    /// or FailQuesvoid clears it.
    /// </summary>
    public bool power;
    /// <summary>
    /// Whether this question set already has a stored question order.
    /// </summary>
    public bool New;
    /// <summary>
    /// Whether the helper counts for this language have been seeded.
    /// </summary>
    public bool Umiminew;

    public void Awake()
    {

    }

    public void Basla()
    {
        Keyboard.RandomNumbers();
      
    }

    private void Start()
    {
        Diamond = _Diamond;
        // Takes the first active XSuallar; XSecilmisVarianlar activates the one named by the saved
        // ID.
        Suallar = FindObjectOfType<XSuallar>();
        SaveID = Suallar.gameObject.name;
        Basla();

        New = PlayerPrefsX.GetBool("sdfghocnueiw165cw" + SaveID + Dil);
        Umiminew = PlayerPrefsX.GetBool("hsnowmcwpc5w+rt62gt" + Dil);

        Level = PlayerPrefs.GetInt(Dil + "Level");
        miniLevel = PlayerPrefs.GetFloat(Dil + "MiniLevel");
        Brain = PlayerPrefs.GetFloat(SaveID + Dil + "Brain");
        SualNomre = PlayerPrefs.GetInt(SaveID + Dil + "SualNomresi");
        _Diamond = PlayerPrefs.GetInt("Diamond" + Dil);

        // The loading overlay stays up for 2 seconds, then Loadingopen hides it.
        Loading.SetActive(true);
        Invoke("Loadingopen", 2f);

      

        // On the first run for this language, the Inspector values of the three helper counts are
        // saved; later runs load the saved counts instead.
        if (!Umiminew)
        {
            PlayerPrefs.SetInt(Dil + "Suali Deyis", SualDeyiwme);
            PlayerPrefs.SetInt(Dil + "Heriftapmaq", Heriftapmaq);
            PlayerPrefs.SetInt(Dil + "Simsek", Simsek);

            Umiminew = true;
            PlayerPrefsX.SetBool("hsnowmcwpc5w+rt62gt" + Dil, Umiminew);
        }
        else
        {
            Simsek = PlayerPrefs.GetInt(Dil + "Simsek");
            Heriftapmaq = PlayerPrefs.GetInt(Dil + "Heriftapmaq");
            SualDeyiwme = PlayerPrefs.GetInt(Dil + "Suali Deyis");
        }


        // On the first play of this set, a new order is built and stored; later plays reuse it, so
        // the saved SualNomre still points to the same questions.
        if (!New)
        {
            SualSiralamasi();
            New = true;
            PlayerPrefsX.SetBool("sdfghocnueiw165cw" + SaveID + Dil, New);
        }
        else
        {
            SecilmisSuallar = PlayerPrefsX.GetIntArray(SaveID + Dil + "Sual Sirasi");
        }

       
    }

    void Update()
    {
        // Saving every frame means quitting at any moment keeps the latest state.
        PlayerPrefs.SetInt(Dil + "Suali Deyis", SualDeyiwme);
        PlayerPrefs.SetInt(Dil + "Heriftapmaq", Heriftapmaq);
        PlayerPrefs.SetInt(Dil + "Simsek", Simsek);
        PlayerPrefs.SetInt(Dil + "Level", Level);
        PlayerPrefs.SetFloat(Dil + "MiniLevel", miniLevel);
        PlayerPrefs.SetInt("Diamond" + Dil, _Diamond);
        PlayerPrefs.SetInt(SaveID + Dil + "SualNomresi", SualNomre);
        PlayerPrefsX.SetIntArray(SaveID + Dil + "Sual Sirasi", SecilmisSuallar);

        if(Brain > PlayerPrefs.GetFloat(SaveID + Dil + "Brain"))
        {
            PlayerPrefs.SetFloat(SaveID + Dil + "Brain", Brain);
        }
        

        Cavabi = Suallar.Cavablar[SecilmisSuallar[SualNomre]];

        if (DeletingAccount)
        {
            PlayerPrefs.DeleteAll();
            // Leaving for the menu ends the writes above, which would save the old values again.
            Exit();
            DeletingAccount = false;
        }

        Sual = Suallar.Suallar[SecilmisSuallar[SualNomre]];
        Keyboard.Cavab = Suallar.Cavablar[SecilmisSuallar[SualNomre]];

        // A check runs only when the typed length equals the answer length, e.g. a 4-letter answer
        // is judged on the fourth letter.
        if (!power && Cavab.Length == Suallar.Cavablar[SecilmisSuallar[SualNomre]].Length)
        {
            if (Cavab == Suallar.Cavablar[SecilmisSuallar[SualNomre]])
            {
                _anim.SetBool("New Ques", false);
                Win = true;
                power = true;
            }
            else
            {
                _anim.SetBool("Fail", false);
                FailQues = true;
                power = true;
            }
        }
        Diamond = _Diamond;

        // Published before the handlers below reset them, so Backstage holds a raised flag until
        // the next frame's copy.
        Backstage.Remove = Remove;
        Backstage.SualiDeyis = SualiDeyis;
        Backstage.NextSual =  NextSual;
        Backstage.FailQues = FailQues;
        Backstage.Win =  Win;
        Backstage.HelpDes = HelpDes;
        Backstage.Simsek = _Simsek;

        if (Remove)
        {
            Removed();
            print("Removed");
            Remove = false;
        }
        if (SualiDeyis)
        {
            SualiDeyish();
            print("Sual Deyishdi");
            SualiDeyis = false;
        }

        if (NextSual)
        {                    
            NextQues();
            print("Novbeti Sual");
            NextSual = false;
        }

        // Clamp keeps SualNomre a valid position after the increments above, e.g. 10 questions
        // gives a range of 0 to 9, before anything looks it up again.
        SualNomre = Mathf.Clamp(SualNomre,0,SecilmisSuallar.Length - 1);

        if (FailQues)
        {
            _anim.SetBool("Fail", true);
            Invoke("FailQuesvoid", 2f);
            power = true;
            Failed.Play();
            print("Yalnis Cavab");
            FailQues = false;
        }
        // On the last question, a win goes straight to the menu with no reward. Otherwise it adds
        // 2 diamonds, runs WinAnim at 1.8 s, and Winner raises NextSual at 2 s.
        if (Win)
        {
            if(SualNomre == SecilmisSuallar.Length -1)
            {
                NextLevel();
                Win = false;
            }
            else
            {
                Invoke("Winner", 2f);
                Invoke("WinAnim", 1.8f);
                _Diamond += 2;
                print("Duzgun Cavab");
                Complated.Play();
                Win = false;
            }
          
        }
        // YardimInt picks the next position in XAllTablo's reveal order, and one reveal helper is
        // spent.
        if (HelpDes)
        {            
            HelpDes = false;
            print("HelpDes");
            TabloSystem.YardimInt++;
            Heriftapmaq--;
        }

        if(miniLevel > 1f)
        {
            miniLevel = 0f;
            Level += 1;
        }

        SualUI.text = Sual;
    }

    private void LateUpdate()
    {
        
    }

    /// <summary>
    /// Builds a random permutation of 0..n-1 by redrawing until an unused index comes up. Used
    /// holds taken indices as "-3-7-", and the dashes stop 1 from matching inside 11. With n = 3
    /// the result could be [2,0,1].
    /// </summary>
    public void SualSiralamasi()
    {
        SecilmisSuallar = new int[Suallar.Suallar.Length];
        string Used = "-";
        for (int i = 0; i < Suallar.Suallar.Length; i++)
        {
            int index = Random.Range(0, Suallar.Suallar.Length);
            while (Used.Contains("-" + index.ToString() + "-"))
            {
                index = Random.Range(0, Suallar.Suallar.Length);
            }
            Used += index + "-";
            SecilmisSuallar[i] = index;
        }
    }
    public void Removed()
    {
        Cavab = string.Empty;

        _Simsek = false;
    }
    /// <summary>
    /// Skips to the next position without the miniLevel and Brain rewards that NextQues gives.
    /// </summary>
    public void SualiDeyish()
    {
        SualNomre += 1;

        Cavab = string.Empty;

        _Simsek = false;
    }
    /// <summary>
    /// Advances after a correct answer, adds progress and unlocks the answer check.
    /// </summary>
    public void NextQues()
    {
        Cavab = string.Empty;

        SualNomre += 1;
        miniLevel += 0.16f;
        Brain += 1;

        _Simsek = false;
        power = false;
    }
    public void FailQuesvoid()
    {
        Cavab = string.Empty;
        _anim.SetBool("Fail", false);

        power = false;
    }
    public void Winner()
    {
        NextSual = true;
      
        _Simsek = false;
    }
    /// <summary>
    /// Button entry: spends one change helper and raises the request that Update handles.
    /// </summary>
    public void _SualiDeyis()
    {
        SualDeyiwme -= 1;
        SualiDeyis = true;

        _Simsek = false;
    }
    public void Help()
    {
        HelpDes = true;
    }
    /// <summary>
    /// Clears the request flags except Remove.
    /// </summary>
    public void AllBoolFalse()
    {
        SualiDeyis = false;
        NextSual = false;
        FailQues = false;
        Win = false;
        HelpDes = false;
    }
    public void Tests()
    {
        print("Test");
    }
    /// <summary>
    /// Reloads the current scene; Start then restores state from PlayerPrefs.
    /// </summary>
    public void ReplayButton()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    public void WinAnim()
    {
        _anim.SetBool("New Ques",true);
        Invoke("WinAnimfalse", 2f);
    }
    public void WinAnimfalse()
    {
        _anim.SetBool("New Ques", false);
    }
    /// <summary>
    /// Spends a Simsek once per question; while _Simsek is true, more presses do nothing. Remove,
    /// change, next and Winner reset it.
    /// </summary>
    public void Simsesk()
    {
        if (!_Simsek)
        {
            Simsek -= 1;
            _Simsek = true;
        }
    }
    public void Exit()
    {
        SceneManager.LoadScene("Menu");
    }
    public void Loadingopen()
    {
        Loading.SetActive(false);
    }
    public void RemoveText()
    {
        Remove = true;
    }
    public void NextLevel()
    {
        SceneManager.LoadScene("Menu");
    }
    /// <summary>
    /// Adds to the static count, which the next Update saves.
    /// </summary>
    public void Buy(int diamond)
    {
        _Diamond += diamond;
    }
}
