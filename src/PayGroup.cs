using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
[Table("tbPayGroup", Schema = "dbo")]
public partial class PayGroup
{
    public string _ModelName => "PayGroup";
    public string _TableName => "tbPayGroup";
    public string _SelectSQL => @"SELECT EntryID,ParentFK,qrySys.fnEncryptStr(PayGroupName) PayGroupName,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,dbo.fnRecordTimestamp(CreatedBy, CreatedOn,UpdatedBy, UpdatedOn) SysRef,Email,DepartmentFK,UserdataFK
,(select count(*) from tbMenuItemRight where PayGroupFK = @Me) HasUsers
FROM tbPayGroup WHERE  ([IsDeleted] = 0 OR [IsDeleted] IS NULL ) ";

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int _EntryID;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _ParentFK;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    string _PayGroupName;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _CreatedBy;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    DateTime? _CreatedOn;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _UpdatedBy;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    DateTime? _UpdatedOn;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    bool _IsDeleted;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    long _SysRowVersion;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    string _SysRef;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    string _Email;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _DepartmentFK;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _UserdataFK;

    public override string ToString()
    {
        return ToStringUrlParameters().Replace("&", @"\").Replace("=", @":").Replace("&", "");

    }
    public string ToStringJson(bool withParents=true)
    {
        return ToStringUrlParameters(withParents).Replace("&", @"\").Replace("=", @":").Replace("}", ",").Replace("{", @"""").Replace(@"""/g", "");
    }
    public string ToStringUrlParameters(bool withParents=false)
    {
        return $"?"
+ ((EntryID < 1) ? "" : "EntryID=" + EntryID+"&")
+(!ParentFK.HasValue ? "" : (withParents ? "ParentFK=" + PayGroupParentFK.ToStringUrlParameters(withParents) + "&" : "ParentFK=" + ParentFK+"&"))
+ (string.IsNullOrEmpty(PayGroupName) ? "PayGroupName=&" : "PayGroupName=" + PayGroupName+"&")
+ (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy+"&")
+ (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn+"&")
+ (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy+"&")
+ (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn+"&")
+ "IsDeleted=" + IsDeleted+"&" 
+ "SysRowVersion=" + SysRowVersion+"&" 
+ (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef+"&")
+ (string.IsNullOrEmpty(Email) ? "Email=&" : "Email=" + Email+"&")
+(!DepartmentFK.HasValue ? "" : (withParents ? "DepartmentFK=" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "&" : "DepartmentFK=" + DepartmentFK+"&"))
+(!UserdataFK.HasValue ? "" : (withParents ? "UserdataFK=" + UserDataUserdataFK.ToStringUrlParameters(withParents) + "&" : "UserdataFK=" + UserdataFK+"&"))
+ ""
;

    }
    public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", ""); }




	PayGroup _PayGroupParentFK;

    [ForeignKey("ParentFK"), InverseProperty("PayGroupParentFKs")]
    public virtual PayGroup PayGroupParentFK
    {
        get
        {
             if (ParentFK==null) return null;
            return  (_PayGroupParentFK ?? (_PayGroupParentFK =  DTO.PayGroup_X("SELECT * FROM tbPayGroup WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault()));
        }
    }
    
    /// <summary>
    /// Async method to retrieve list of all objects PayGrade that has reference [PayGroupFK] to this object
    /// </summary>
    public virtual async Task<ICollection<PayGrade>> PayGradePayGroupFKs(string sqlFilter="")
    {
        return  await DTO.PayGrade($"SELECT * FROM tbPayGrade WHERE PayGroupFK = {EntryID} {sqlFilter}");
    }

    /// <summary>
    /// Async method to retrieve list of all objects PayGroup that has reference [ParentFK] to this object
    /// </summary>
    public virtual async Task<ICollection<PayGroup>> PayGroupParentFKs(string sqlFilter="")
    {
        return  await DTO.PayGroup($"SELECT * FROM tbPayGroup WHERE ParentFK = {EntryID} {sqlFilter}");
    }
            
	Department _DepartmentDepartmentFK;

    [ForeignKey("DepartmentFK"), InverseProperty("PayGroupDepartmentFKs")]
    public virtual Department DepartmentDepartmentFK      
    {
        get
        {
            if (DepartmentFK==null) return null;
            return _DepartmentDepartmentFK ?? (_DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + DepartmentFK.ToString()).FirstOrDefault());
        }
    }
    

	UserData _UserDataUserdataFK;

    [ForeignKey("UserdataFK"), InverseProperty("PayGroupUserdataFKs")]
    public virtual UserData UserDataUserdataFK      
    {
        get
        {
            if (UserdataFK==null) return null;
            return _UserDataUserdataFK ?? (_UserDataUserdataFK = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID = " + UserdataFK.ToString()).FirstOrDefault());
        }
    }
    
    
    static string SysDataSP = "qryPayGroup";

    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return $"EXEC [qry].{SysDataSP} @UserFK="+ Utils.GetSessionValue(Sessions.UserEntryID, "1")+", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +", @SearchRecord=null,  @SearchWord="+Utils.valNull(search)+", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) ;
    }

    public static string RowFirst(int id, string search = ""){
        return $"EXEC [qry].{SysDataSP} @UserFK="+ Utils.GetSessionValue(Sessions.UserEntryID, "1")+", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +", @SearchRecord=null,  @SearchWord="+Utils.valNull(search) + ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowLast(int id, string search = ""){
        return $"EXEC [qry].{SysDataSP} @UserFK="+ Utils.GetSessionValue(Sessions.UserEntryID, "1")+", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +", @SearchRecord=null,  @SearchWord="+Utils.valNull(search) + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowPrevious(int id, string search = "")
    {
        return $"EXEC [qry].{SysDataSP} @UserFK="+ Utils.GetSessionValue(Sessions.UserEntryID, "1")+", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +", @SearchRecord=null,  @SearchWord="+Utils.valNull(search) + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
    }

    public static string RowNext(int id, string search = "")
    {
        return $"EXEC [qry].{SysDataSP} @UserFK="+ Utils.GetSessionValue(Sessions.UserEntryID, "1")+", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +", @SearchRecord=null,  @SearchWord="+Utils.valNull(search) + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
    }


    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
    public int? CreatedBy { get; set; }
    public DateTime? CreatedOn { get; set; }
    public int? DepartmentFK { get; set; }
    public string Email { get; set; }
    public int EntryID { get; set; }
    public bool IsDeleted { get; set; }
    public int? ParentFK { get; set; }
    public string PayGroupName { get; set; }
    public string SysRef { get; set; }
    public long SysRowVersion { get; set; }
    public int? UpdatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
    public int? UserdataFK { get; set; }
    // Columns read by BusinessLogic.PayGroup.cs that no file declared.
    public string Notes { get; set; }
    public string PayGrade { get; set; }
}
}
namespace ErpWeb.Services.Models
{
public partial class PayGroup_Search
{

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _EntryID_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _EntryID_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _ParentFK_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _ParentFK_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    string _PayGroupName_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    string _PayGroupName_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    string _Email_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    string _Email_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _DepartmentFK_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _DepartmentFK_2;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _UserdataFK_1;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    int? _UserdataFK_2;

    #if REPEAT // built in PayGroup_Search.cs
    string SysDataSP = "qryPayGroup";
    #endif

    public PayGroup_Search(){
    }

    #if REPEAT // built in PayGroup_Search.cs
    public string Search() {return $"EXEC [qry].{SysDataSP} @UserFK="+ Utils.GetSessionValue(Sessions.UserEntryID, "1")+", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))+(!EntryID_1.HasValue ? "" : @",  @EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true))+(!EntryID_2.HasValue ? "" : @",  @EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true))+(!ParentFK_1.HasValue ? "" : @",  @ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(),true))+(!ParentFK_2.HasValue ? "" : @",  @ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(),true))+(PayGroupName_1 == null ? "" : @",  @PayGroupName_1=" + Utils.valNull(PayGroupName_1))+(Email_1 == null ? "" : @",  @Email_1=" + Utils.valNull(Email_1))+(!DepartmentFK_1.HasValue ? "" : @",  @DepartmentFK_1=" + Utils.valNull(DepartmentFK_1.ToString(),true))+(!DepartmentFK_2.HasValue ? "" : @",  @DepartmentFK_2=" + Utils.valNull(DepartmentFK_2.ToString(),true))+(!UserdataFK_1.HasValue ? "" : @",  @UserdataFK_1=" + Utils.valNull(UserdataFK_1.ToString(),true))+(!UserdataFK_2.HasValue ? "" : @",  @UserdataFK_2=" + Utils.valNull(UserdataFK_2.ToString(),true));}
    #endif

}
}
