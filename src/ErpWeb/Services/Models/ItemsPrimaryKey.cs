namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A model (Key) and the name of its primary-key column (ItemPrimaryKey).
    /// </summary>
    public class ItemsPrimaryKey
    {
        public ItemsPrimaryKey(string key, string itemPrimaryKey)
        {
            Key = key;
            ItemPrimaryKey = itemPrimaryKey;
        }

        public string Key { get; set; }
        public string ItemPrimaryKey { get; set; }
    }
}
