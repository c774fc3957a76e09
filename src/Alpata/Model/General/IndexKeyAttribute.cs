namespace Alpata.Model.General
{
    /// <summary>
    /// Puts a property into the index IndexName at position Order; KvkkDbContext builds the index.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class IndexKeyAttribute : Attribute
    {
        public string IndexName { get; set; }
        public int Order { get; set; }
        public bool IsletmeKontrol { get; set; }
        public bool IsUnique { get; set; }
    }
}
