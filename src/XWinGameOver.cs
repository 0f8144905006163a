/// <summary>
/// Static class with one method, Removes, whose body is empty, so calling it has no effect.
/// </summary>
public static class XWinGameOver
{
    public static void Removes()
    {

    }
}
