namespace ErpWeb.Services.Models
{
    public partial class Config
    {
        /// <summary>Names of the columns of the Config rows, as the creator checks write them into SQL (CRUD.XSysMenuCategory-FacilityType.cs).</summary>
        public static class FieldName
        {
            public const string KeyName = "KeyName";
        }
    }
}
