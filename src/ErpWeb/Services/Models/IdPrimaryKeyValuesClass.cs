using System.Collections.Generic;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The primary-key column of each model, registered by the models as they first need it.
    /// </summary>
    public static class IdPrimaryKeyValuesClass
    {
        public static List<ItemsPrimaryKey> IdPrimaryKeyValues { get; } = new List<ItemsPrimaryKey>();
    }
}
