namespace Logger
{
    /// <summary>
    /// One frame exchanged with the logger; GM's delegates carry it.
    /// </summary>
    public class cRamka
    {
    }
}
