using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbBillProcess", Schema = "dbo")]
    public partial class BillProcess
    {
        private BillGroup _billGroupBillGroupFK;

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        [Required]
        [MaxLength(50)]
        [Display(Name = "Bill Process Name")]
        public string BillProcessName { get; set; }
        
        [Required]
        [Display(Name = "Bill Group")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("BillGroupBillGroupFK")]
        public int BillGroupFK { get; set; }
        
        [Required]
        [Display(Name = "Bill Year")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public short BillYear { get; set; }
        
        [Required]
        [Display(Name = "Bill Month")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public byte BillMonth { get; set; }
        
        [Required]
        [Display(Name = "Closed?")]
        public bool IsClosed { get; set; }
        
        [DataType(DataType.Date)]
        [Display(Name = "Closed Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ClosedDate { get; set; }
        
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        
        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        #if REPEAT // built in BillProcess.cs
        public string _ModelName { get { return "BillProcesses"; } }
        public string _TableName { get { return "tbBillProcess"; } }
        public string _SelectSQL { get { return "select tbBillProcess.* from tbBillProcess "; } }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "&&").Replace("=", "@eq0").Replace("'", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("&", "&&")
                .Replace("=", "@eq0")
                .Replace("+", "@__sp")
                .Replace("%", "@__pc")
                .Replace("'", "@__quot");
        }

        public static string SysDataSP { private get; set; } = "SysDataCRUD";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP +
                            " @UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "-1") +
                            ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) +
                            ", @ModelName = 'BillProcesses'" +
                            ", @Filter = " + valNull(search) +
                            ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                            ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP +
                            " @UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "-1") +
                            ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) +
                            ", @ModelName = 'BillProcesses'" +
                            ", @Filter = " + valNull(search) +
                            ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP +
                            " @UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "-1") +
                            ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) +
                            ", @ModelName = 'BillProcesses'" +
                            ", @Filter = " + valNull(search) +
                            ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP +
                            " @UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "-1") +
                            ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) +
                            ", @ModelName = 'BillProcesses'" +
                            ", @Filter = " + valNull(search) +
                            ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP +
                            " @UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "-1") +
                            ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "-1")) +
                            ", @ModelName = 'BillProcesses'" +
                            ", @Filter = " + valNull(search) +
                            ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }

        #if REPEAT // built in BillProcess.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                "EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&" +
                "BillProcessName=" + (!string.IsNullOrEmpty(BillProcessName) ? BillProcessName : "") + "&" +
                (BillGroupFK < 1 ? "" : (withParents ? "BillGroupBillGroupFK=" + this.BillGroupBillGroupFK.ToStringUrlParameters(withParents) + "&" : "BillGroupFK=" + BillGroupFK.ToString() + "&")) +
                "BillYear=" + (BillYear < 1 ? "" : BillYear.ToString()) + "&" +
                "BillMonth=" + (BillMonth < 1 ? "" : BillMonth.ToString()) + "&" +
                "IsClosed=" + (IsClosed.ToString() + "&") +
                "ClosedDate=" + (!ClosedDate.HasValue ? "" : ClosedDate.ToString()) + "&" +
                "CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&" +
                "CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&" +
                "UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&" +
                "UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&" +
                "IsDeleted=" + (IsDeleted.ToString() + "&") +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                "SysRef=" + (!string.IsNullOrEmpty(SysRef) ? SysRef + "&" : "") +
            "";
        }
        #endif

        public string ToStringUrl()               
        {
            return ToStringUrlParameters().Replace("&", "").Replace("'", "");
        }

        public virtual async Task<ICollection<BillProcessDetails>> BillProcessDetailsBillProcessFKs(string sqlFilter = "")
        {
            return await DTO.BillProcessDetails("SELECT * FROM tbBillProcessDetails WHERE BillProcessFK = " + this.EntryID.ToString() + "\n" + sqlFilter);
        }

        #if REPEAT // built in BillProcess.cs
        [InverseProperty("BillProcessBillGroupFKs")]
        [ForeignKey("BillGroupFK")]
        public virtual BillGroup BillGroupBillGroupFK { get { return BillGroupFK < 1 ? null : (_billGroupBillGroupFK ?? (_billGroupBillGroupFK = BillGroup_X("where EntryID = " + BillGroupFK.ToString()).FirstOrDefault())); } }
        #endif


    }
}
