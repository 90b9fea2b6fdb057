using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Globalization;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbAllatiaBankAccount", Schema = "dbo")]
    public partial class AllatiaBankAccount
    {
		#region Source Compare

		/*
		 * Tables that may effect this class:
-- tbAllatiaBankAccount
		 */

		#endregion
		
		#region Model Props

		[Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "Id")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int Id { get; set; }

        [Display(Name = "Allatia Bank Report Id")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int AllatiaBankReportId { get; set; }

        [Display(Name = "Allatia Bank Report")]
        [ForeignKey("AllatiaBankReportAllatiaBankReportFK")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int AllatiaBankReportFK { get; set; }

        [Display(Name = "Account Name")]
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Required]
        public string AccountName { get; set; }

        [Display(Name = "Nuban")]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? Nuban { get; set; }

        [Display(Name = "Account Number")]
        [MaxLength(50)]
        public string AccountNumber { get; set; }

        [Display(Name = "Account Currency")]
        [MaxLength(3)]
        [Required]
        public string AccountCurrency { get; set; }

        [Display(Name = "Date Opened")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Required]
        public DateTime DateOpened { get; set; }

        [Display(Name = "Date Closed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateClosed { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public Boolean IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }



        public string _ModelName { get { return "AllatiaBankAccount"; } }

        public string _TableName { get { return "tbAllatiaBankAccount"; } }

        public string _SelectSQL { get { return "select * from tbAllatiaBankAccount"; } }

        #endregion

        #region Model Refs

        private AllatiaBankReport _allatiaBankReportAllatiaBankReportFK;

        [ForeignKey("AllatiaBankReportFK")]
        [InverseProperty("AllatiaBankAccountAllatiaBankReportFKs")]
        public virtual AllatiaBankReport AllatiaBankReportAllatiaBankReportFK
        {
            get
            {
                if (this.AllatiaBankReportFK >= 1)
                    return this._allatiaBankReportAllatiaBankReportFK ?? (this._allatiaBankReportAllatiaBankReportFK = DTO.AllatiaBankReport_X("SELECT * FROM tbAllatiaBankReport WHERE EntryID=" + this.AllatiaBankReportFK).FirstOrDefault());
                return null;
            }
        }

		#endregion

		#region Support for Field Lookup

        public static string SysDataSP { private get; set; } = "dbo.pAllatiaBankAccount";

        #if REPEAT // built in AllatiaBankAccount.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            => "EXEC " + SysDataSP
            + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", @Search=" + Utils.valNull(search)
            + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
            + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in AllatiaBankAccount.cs
        public static string RowFirst(Int32 id, string search = "")
            => "EXEC " + SysDataSP
            + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", @Search=" + Utils.valNull(search)
            + ", @FirstID=" + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in AllatiaBankAccount.cs
        public static string RowLast(Int32 id, string search = "")
            => "EXEC " + SysDataSP
            + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", @Search=" + Utils.valNull(search)
            + ", @LastID=" + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in AllatiaBankAccount.cs
        public static string RowPrevious(Int32 id, string search = "")
            => "EXEC " + SysDataSP
            + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", @Search=" + Utils.valNull(search)
            + ", @PreviousID=" + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in AllatiaBankAccount.cs
        public static string RowNext(Int32 id, string search = "")
            => "EXEC " + SysDataSP
            + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
            + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ", @Search=" + Utils.valNull(search)
            + ", @NextID=" + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #endregion

        #region Client Side Functions

		public async virtual Task<ICollection<AllatiaAccountCorporate>> AllatiaAccountCorporateAllatiaBankAccountFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.AllatiaAccountCorporate("SELECT * FROM tbAllatiaAccountCorporate WHERE AllatiaBankAccountFK=" + this.EntryID.ToString() + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " ORDER BY EntryID DESC"));
        }

		public async virtual Task<ICollection<AllatiaAccountSignatory>> AllatiaAccountSignatoryAllatiaBankAccountFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by")) sqlFilter = " AND " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);
            return await DTO.AllatiaAccountSignatory("SELECT * FROM tbAllatiaAccountSignatory WHERE AllatiaBankAccountFK=" + this.EntryID.ToString() + (sqlFilter.Trim().ToLower().StartsWith("order by") ? " " + sqlFilter : sqlFilter + " ORDER BY EntryID DESC"));
        }

        #endregion

		#region Serialisers

        public override string ToString()
         => this
             .ToStringUrlParameters()
             .Replace("undefined", "")
             .Replace("null", "")
             .Replace("&", "");

        public string ToStringJson(bool withParents = true)
            => this
             .ToStringUrlParameters(withParents)
             .Replace("undefined", "")
             .Replace("null", "")
             .Replace("&", "")
             .Replace("'", "%27")
             .Replace("\"", "%22")
           ;

        #if REPEAT // built in AllatiaBankAccount.cs
        public string ToStringUrlParameters(bool withParents = false)
            => (this.EntryID < 1 ? "" : "&EntryID=" + this.EntryID.ToString()) +
              (this.Id < 1 ? "" : "&Id=" + this.Id.ToString()) +
              (this.AllatiaBankReportId < 1 ? "" : "&AllatiaBankReportId=" + this.AllatiaBankReportId.ToString()) +
              (this.AllatiaBankReportFK < 1 ? "" : withParents ? "&ParentAllatiaBankReportAllatiaBankReportFK=" + this.AllatiaBankReportAllatiaBankReportFK.ToStringUrlParameters(withParents) + "&" : "&AllatiaBankReportFK=" + this.AllatiaBankReportFK.ToString()) +
              (string.IsNullOrEmpty(this.AccountName) ? "" : "&AccountName=" + this.AccountName) +
              (this.Nuban == null ? "" : "&Nuban=" + this.Nuban.ToString()) +
              (string.IsNullOrEmpty(this.AccountNumber) ? "" : "&AccountNumber=" + this.AccountNumber) +
              (string.IsNullOrEmpty(this.AccountCurrency) ? "" : "&AccountCurrency=" + this.AccountCurrency) +
              "&DateOpened=" + this.DateOpened.ToString() +
              (this.DateClosed == null ? "" : "&DateClosed=" + this.DateClosed.ToString()) +
              (this.CreatedBy == null ? "" : "&CreatedBy=" + this.CreatedBy.ToString()) +
              (this.CreatedOn == null ? "" : "&CreatedOn=" + this.CreatedOn.ToString()) +
              (this.UpdatedBy == null ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString()) +
              (this.UpdatedOn == null ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString()) +
              "&IsDeleted=" + this.IsDeleted.ToString() +
              "&SysRowVersion=" + this.SysRowVersion.ToString() +
              (string.IsNullOrEmpty(this.SysRef) ? "" : "&SysRef=" + this.SysRef) +
              ""
            ;
        #endif

        public string ToStringUrl()
         => this
         .ToStringUrlParameters()
         .Replace("&", "")
             .Replace("&", "");
             #endregion
	  
	}
	
}
