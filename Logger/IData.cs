namespace Logger
{
    /// <summary>
    /// An object registered with GM.AddObject that is told when new data has been read.
    /// </summary>
    public interface IData
    {
        void DataRead();
    }
}
