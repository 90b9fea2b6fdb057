using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    public partial class TaxTransTaxNuban_Search
    {
        #region Definitions

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Display(Name = "TaxTransTaxTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxTransTaxTypeFK_1 { get; set; }
        #endif


        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxAuthorityFK")]
        public int? TaxAuthorityFK_1 { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Display(Name = "CbnCode")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CbnCode_1 { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Display(Name = "Nuban")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? Nuban_1 { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="EntryID_1",ErrorMessage ="End value must be greater than or equal to start value",OperatorName =GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [GenericCompare(CompareToPropertyName="TaxTransTaxTypeFK_1",ErrorMessage ="End value must be greater than or equal to start value",OperatorName =GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxTransTaxTypeFK")]
        public int? TaxTransTaxTypeFK_2 { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [GenericCompare(CompareToPropertyName="TaxAuthorityFK_1",ErrorMessage ="End value must be greater than or equal to start value",OperatorName =GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxAuthorityFK")]
        public int? TaxAuthorityFK_2 { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [GenericCompare(CompareToPropertyName="CbnCode_1",ErrorMessage ="End value must be greater than or equal to start value",OperatorName =GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CbnCode")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CbnCode_2 { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [GenericCompare(CompareToPropertyName="Nuban_1",ErrorMessage ="End value must be greater than or equal to start value",OperatorName =GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Nuban")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? Nuban_2 { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        #endif

        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        private string M = "TaxTransTaxNuban_Select"; public string SysDataSP { private get { return M; } set { M = value; } }
        #endif
        #endregion
        #if REPEAT // built in TaxTransTaxNuban_Search-TaxTransTaxType_Search.cs
        public string Search()
        {


            return "declare @x xml; SET @x = CAST(REPLACE(REPLACE('[{\"name\":\"@SysDataSP\",\"value\":\"" + SysDataSP + "\"},{\"name\":\"@UserEntryID\",\"value\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "") + "\"},{\"name\":\"@SessionID\",\"value\":\"" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "") + (EntryID_1 == null ? "" : ",{\"name\":\"EntryID_1\",\"value\":\"" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ",{\"name\":\"EntryID_2\",\"value\":\"" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (TaxTransTaxTypeFK_1 == null ? "" : ",{\"name\":\"TaxTransTaxTypeFK_1\",\"value\":\"" + ErpWeb.Services.MyCode.Utils.valNull(TaxTransTaxTypeFK_1.ToString(), true)) + (TaxTransTaxTypeFK_2 == null ? "" : ",{\"name\":\"TaxTransTaxTypeFK_2\",\"value\":\"" + ErpWeb.Services.MyCode.Utils.valNull(TaxTransTaxTypeFK_2.ToString(), true)) + (TaxAuthorityFK_1 == null ? "" : ",{\"name\":\"TaxAuthorityFK_1\",\"value\":\"" + ErpWeb.Services.MyCode.Utils.valNull(TaxAuthorityFK_1.ToString(), true)) + (TaxAuthorityFK_2 == null ? "" : ",{\"name\":\"TaxAuthorityFK_2\",\"value\":\"" + ErpWeb.Services.MyCode.Utils.valNull(TaxAuthorityFK_2.ToString(), true)) + (CbnCode_1 == null ? "" : ",{\"name\":\"CbnCode_1\",\"value\":\"" + ErpWeb.Services.MyCode.Utils.valNull(CbnCode_1.ToString(), true)) + (CbnCode_2 == null ? "" : ",{\"name\":\"CbnCode_2\",\"value\":\"" + ErpWeb.Services.MyCode.Utils.valNull(CbnCode_2.ToString(), true)) + (Nuban_1 == null ? "" : ",{\"name\":\"Nuban_1\",\"value\":\"" + ErpWeb.Services.MyCode.Utils.valNull(Nuban_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Nuban_2 == null ? "" : ",{\"name\":\"Nuban_2\",\"value\":\"" + ErpWeb.Services.MyCode.Utils.valNull(Nuban_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Notes_1 == null ? "" : ",{\"name\":\"Notes_1\",\"value\":\"" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1.ToString(), false));
        }
        #endif
    }
}
