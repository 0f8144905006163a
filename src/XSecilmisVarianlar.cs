/*
 * Activates the XSuallar object whose name equals the saved "Save ID", so MainScript finds that
 * set. The check runs in both Awake and Start.
 */
using UnityEngine;

public class XSecilmisVarianlar : MonoBehaviour
{
    public string SaveID;
    public XSuallar[] Suallar;
    void Awake()
    {
        SaveID = PlayerPrefs.GetString("Save ID");
        // Non-matching sets are left as they are; nothing is deactivated here.
        for(int i = 0; i < Suallar.Length; i++)
        {
            if (Suallar[i].gameObject.name == SaveID)
            {
                Suallar[i].gameObject.SetActive(true);
            }
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        SaveID = PlayerPrefs.GetString("Save ID");
        for (int i = 0; i < Suallar.Length; i++)
        {
            if (Suallar[i].gameObject.name == SaveID)
            {
                Suallar[i].gameObject.SetActive(true);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
