/// <summary>
/// One-frame flags that MainScript copies here each frame, so the keys, the keyboard and the answer
/// boxes see each event in the frame it happens.
/// </summary>
public static class Backstage
{
    public static bool Remove;
    public static bool SualiDeyis;
    public static bool NextSual;
    public static bool FailQues;
    public static bool Win;
    public static bool HelpDes;
    public static bool Simsek;
}
