namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System.ComponentModel.DataAnnotations;
    using System.Data.SqlClient;
    using System.Web;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Shop_Search
    {
        #if REPEAT // built in Shop_Search.cs
        public Shop_Search() { }
        #endif
        private string _SysDataSP = "spWebMobSysData_Shop";
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; } = null;
        [Display(Name = "ShopOwner")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ShopOwner_1 { get; set; } = null;
        [MaxLength(500)]
        [Display(Name = "ShopName")]
        public string ShopName_1 { get; set; } = null;
        [Display(Name = "Url")]
        [MaxLength(500)]
        public string Url_1 { get; set; } = null;
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_1 { get; set; } = null;
        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get; set; } = null;
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, 
            ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; } = null;
        [GenericCompare(CompareToPropertyName = "ShopOwner_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ShopOwner")]
        public int? ShopOwner_2 { get; set; } = null;
        [MaxLength(500)]
        [Display(Name = "ShopName")]
        public string ShopName_2 { get; set; } = null;
        [Display(Name = "Url")]
        [MaxLength(500)]
        public string Url_2 { get; set; } = null;
        [Display(Name = "Notes")]
        [MaxLength(800)]
        public string Notes_2 { get; set; } = null;
        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, 
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerFK_2 { get; set; } = null;

        public string Search()
        {
            return "SELECT " + SysDataSP + " ("
              + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + ",'"
              + Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID)
              + (!EntryID_1.HasValue ? "" : " AND EntryID = " + Utils.valNull(EntryID_1.ToString(), true))
              + (!EntryID_2.HasValue ? "" : " AND EntryID >= " + Utils.valNull(EntryID_2.ToString(), true))
              + (!ShopOwner_1.HasValue ? "" : " AND ShopOwner = " + Utils.valNull(ShopOwner_1.ToString(), true))
              + (!ShopOwner_2.HasValue ? "" : " AND ShopOwner >= " + Utils.valNull(ShopOwner_2.ToString(), true))
              + (ShopName_1 == null ? "" : " AND [ShopName] LIKE '%' + " + Utils.valNull(ShopName_1, false) + " + '%'")
              + (Url_1 == null ? "" : " AND [Url] LIKE '%' + " + Utils.valNull(Url_1, false) + " + '%'")
              + (Notes_1 == null ? "" : " AND [Notes] LIKE '%' + " + Utils.valNull(Notes_1, false) + " + '%'")
              + (!CustomerFK_1.HasValue ? "" : " AND CustomerFK = " + Utils.valNull(CustomerFK_1.ToString(), true))
              + (!CustomerFK_2.HasValue ? "" : " AND CustomerFK >= " + Utils.valNull(CustomerFK_2.ToString(), true));
        }
    }
}
