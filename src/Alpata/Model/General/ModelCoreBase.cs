namespace Alpata.Model.General
{
    /// <summary>
    /// Root of every model: the long key that the references (KvkkId, SozlesmeId, ...) point at.
    /// </summary>
    public class ModelCoreBase
    {
        public long Id { get; set; }
    }
}
