using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in Paypoint.cs
    [Table("tbPaypoint", Schema = "dbo")]
    #endif
    public partial class Paypoint
    {
        #if REPEAT // built in Paypoint.cs
        private System.Int32 _EntryID; private string _PaypointName; private string _Location; private string _Notes; private System.Int32? _CreatedBy; private System.DateTime? _CreatedOn; private System.Int32? _UpdatedBy; private System.DateTime? _UpdatedOn; private System.Boolean _IsDeleted; private System.Int64 _SysRowVersion;
        #endif
        public Paypoint() { }

        private static string _SysDataSP = "[spPaypointSelectAll]";
        #if REPEAT // built in Paypoint.cs
        public string _ModelName => "Paypoint";
        public string _TableName => "tbPaypoint";
        public string _SelectSQL => "spPaypointSelectAll";
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("=", ":").Replace("&", ",").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("=", ":").Replace("&", ",")
                .Replace("true", "\"\"").Replace("True", "\"\"").Replace(@"T00:00:00", "");
        }
        #if REPEAT // built in Paypoint.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&" +
                (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") +
                (string.IsNullOrEmpty(PaypointName) ? "" : "PaypointName=" + PaypointName + "&") +
                (string.IsNullOrEmpty(Location) ? "" : "Location=" + Location + "&") +
                (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
                (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&") +
                (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&") +
                (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&") +
                (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&") +
                "IsDeleted=" + IsDeleted + "&" +
                "SysRowVersion=" + SysRowVersion + "&"
                ;
        }
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("?", "").Replace("&", "");
        }
        // Child Collections
        public virtual async Task<ICollection<EmployeePaypoint>> EmployeePaypointPaypointFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
            {
                sqlFilter = " and " + sqlFilter;
            }
            List<EmployeePaypoint> _return = await DTO.EmployeePaypoint("SELECT * FROM tbEmployeePaypoint WHERE PaypointFK=" + EntryID + sqlFilter + "");
            return _return;
        }

        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public System.Int32 EntryID { get => _EntryID; set => _EntryID = value; }

        [MaxLength(150)]
        [Display(Name = "Paypoint Name")]
        [Required]
        public string PaypointName { get => _PaypointName; set => _PaypointName = value; }

        [MaxLength(150)]
        [Required]
        [Display(Name = "Location")]
        public string Location { get => _Location; set => _Location = value; }

        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes { get => _Notes; set => _Notes = value; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int32? CreatedBy { get => _CreatedBy; set => _CreatedBy = value; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        public System.DateTime? CreatedOn { get => _CreatedOn; set => _CreatedOn = value; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public System.Int32? UpdatedBy { get => _UpdatedBy; set => _UpdatedBy = value; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public System.DateTime? UpdatedOn { get => _UpdatedOn; set => _UpdatedOn = value; }

        [Required]
        [Display(Name = "Deleted?")]
        public System.Boolean IsDeleted { get => _IsDeleted; set => _IsDeleted = value; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public System.Int64 SysRowVersion { get => _SysRowVersion; set => _SysRowVersion = value; }

        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " +
                SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                @"" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", " +
                pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " +
                SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                @"" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", " +
                "1, " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " +
                SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                @"" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", " +
                "4, " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " +
                SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                @"" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", " +
                "2, " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " +
                SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " +
                @"" + ErpWeb.Services.MyCode.Utils.valNull(search) + @", " +
                "3, " + id.ToString(CultureInfo.InvariantCulture);
        }

    }
}
