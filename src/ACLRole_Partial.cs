using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models 
{
    #if REPEAT // built in ACLRole.cs
    [Table("tbACLRole", Schema = "dbo")]
    #endif
    public partial class ACLRole
    {
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [MaxLength(100)]
        [Display(Name = "Role Name")]
        [Required]
        public string RoleName { get; set; }

        [Display(Name = "Sec Level")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> SecLevel { get; set; }

        [Required]
        [Display(Name = "Denied?")]
        public bool IsDenied { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        #if REPEAT // built in ACLRole.cs
        public string _ModelName
        {
            get { return "ACLRole"; }
        }
        #endif

        #if REPEAT // built in ACLRole.cs
        public string _TableName
        {
            get { return "tbACLRole"; }
        }
        #endif

        public string _SelectSQL
        {
            get
            {
                return @"SELECT [tbACLRole].[EntryID], [tbACLRole].[RoleName], [tbACLRole].[SecLevel], [tbACLRole].[IsDenied], [tbACLRole].[CreatedBy], [tbACLRole].[CreatedOn], [tbACLRole].[UpdatedBy], [tbACLRole].[UpdatedOn], [tbACLRole].[IsDeleted], [tbACLRole].[SysRowVersion] FROM [dbo].[tbACLRole]";
            }
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "%7B").Replace("}", "%7D").Replace("\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "%7B").Replace("}", "%7D").Replace("'", "''").Replace("[", "[[]").Replace("(", "(]");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"&EntryID=" + (EntryID < 1 ? "null" : "" + EntryID.ToString() + "") +
                    @"&RoleName=" + (String.IsNullOrEmpty(RoleName) ? "null" : "" + RoleName + "") +
                    @"&SecLevel=" + (SecLevel != null ? "" + SecLevel.ToString() + "" : "null") +
                    @"&IsDenied=" + IsDenied.ToString() +
                    @"&CreatedBy=" + (CreatedBy == null ? "null" : "" + CreatedBy.ToString() + "") +
                    @"&CreatedOn=" + (CreatedOn == null ? "null" : "" + CreatedOn.ToString() + "") +
                    @"&UpdatedBy=" + (UpdatedBy == null ? "null" : "" + UpdatedBy.ToString() + "") +
                    @"&UpdatedOn=" + (UpdatedOn == null ? "null" : "" + UpdatedOn.ToString() + "") +
                    @"&IsDeleted=" + IsDeleted.ToString() +
                    @"&SysRowVersion=" + SysRowVersion.ToString() +
                    "";
        }

        #if REPEAT // built in ACLRole.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("\"", "");
        }
        #endif

        #if REPEAT // built in ACLRole.cs
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<MenuAssign>> MenuAssignACLRoleFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = " AND " + sqlFilter;
            return await DTO.MenuAssign(@" WHERE tbMenuAssign.RoleFK = " + EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in ACLRole.cs
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ObjectRole>> ObjectRoleACLRoleFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = " AND " + sqlFilter;
            return await DTO.ObjectRole(@" WHERE tbObjectRole.RoleFK = " + EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in ACLRole.cs
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<UserRole>> UserRoleACLRoleFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and"))
                sqlFilter = " AND " + sqlFilter;
            return await DTO.UserRole(@" WHERE tbUserRole.RoleFK = " + EntryID + sqlFilter);
        }
        #endif

        #if REPEAT // built in ACLRole.cs
        public static string SysDataSP { private get; set; } = "SysDataACLRoleSP";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC [" + SysDataSP + @"] @xoper = 'all', @xuser = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @sess = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @search = " +
                Utils.valNull(search) + @", @pageno = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @",  @pagesize= " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in ACLRole.cs
        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC [" + SysDataSP + @"] @xoper = 'first', @xuser = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @sess = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @search = " +
                 Utils.valNull(search) + @", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in ACLRole.cs
        public static string RowLast(int id, string search = "")
        {
            return @"EXEC [" + SysDataSP + @"] @xoper = 'last', @xuser = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @sess = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @search = " +
                 Utils.valNull(search) + @", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in ACLRole.cs
        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC [" + SysDataSP + @"] @xoper = 'prev', @xuser = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @sess = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @search = " +
                 Utils.valNull(search) + @", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in ACLRole.cs
        public static string RowNext(int id, string search = "")
        {
            return @"EXEC [" + SysDataSP + @"] @xoper = 'next', @xuser = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @sess = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @search = " +
                 Utils.valNull(search) + @", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in ACLRole.cs
        public static string ALLWithIsDeleted(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC [SysDataACLRoleIsDeletedSP] @xoper = 'all', @xuser = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @sess = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", @search = " +
                Utils.valNull(search) + @", @pageno = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @",  @pagesize= " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

    }



    public partial class ACLRole_Search
    {
        #if REPEAT // built in ACLRole_Search.cs
        public string SysDataSP { private get; set; } = "SysDataACLRoleSP";
        #endif
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        [MaxLength(100)]
        [Display(Name = "RoleName")]
        public string RoleName_1 { get; set; }

        [Display(Name = "SecLevel")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> SecLevel_1 { get; set; }

        [Display(Name = "IsDenied")]
        public Nullable<bool> IsDenied_1 { get; set; }

        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "RoleName")]
        [MaxLength(100)]
        public string RoleName_2 { get; set; }

        [Display(Name = "SecLevel")]
        [GenericCompare(CompareToPropertyName = "SecLevel_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> SecLevel_2 { get; set; }

        [Display(Name = "IsDenied")]
        public Nullable<bool> IsDenied_2 { get; set; }

        public string Search()
        {
            return @"EXEC [" + this.SysDataSP + @"] @xoper = 'SEARCH', @xuser = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @sess = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 != null ? @", @EntryID = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2 != null ? @", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
                (RoleName_1 != null ? @", @RoleName = " + ErpWeb.Services.MyCode.Utils.valNull(RoleName_1, false) : "") +
                (SecLevel_1 != null ? @", @SecLevel = " + ErpWeb.Services.MyCode.Utils.valNull(SecLevel_1.ToString(), true) : "") +
                (SecLevel_2 != null ? @", @SecLevel_2 = " + ErpWeb.Services.MyCode.Utils.valNull(SecLevel_2.ToString(), true) : "") +
                (IsDenied_1 != null ? @", @IsDenied = " + ErpWeb.Services.MyCode.Utils.valNull(IsDenied_1.ToString(), true) : "") +
                "";
        }
    }

}
