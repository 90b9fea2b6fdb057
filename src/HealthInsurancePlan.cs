/*
 * Maps a health insurance plan row to the tbHealthInsurancePlan table and builds the SQL command
 * text used to read it. Scalar properties carry validation and display attributes, two parent
 * properties lazily query the customer and type rows by foreign key, and three child methods run
 * stored procedures keyed on EntryID. The static SysDataSP name, shared by every instance, feeds
 * the paging and row-navigation builders, which also embed the current session's user and session
 * ids. The string methods all derive from ToStringUrlParameters, whose "~~" markers stand for
 * skipped fields and are removed or kept by each caller.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Linq.Expressions;



namespace ErpWeb.Services.Models{[Table("tbHealthInsurancePlan" , Schema="dbo")]
public class HealthInsurancePlan{private int _EntryID;

private int _InsuranceCompany;

private int _HealthInsuranceTypeFK;

private int? _CreatedBy;

private DateTime? _CreatedOn;

private int? _UpdatedBy;

private DateTime? _UpdatedOn;

private bool _IsDeleted;

private long _SysRowVersion;

private string _SysRef;


private Customer _CustomerInsuranceCompany;

private HealthInsuranceType _HealthInsuranceTypeHealthInsuranceTypeFK;



/// <summary>
/// Procedure name read by ALL and the Row* builders through SysDataSP; because it is static, a
/// change through the setter applies to every later call in the process.
/// </summary>
private static string _SysDataSP = "TVP_HealthInsurancePlan";




public  HealthInsurancePlan () {
}


[Key]
[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
[Display(Name="Id")]
[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]

public int EntryID{get{return _EntryID;}set{_EntryID = value;}}

[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]

[Display(Name="Insurance Company")]
[Required]

[ForeignKey("CustomerInsuranceCompany")]
public int InsuranceCompany{get{return _InsuranceCompany;}set{_InsuranceCompany = value;}}

[Display(Name="Health Insurance Type")]
[Required]
[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
public int HealthInsuranceTypeFK{get{return _HealthInsuranceTypeFK;}set{_HealthInsuranceTypeFK = value;}}

[Display(Name="Created By")]
[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]

public int? CreatedBy{get{return _CreatedBy;}set{_CreatedBy = value;}}

[Display(Name="Created On")]

[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
public DateTime? CreatedOn{get{return _CreatedOn;}set{_CreatedOn = value;}}

[Display(Name="Updated By")]
[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]

public int? UpdatedBy{get{return _UpdatedBy;}set{_UpdatedBy = value;}}

[Display(Name="Updated On")]
[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]

public DateTime? UpdatedOn{get{return _UpdatedOn;}set{_UpdatedOn = value;}}

[Required]
[Display(Name="Deleted?")]

public bool IsDeleted{get{return _IsDeleted;}set{_IsDeleted = value;}}

[HiddenInput()]
[Display(Name="Sys Row Version")]

public long SysRowVersion{get{return _SysRowVersion;}set{_SysRowVersion = value;}}

[MaxLength(150)]
[Display(Name="Sys Ref")]

public string SysRef{get{return _SysRef;}set{_SysRef = value;}}


public string _ModelName{get{return "HealthInsurancePlan";}}


public string _TableName{get{return "HealthInsurancePlan";}}


public string _SelectSQL{get{return "TVP_HealthInsurancePlan;";}}



/// <summary>
/// Turns the parameter string without parents into one field per "&lt;BR&gt;"-separated segment;
/// the "~~" markers are not removed here.
/// </summary>
public override string ToString () {
return ToStringUrlParameters(false).Replace("?","").Replace("&","<BR>").Replace("&","");
}
/// <summary>
/// Turns each name=value&amp; segment into name":"value"," (for example "EntryID=5&amp;" becomes
/// EntryID":"5",") and drops the "~~" markers; with withParents true the nested parent strings go
/// through the same replacements.
/// </summary>
public string ToStringJson (bool withParents = true) {
return ToStringUrlParameters(withParents).Replace("?","").Replace("&","<BR>").Replace("=", "\":\"").Replace("<BR>", "\",\"").Replace("~~", "");
}
/// <summary>
/// Builds the query string that the other string methods rewrite: ids below 1, nulls and an empty
/// SysRef give "~~" (or nothing for the two foreign keys), while IsDeleted and SysRowVersion are
/// always written. For EntryID 5, InsuranceCompany 3, type 0, nulls elsewhere and an empty SysRef
/// it returns
/// ?EntryID=5&amp;InsuranceCompany=3&amp;~~~~~~~~IsDeleted=False&amp;SysRowVersion=0&amp;~~~~.
/// </summary>
public  string ToStringUrlParameters (bool withParents = false) 
{
return "?"
+ (EntryID < 1 ? @"~~" : "EntryID=" + EntryID + @"&")
+ (InsuranceCompany>= 1 ? (
(withParents ? "CustomerInsuranceCompany" + @"="   + CustomerInsuranceCompany.ToStringUrlParameters(withParents) + @"&" : "InsuranceCompany" + @"="   + InsuranceCompany + @"&")
)
:"" )
+ (HealthInsuranceTypeFK < 1 ? "" :(withParents ? "HealthInsuranceTypeHealthInsuranceTypeFK" + @"="   + HealthInsuranceTypeHealthInsuranceTypeFK.ToStringUrlParameters(withParents) + @"&" : "HealthInsuranceTypeFK" + @"="   + HealthInsuranceTypeFK + @"&"))
+ (CreatedBy == null ? @"~~" : "CreatedBy" + @"="   + CreatedBy + @"&")
+ (CreatedOn== null ? @"~~" : "CreatedOn" + @"="   + CreatedOn + @"&")
+ (UpdatedBy == null ? @"~~" : "UpdatedBy" + @"="   + UpdatedBy + @"&")
+ (UpdatedOn== null ? @"~~" : "UpdatedOn" + @"="   + UpdatedOn + @"&")
+ "IsDeleted" + @"="   + IsDeleted + @"&"
+ "SysRowVersion" + @"="   + SysRowVersion + @"&"
+ (string.IsNullOrEmpty(SysRef) ? @"~~" : "SysRef" + @"="   + SysRef + @"&")
+ @"~~";
}


/// <summary>
/// Strips ?, ~~ and &amp; with nothing put between fields, so the example above becomes
/// EntryID=5InsuranceCompany=3IsDeleted=FalseSysRowVersion=0.
/// </summary>
public  string ToStringUrl () {
return this.ToStringUrlParameters(false).Replace("?","").Replace("~~","").Replace("&","");
}


/// <summary>
/// Loads this plan's benefit rows; the three child methods share the same steps and differ only in
/// the procedure and the result type.
/// </summary>
public virtual async Task<ICollection<HealthInsuranceBenefit>> HealthInsuranceBenefitHealthInsurancePlanFKs (string sqlFilter = "" ) {
    // The filter must pass CRUD.IsFilterCondition before it is appended; otherwise the call
    // throws.
    if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
// A non-empty filter that does not already start with "and" in any letter case gets " and "
// prepended so that it can follow the id.
if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) {
sqlFilter = " and " + sqlFilter;
}
// The id and filter go as one quoted argument with single quotes doubled; EntryID 7 and filter
// "IsDeleted=0" give EXEC TVP_HealthInsuranceBenefit '7 and IsDeleted=0'.
List<HealthInsuranceBenefit>list = await DTO.HealthInsuranceBenefit(@" EXEC TVP_HealthInsuranceBenefit '" + (this.EntryID + sqlFilter).Replace("'", "''") + @"'");
return list;
}
public virtual async Task<ICollection<HealthInsurancePremium>> HealthInsurancePremiumHealthInsurancePlanFKs (string sqlFilter = "" ) {
    if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) {
sqlFilter = " and " + sqlFilter;
}
List<HealthInsurancePremium>list = await DTO.HealthInsurancePremium(@" EXEC TVP_HealthInsurancePremium '" + (this.EntryID + sqlFilter).Replace("'", "''") + @"'");
return list;
}
public virtual async Task<ICollection<HealthInsuranceSubscription>> HealthInsuranceSubscriptionHealthInsurancePlanFKs (string sqlFilter = "" ) {
    if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and")) {
sqlFilter = " and " + sqlFilter;
}
List<HealthInsuranceSubscription>list = await DTO.HealthInsuranceSubscription(@" EXEC TVP_HealthInsuranceSubscription '" + (this.EntryID + sqlFilter).Replace("'", "''") + @"'");
return list;
}


[InverseProperty("HealthInsurancePlanInsuranceCompanys")]
[ForeignKey("InsuranceCompany")]

public virtual Customer CustomerInsuranceCompany{
get { 

// An id below 1 returns null without a query. Otherwise the customer row is fetched once and
// cached in the backing field, and a lookup that finds nothing leaves the field null, so the next
// read queries again.
if (this.InsuranceCompany>= 1) {
if (_CustomerInsuranceCompany == null ) {
_CustomerInsuranceCompany = DTO.Customer_X(@"SELECT * FROM tbCustomer WHERE EntryID=" + this.InsuranceCompany).FirstOrDefault();
}
} else {
return null; 
}
return _CustomerInsuranceCompany;
}
}

[InverseProperty("HealthInsurancePlanHealthInsuranceTypeFKs")]
[ForeignKey("HealthInsuranceTypeFK")]

public virtual HealthInsuranceType HealthInsuranceTypeHealthInsuranceTypeFK{
get { 

// Same lazy, cached lookup as CustomerInsuranceCompany, run against tbHealthInsuranceType.
if (HealthInsuranceTypeFK >= 1) {
if (_HealthInsuranceTypeHealthInsuranceTypeFK == null ) {
_HealthInsuranceTypeHealthInsuranceTypeFK = DTO.HealthInsuranceType_X(@"SELECT * FROM tbHealthInsuranceType WHERE EntryID=" + HealthInsuranceTypeFK).FirstOrDefault();
}
} else {
return null; 
}
return _HealthInsuranceTypeHealthInsuranceTypeFK;
}
}


/// <summary>
/// Only this class can read the name; outside code can only replace it.
/// </summary>
public static string SysDataSP{private get{return _SysDataSP;}set{_SysDataSP = value;}}




public static   string ALL (string search = "", int pageNo = 1, int pageSize = 25){


return "EXEC " + SysDataSP + @" 
@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
@SqlWhere = " + Utils.valNull(search) + @",
@SqlPageNo = " + @"" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @",
@SqlPageSize = " + @"" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
}




/// <summary>
/// RowFirst, RowLast, RowPrevious and RowNext build the same command as ALL without paging and pass
/// id in one navigation parameter, leaving the procedure to pick the row relative to it.
/// </summary>
public static   string RowFirst (int id, string search = ""){


return "EXEC " + SysDataSP + @" 
@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
@SqlWhere = " + Utils.valNull(search) + @", 
@SqlEntryIDFirst = " + @"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}




public static   string RowLast (int id, string search = ""){


return "EXEC " + SysDataSP + @" 
@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
@SqlWhere = " + Utils.valNull(search) + @", 
@SqlEntryIDLast = " + @"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}




public static   string RowPrevious (int id, string search = ""){


return "EXEC " + SysDataSP + @" 
@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
@SqlWhere = " + Utils.valNull(search) + @", 
@SqlEntryIDPrevious = " + @"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}




public static   string RowNext (int id, string search = ""){


return "EXEC " + SysDataSP + @" 
@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
@SqlWhere = " + Utils.valNull(search) + @", 
@SqlEntryIDNext = " + @"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
}




}}
