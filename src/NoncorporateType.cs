// Ignore Spelling: Tbl Depts Erp srp sbc dbo

namespace ErpWeb.Services.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Threading.Tasks;
    using System.Web.Mvc;
    using System.Collections.Generic;
    using System.Linq;
    using ErpWeb.Services.MyCode;
    using System;
    using static Common;


    #if REPEAT // built in NoncorporateType.Navigation.cs
    [Table("tbNoncorporateType", Schema = "dbo")]
    #endif
    public partial class NoncorporateType
    {



        private int _EntryID; [Display(Name = "Id")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] [DatabaseGenerated(DatabaseGeneratedOption.Identity)] [Key] public int EntryID        { get { return _EntryID; } set { _EntryID = value; } }
        private string _NoncorporateTypeName; [Display(Name = "Noncorporate Type Name")]                                     [MaxLength(150)] [Required] public string NoncorporateTypeName        { get { return _NoncorporateTypeName; } set { _NoncorporateTypeName = value; } }
        private int? _ParentFK; [ForeignKey("NoncorporateTypeParentFK")] [Display(Name = "Parent")]                    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] public int? ParentFK        { get { return _ParentFK; } set { _ParentFK = value; } }
        private int? _AcctOfficer; [Display(Name = "Acct Officer")]                                                     [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] public int? AcctOfficer        { get { return _AcctOfficer; } set { _AcctOfficer = value; } }
        private int? _CreatedBy; [Display(Name = "Created By")]                                                         [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] public int? CreatedBy        { get { return _CreatedBy; } set { _CreatedBy = value; } }
        private DateTime? _CreatedOn; [Display(Name = "Created On")] [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")] [DataType(DataType.Date)] public DateTime? CreatedOn        { get { return _CreatedOn; } set { _CreatedOn = value; } }
        private int? _UpdatedBy; [Display(Name = "Updated By")]                                                         [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] public int? UpdatedBy        { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        private DateTime? _UpdatedOn; [Display(Name = "Updated On")] [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")] [DataType(DataType.Date)] public DateTime? UpdatedOn        { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        private bool _IsDeleted; [Display(Name = "Deleted?")] [Required]                                                public bool IsDeleted        { get { return _IsDeleted; } set { _IsDeleted = value; } }
        private Int64 _SysRowVersion; [HiddenInput] [Display(Name = "Sys Row Version")]                                 public Int64 SysRowVersion        { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        private string _SysRef; [Display(Name = "Sys Ref")]                                                             [MaxLength(150)] public string SysRef        { get { return _SysRef; } set { _SysRef = value; } }


        public string _ModelName { get { return "NoncorporateType"; } }
        public string _TableName { get { return "tbNoncorporateType"; } }
        public string _SelectSQL { get { return "select * from dbo.viwNoncorporateType"; } }

        #if REPEAT // built in NoncorporateType.Navigation.cs
        private Models.NoncorporateType _NoncorporateTypeParentFK; [InverseProperty("NoncorporateTypeParentFKs")] [ForeignKey("ParentFK")]     public virtual Models.NoncorporateType NoncorporateTypeParentFK   { get { return _ParentFK     == null ? null : _NoncorporateTypeParentFK  = _NoncorporateTypeParentFK  ?? DTO.NoncorporateType_X( "  " + _SelectSQL + " where EntryID = " + _ParentFK.ToString()).FirstOrDefault() ; } }
        private Models.Employee _EmployeeAcctOfficer; [InverseProperty("NoncorporateTypeAcctOfficers")] [ForeignKey("AcctOfficer")]           public virtual Models.Employee EmployeeAcctOfficer                { get { return _AcctOfficer   == null ? null : _EmployeeAcctOfficer       = _EmployeeAcctOfficer       ?? DTO.Employee_X("  " + Employee._SelectSQL + " where EntryID = " + _AcctOfficer.ToString()).FirstOrDefault(); } }
        #endif


        private static string _SysDataSP = "dbo.sysCreateData_tbNoncorporateType";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return " exec " + SysDataSP
                + " @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ", @pSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                + ", @pSearch = " + Utils.valNull(search)
                + ", @pPageNo = " + pageNo.ToString()
                + ", @pPageSize = " + pageSize.ToString()
               ;
        }
        public static string RowFirst(int id, string search = "")
        {
            return " exec " + SysDataSP
                + " @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ", @pSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                + ", @pSearch = " + Utils.valNull(search)
                + ", @pRowFirst = " + id.ToString();
        }
        public static string RowLast(int id, string search = "")
        {
            return " exec " + SysDataSP
                + " @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ", @pSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                + ", @pSearch = " + Utils.valNull(search)
                + ", @pRowLast = " + id.ToString();
        }
        public static string RowPrevious(int id, string search = "")
        {
            return " exec " + SysDataSP
                + " @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ", @pSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                + ", @pSearch = " + Utils.valNull(search)
                + ", @pRowPrevious = " + id.ToString();
        }
        public static string RowNext(int id, string search = "")
        {
            return " exec " + SysDataSP
                + " @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ", @pSessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "'"
                + ", @pSearch = " + Utils.valNull(search)
                + ", @pRowNext = " + id.ToString();
        }



        public override string ToString()
        {
            return ToStringUrlParameters(withParents: false)
                .Replace("?", "")
                .Replace("&", "|")
                .Replace("=", "\\\"")
                ;
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents: withParents)
                .Replace("?", "")
                .Replace("&", "|")
                .Replace("=", "\\\"")
                .Replace("|", "\",\"")
                .Replace("\r\n", " ")
                ;
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                + (string.IsNullOrEmpty(NoncorporateTypeName) ? "" : "NoncorporateTypeName=" + NoncorporateTypeName + "&")
                + (ParentFK == null ? "" : withParents ? "NoncorporateTypeParentFK=" + NoncorporateTypeParentFK.ToStringUrlParameters(withParents) + "&" : "ParentFK=" + ParentFK.ToString() + "&")
                + (AcctOfficer == null ? "" : withParents ? "EmployeeAcctOfficer=" + EmployeeAcctOfficer.ToStringUrlParameters(withParents) + "&" : "AcctOfficer=" + AcctOfficer.ToString() + "&")
                + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString()
                   + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                ;
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }



        [System.Diagnostics.DebuggerStepThrough]
        public virtual async Task<ICollection<Models.NoncorporateTag>> NoncorporateTagNoncorporateTypeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            string sql = "select * from dbo.viwNoncorporateTag where NoncorporateTypeFK = " + this.EntryID.ToString();
            if (!string.IsNullOrEmpty(sqlFilter))
                if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by ") && !sqlFilter.Trim().ToLower().StartsWith("where "))
                    sqlFilter = " and " + sqlFilter;
                else if (sqlFilter.Trim().ToLower().StartsWith("where "))
                    sqlFilter = " and " + sqlFilter.Trim().Substring(6);

            return await DTO.NoncorporateTag(sql + sqlFilter + ";");
        }

        [System.Diagnostics.DebuggerStepThrough]
        public virtual async Task<ICollection<Models.NoncorporateType>> NoncorporateTypeParentFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            string sql = "select * from dbo.viwNoncorporateType where ParentFK = " + this.EntryID.ToString();
            if (!string.IsNullOrEmpty(sqlFilter))
                if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order by ") && !sqlFilter.Trim().ToLower().StartsWith("where "))
                    sqlFilter = " and " + sqlFilter;
                else if (sqlFilter.Trim().ToLower().StartsWith("where "))
                    sqlFilter = " and " + sqlFilter.Trim().Substring(6);

            return await DTO.NoncorporateType(sql + sqlFilter + ";");
        }
    }


}
