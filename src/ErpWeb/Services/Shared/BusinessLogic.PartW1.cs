namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>The SQL test of a null value, put in place of "= null" in a condition (CRUD.925.cs).</summary>
        public const string SqlIsNull = "IS NULL";
    }
}
