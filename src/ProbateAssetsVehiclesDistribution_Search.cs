using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProbateAssetsVehiclesDistribution_Search
    {
        #region Key
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =  Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        #endregion

        #region Properties
        [GenericCompare(CompareToPropertyName = "AmountDue_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =  Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AmountDue")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AmountDue_2 { get; set; }
        [Display(Name = "AmountDue")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AmountDue_1 { get; set; }
        [GenericCompare(CompareToPropertyName = "ProbateAssetsVehiclesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =  Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ProbateAssetsVehiclesFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProbateAssetsVehiclesFK_2 { get; set; }
        [Display(Name = "ProbateAssetsVehiclesFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProbateAssetsVehiclesFK_1 { get; set; }
        [GenericCompare(CompareToPropertyName = "ProbateRelativesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =  Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ProbateRelativesFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProbateRelativesFK_2 { get; set; }
        [Display(Name = "ProbateRelativesFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProbateRelativesFK_1 { get; set; }
        #endregion
        string _SysDataSP = "ErpWeb_Services_PackageConnection_" + "Erp.BO.ProbateAssetsVehiclesDistrSvc";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private static string EscapeIdentifier(string value)
        {
            return value == null ? null : value.Replace("]", "]]");
        }

        #if REPEAT // built in ProbateAssetsVehicles_Search.cs
        public string Search()
        {
            return "EXEC [" + EscapeIdentifier(SysDataSP) + "]" + " " + "@EmpID = " +"'"+  EscapeLiteral(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")) +"'"+ " " + ", @SessionID = " + "'" + EscapeLiteral(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + "'" + " " + (EntryID_1.HasValue ? ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + (ProbateAssetsVehiclesFK_1.HasValue ? ", @ProbateAssetsVehiclesFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ProbateAssetsVehiclesFK_1.ToString(), true) : "") + (ProbateAssetsVehiclesFK_2.HasValue ? ", @ProbateAssetsVehiclesFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ProbateAssetsVehiclesFK_2.ToString(), true) : "") + (ProbateRelativesFK_1.HasValue ? ", @ProbateRelativesFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ProbateRelativesFK_1.ToString(), true) : "") + (ProbateRelativesFK_2.HasValue ? ", @ProbateRelativesFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ProbateRelativesFK_2.ToString(), true) : "") + (AmountDue_1.HasValue ? ", @AmountDue_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (AmountDue_2.HasValue ? ", @AmountDue_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "");
        }
        #endif
    }
}
