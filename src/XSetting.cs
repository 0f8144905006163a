/*
 * Settings screen. It shows the app version, saves the toggles' default states on first run and
 * restores them afterwards. Both toggles are written every frame so the sound script sees changes
 * at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class XSetting : MonoBehaviour
{
    public Toggle Ses;
    public Toggle Reklam;
    public Text Version;
    bool News;
    // Start is called before the first frame update
    void Start()
    {
        Version.text = "v" + Application.version;

        // This flag marks that the defaults were already stored.
        News = PlayerPrefsX.GetBool("dfghjk4564");

        if (!News)
        {
            PlayerPrefsX.SetBool("Sound", Ses.isOn);
            PlayerPrefsX.SetBool("Reklam", Reklam.isOn);
            News = true;
            PlayerPrefsX.SetBool("dfghjk4564",News);
        }
        else
        {

            Ses.isOn = PlayerPrefsX.GetBool("Sound");
            Reklam.isOn = PlayerPrefsX.GetBool("Reklam");
        }
    }

    // Update is called once per frame
    void Update()
    {
        PlayerPrefsX.SetBool("Sound",Ses.isOn);
        PlayerPrefsX.SetBool("Reklam",Reklam.isOn);
    }
}
