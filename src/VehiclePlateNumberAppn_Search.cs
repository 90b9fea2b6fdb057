using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Part of the Fancy Plate Number Vehicle Search.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehiclePlateNumberAppn_Search   
    {

        #if REPEAT // built in VehiclePlateNumberAppn.cs
        public VehiclePlateNumberAppn_Search()
        {          
        }
        #endif

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "VehicleFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleFK_1 { get; set; }

        [Display(Name = "ApplicantFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApplicantFK_1 { get; set; }

        [Display(Name = "FancyNumber")]
        [MaxLength(20)]
        public string FancyNumber_1 { get; set; }

        [Display(Name = "DateSubmitted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateSubmitted_1 { get; set; }

        [Display(Name = "DateCompleted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateCompleted_1 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "VehicleFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VehicleFK_2 { get; set; }

        [Display(Name = "ApplicantFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ApplicantFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ApplicantFK_2 { get; set; }

        [Display(Name = "FancyNumber")]
        [MaxLength(20)]
        public string FancyNumber_2 { get; set; }

        [Display(Name = "DateSubmitted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateSubmitted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateSubmitted_2 { get; set; }

        [Display(Name = "DateCompleted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateCompleted_2 { get; set; }

        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillDetailsFK_2 { get; set; }

        private string _SysDataSP = "VehiclePlateNumberAppn_Search_Page";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        private static string QuoteProcedureName(string name)
        {
            var builder = new SqlCommandBuilder();
            var parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                var part = parts[i].Trim();
                if (part.StartsWith("[") && part.EndsWith("]"))
                    part = builder.UnquoteIdentifier(part);
                parts[i] = builder.QuoteIdentifier(part);
            }
            return string.Join(".", parts);
        }

        private static string ToSqlLiteral(string value)
        {
            return "N'" + value.Replace("'", "''") + "'";
        }

        public string Search()
        {
            return
                "Exec " + QuoteProcedureName(SysDataSP)
                    + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                
                        + (EntryID_1 ==null?"":",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true))
                        + (EntryID_2 == null ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                        + (VehicleFK_1 ==null?"":",@VehicleFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(VehicleFK_1.ToString(),true))
                        + (VehicleFK_2 ==null?"":",@VehicleFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(VehicleFK_2.ToString(),true))
                        + (ApplicantFK_1 ==null?"":",@ApplicantFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ApplicantFK_1.ToString(),true))
                        + (ApplicantFK_2 ==null?"":",@ApplicantFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ApplicantFK_2.ToString(),true))
                        + (FancyNumber_1 ==null?"":",@FancyNumber_1=" + ToSqlLiteral(FancyNumber_1))
                        + (DateSubmitted_1 ==null?"":",@DateSubmitted_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateSubmitted_1)))
                        + (DateSubmitted_2 ==null?"":",@DateSubmitted_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateSubmitted_2)))
                        + (DateCompleted_1 ==null?"":",@DateCompleted_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_1)))
                        + (DateCompleted_2 ==null?"":",@DateCompleted_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_2)))
                        + (BillDetailsFK_1 ==null?"":",@BillDetailsFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(),true))
                        + (BillDetailsFK_2 ==null?"":",@BillDetailsFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(),true))
;
        }
    }
}
