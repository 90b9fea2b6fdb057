namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A named value for a SQL command (Name without or with its leading @).
    /// </summary>
    public class sysParam
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
