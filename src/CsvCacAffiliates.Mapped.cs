using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbCsvCacAffiliates", Schema = "dbo")]
    public partial class CsvCacAffiliates
    {
        public CsvCacAffiliates()
        {
        }

        static string sysDataSP = "Sys.spSys_FormList_CsvCacAffiliates";
        public static string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }

        public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
        {
            return "EXECUTE " + SysDataSP
                 + " @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + ",@SearchText=" + Utils.valNull(search)
                 + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                 + ",@PageSize=" +pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP
                 + " @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + ",@SearchText=" + Utils.valNull(search)        
                 + ",@RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP
                 + " @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + ",@SearchText=" + Utils.valNull(search)
                 + ",@RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id,  string search = "")
        {
            return "EXECUTE " + SysDataSP
                 + " @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + ",@SearchText=" + Utils.valNull(search)
                 + ",@RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXECUTE " + SysDataSP
                 + " @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + ",@SearchText=" + Utils.valNull(search)
                 + ",@RowNext=" + id.ToString(CultureInfo.InvariantCulture);

        }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }


        [Display(Name = "Csv Cac Company")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("CsvCacCompanyCsvCacCompanyFK")]
        public int? CsvCacCompanyFK { get; set; }


        [Display(Name = "Rc No")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [Required()]
        public decimal RcNo { get; set; }


        [Display(Name = "Director Name")]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        [Required()]
        public string DirectorName { get; set; }


        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }


        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }


        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }


        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }


        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }


        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }


        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        public string _ModelName { get { return "CsvCacAffiliates"; } }
        public string _TableName { get { return "tbCsvCacAffiliates"; } }
        public string _SelectSQL { get { return "SELECT * FROM CsvCacAffiliates_V"; } }


        #if REPEAT // built in CsvCacAffiliates.cs
        public override string ToString()
        {
           return ToStringUrlParameters().Replace("?", "").Replace("&", ",") .Replace("'", "");

        }
        #endif

        #if REPEAT // built in CsvCacAffiliates.cs
        public string ToStringJson(bool withParents = true)
        {

            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",").Replace("=", ":").Replace("CsvCacAffiliates_FK:{", "{").Replace("''", "null");
        }
        #endif
        public string ToStringUrlParameters(bool withParents=false)
        {
            return ""+("?")
             + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")
              + (!CsvCacCompanyFK.HasValue ? "" : (withParents? "&CsvCacCompany_FK={" + CsvCacCompanyCsvCacCompanyFK.ToStringUrlParameters(withParents)+"}" : "&CsvCacCompanyFK=" + CsvCacCompanyFK.ToString() + ""))
              + (RcNo < 1 ? "" : "&RcNo=" + RcNo.ToString() + "")
              + (string.IsNullOrEmpty(DirectorName) ? "" : "&DirectorName=" + DirectorName + "")
              + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
              + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
              + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
              + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
              + (!IsDeleted ? "" : "&IsDeleted=" + IsDeleted.ToString() + "")
              + (SysRowVersion == 0 ? "" : "&SysRowVersion=" + SysRowVersion.ToString() + "")
              + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")
              + "";
}
        #if REPEAT // built in CsvCacAffiliates.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("?", "").Replace("&", "");
        }
        #endif



        #if REPEAT // built in CsvCacAffiliates.cs
        [ForeignKey("CsvCacCompanyFK")]
        [InverseProperty("CsvCacAffiliatesCsvCacCompanyFKs")]
        public virtual CsvCacCompany CsvCacCompanyCsvCacCompanyFK { 
	        get { 
		        return !CsvCacCompanyFK.HasValue ? null : _CsvCacCompanyCsvCacCompanyFK ?? (_CsvCacCompanyCsvCacCompanyFK = DTO.CsvCacCompany_X("SELECT * FROM tbCsvCacCompany WHERE EntryID = "+ CsvCacCompanyFK.ToString()).FirstOrDefault()); 
	        }
        }
        #endif
        private CsvCacCompany _CsvCacCompanyCsvCacCompanyFK;
    }
}
