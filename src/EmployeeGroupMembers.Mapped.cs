using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbEmployeeGroupMembers", Schema = "dbo")]
    public partial class EmployeeGroupMembers
    {
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID { get; set; }

        [ForeignKey("EmployeeEmployeeFK")][Display(Name = "Employee")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][Required]
        public int EmployeeFK { get; set; }

        [Display(Name = "Employee Group")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][Required]
        public int EmployeeGroupFK { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")][DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")][DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")][Required]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")][MaxLength(150)]
        public string SysRef { get; set; }

        #if REPEAT // built in EmployeeGroupMembers.cs
        public string _ModelName { get { return @"EmployeeGroupMembers"; } }
        public string _TableName { get { return @"tbEmployeeGroupMembers"; } }
        public string _SelectSQL { get { return @"SELECT * FROM tbEmployeeGroupMembers"; } }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace(@"{", "{{").Replace(@"?&", "?").Replace(@"&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(@"{", "{{").Replace(@"?&", "?").Replace(@"&", @""",""").Replace(@"\&", "").Replace(@"?""", @"{""");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"?"
                + "&entryID="
                    + (EntryID >= 1 ? EntryID.ToString() + @"&" : @"")
                + (EmployeeFK < 1 ? "" : withParents ? "&employeeEmployeeFK=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + @"&" : "&employeeEmployeeFK=" + EmployeeFK.ToString() + @"&")
                + (EmployeeGroupFK < 1 ? "" : withParents ? "&employeeGroupEmployeeGroupFK=" + EmployeeGroupEmployeeGroupFK.ToStringUrlParameters(withParents) + @"&" : "&employeeGroupEmployeeGroupFK=" + EmployeeGroupFK.ToString() + @"&")
                + "&createdBy="
                    + (CreatedBy == null ? @"&" : CreatedBy.ToString() + @"&")
                + "&createdOn="
                    + (CreatedOn == null ? @"&" : CreatedOn.ToString() + @"&")
                + "&updatedBy="
                    + (UpdatedBy == null ? @"&" : UpdatedBy.ToString() + @"&")
                + "&updatedOn="
                    + (UpdatedOn == null ? @"&" : UpdatedOn.ToString() + @"&")
                + "&isDeleted="
                    + IsDeleted.ToString() + @"&"
                + "&sysRowVersion="
                    + SysRowVersion.ToString() + @"&"
                + "&sysRef="
                    + (string.IsNullOrEmpty(SysRef) ? @"" : SysRef + @"&")
                + "&";
        }

        #if REPEAT // built in EmployeeGroupMembers.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(@"?", "").Replace(@"&", "").Replace(@"&", "");
        }
        #endif

        static string _SysDataSP = @"dbo.spGetEmployeeGroupMembersDynamic";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in EmployeeGroupMembers.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in EmployeeGroupMembers.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 0, 1, " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in EmployeeGroupMembers.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 0, -1, " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        
        #if REPEAT // built in EmployeeGroupMembers.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 0, -2, " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in EmployeeGroupMembers.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", 0, 2, " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }
}
