namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>The SQL test of a null value, put in place of "= null" in a condition (CRUD.WsHeritageAuthorizationToken.cs).</summary>
        public const string SqlIsNull = "IS NULL";
    }
}
