using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model for database table tbNewsPaper
    /// </summary>
    [Table("tbNewsPaper", Schema = "dbo")]
    public partial class NewsPaper
    {
        private Corporate _corporatePublisher;

        [Key]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Required]
        [Display(Name = "News Paper Name")]
        [MaxLength(150)]
        public string NewsPaperName { get; set; }

        [Required]
        [Display(Name = "Publisher")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("CorporatePublisher")]
        public int Publisher { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        public string _ModelName { get { return "NewsPaper"; } }
        public string _TableName { get { return "tbNewsPaper"; } }
        public string _SelectSQL { get { return "NewsPaper_X"; } }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "{").Replace("&", "}").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", "}").Replace("=", ": ").Replace("|||", ",").Replace("~~~", "_");
        }

        #if REPEAT // built in NewsPaper.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") + (string.IsNullOrEmpty(NewsPaperName) ? "" : "NewsPaperName=" + NewsPaperName + "&") + (Publisher < 1 ? "" : withParents ? "CorporatePublisher=" + CorporatePublisher.ToStringUrlParameters(withParents) + "&" : "Publisher=" + Publisher.ToString() + "&") + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString()
                 + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + "IsRef=true";
        }
        #endif

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("IsRef=true", "").Replace("&", "");
        }

        public virtual async Task<ICollection<ProbateNotice>> ProbateNoticeNewsPaperFKs(string sqlFilter = "")
        {
            List<ProbateNotice> objs;
            objs = DTO.ProbateNotice_X("SELECT * FROM tbProbateNotice WHERE NewsPaperFK=" + this.EntryID.ToString() + sqlFilter);
            return objs;
        }

        [ForeignKey("Publisher")]
        [InverseProperty("NewsPaperPublishers")]
        public virtual Corporate CorporatePublisher
        {
            get
            {
                if (Publisher < 1) return null;
                return _corporatePublisher ?? (_corporatePublisher = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + this.Publisher.ToString()).FirstOrDefault());
            }
        }

        #if REPEAT // built in NewsPaper.cs
        public static string SysDataSP { private get; set; } = "NewsPaper_X";
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search_1 = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search_1 = " + Utils.valNull(search) + ", @First = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search_1 = " + Utils.valNull(search) + ", @Last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search_1 = " + Utils.valNull(search) + ", @Previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search_1 = " + Utils.valNull(search) + ", @Next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string Body { get; set; }
        public int ConfidentialClassificationFK { get; set; }
        public int? EmailAddressEmployeeTypeFK { get; set; }
        public int? EmployeeClassDivisionFK { get; set; }
        public int? EmployeeClassFK { get; set; }
        public int? EmployeeClassSubDivisionFK { get; set; }
        public int? EmployeeStatusFK { get; set; }
        public string Title { get; set; }
    }

}
