using System.Linq;
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbCourtFilingFee", Schema = "dbo")]
    public partial class CourtFilingFee
    {
        private CourtFiling mCourtFilingCourtFilingFK;

        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public Int32 EntryID {get; set;}

        [ForeignKey("CourtFilingCourtFilingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Court Filing")]
        [Required]
        public Int32 CourtFilingFK {get; set;}

        [DataType(DataType.Currency)]
        [Display(Name = "Amount Due")]
        [Required]
        public decimal AmountDue {get; set;}

        [Display(Name = "Due Date")]
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime DueDate {get; set;}

        [Display(Name = "Web GUID")]
        [MaxLength(50)]
        public string WebGUID {get; set;}

        [Display(Name = "Fully Paid?")]
        [Required]
        public bool IsFullyPaid {get; set;}

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public Int32? CreatedBy {get; set;}

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn {get; set;}

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public Int32? UpdatedBy {get; set;}

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn {get; set;}

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted {get; set;}

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion {get; set;}

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef {get; set;}

        /// <summary>
        /// Gets navigation property CourtFilingCourtFilingFK
        /// </summary>
        #if REPEAT // built in CourtFilingFee.cs
        [ForeignKey("CourtFilingFK")]
        [InverseProperty("CourtFilingFeeCourtFilingFKs")]
        public virtual CourtFiling CourtFilingCourtFilingFK {
            get
            {
                return mCourtFilingCourtFilingFK ?? (mCourtFilingCourtFilingFK = DTO.CourtFiling(" and EntryID = " + CourtFilingFK.ToString()).Result.FirstOrDefault());
            }
        }
        #endif

        /// <summary>
        /// Gets navigation property CourtFilingFeePaymentsCourtFilingFeeFKs
        /// </summary>
        public virtual async Task<ICollection<CourtFilingFeePayments>> CourtFilingFeePaymentsCourtFilingFeeFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "") { sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter); }
            return await DTO.CourtFilingFeePayments("SELECT * FROM tbCourtFilingFeePayments WHERE CourtFilingFeeFK = " + EntryID.ToString() + sqlFilter);
        }


        public static string SysDataSP { private get; set; } = "LegalCase_v5_1..spSysData 'CourtFilingFee'";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", " + Utils.valNull(search) + ", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", " + Utils.valNull(search) + ", -1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", " + Utils.valNull(search) + ", -2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ", " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.GetSessionValue(Sessions.SessionID) + ", " + Utils.valNull(search) + ", 2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
