using System.Globalization;
using System.Net.Http;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;


namespace ErpWeb.Services.Models
{
                        public partial class CsvCacAffiliates_Search
        {
                        public CsvCacAffiliates_Search()
            {

            }    
            
                [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }


        [Display(Name = "CsvCacCompanyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CsvCacCompanyFK_1 { get; set; }


        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = @"{0:0.}", ApplyFormatInEditMode = true)]
        [Display(Name = "RcNo")]
        public decimal? RcNo_1 { get; set; }

        
        [Display(Name = "DirectorName")]
        [MaxLength(500)]
        public string DirectorName_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }


        [Display(Name = "CsvCacCompanyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="CsvCacCompanyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CsvCacCompanyFK_2 { get; set; }


        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = @"{0:0.}", ApplyFormatInEditMode = true)]
        [Display(Name = "RcNo")]
        [GenericCompare(CompareToPropertyName="RcNo_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? RcNo_2 { get; set; }

        
        [Display(Name = "DirectorName")]
        [MaxLength(500)]
        public string DirectorName_2 { get; set; }


        #if REPEAT // built in CsvCacAffiliates.cs
        public string SysDataSP { private get; set; } = "SP_Search_CsvCacAffiliates ";
        #endif
        public string Search()
        {
            return 
                "DECLARE @sysDataStr dbo.SysDataStr " +
                "insert into @sysDataStr exec " + this.SysDataSP + " " +
                    MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + "," +
                    MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")) +
                    (this.EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(this.EntryID_1.ToString(), true) ) +
                    (this.EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(this.EntryID_2.ToString(), true) ) +
                    (this.CsvCacCompanyFK_1 == null ? "" : ", @CsvCacCompanyFK_1=" + MyCode.Utils.valNull(this.CsvCacCompanyFK_1.ToString(), true) ) +
                    (this.CsvCacCompanyFK_2 == null ? "" : ", @CsvCacCompanyFK_2=" + MyCode.Utils.valNull(this.CsvCacCompanyFK_2.ToString(), true) ) +
                    (this.RcNo_1 == null ? "" : ", @RcNo_1=" + MyCode.Utils.valNull(this.RcNo_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) ) +
                    (this.RcNo_2 == null ? "" : ", @RcNo_2=" + MyCode.Utils.valNull(this.RcNo_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) ) +
                    (this.DirectorName_1 == null ? "" : ", @DirectorName_1=" + MyCode.Utils.valNull(this.DirectorName_1, false) );
        }
        } // End Search Class
}
