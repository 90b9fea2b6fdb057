using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;



namespace ErpWeb.Services{namespace Models{public static partial class DTO{





public static List<PayHistory> PayHistory(SqlDataReader rdr){
// Column values are looked up by name on every row, so the query must return every column read
// below, or the reader's indexer throws. The reader is disposed when this returns, whether it
// finished or threw, so callers cannot read it again. A null reader gives null, not an empty list.
// A query with no rows gives an empty list.
using (rdr){if (rdr==null)return null;List<PayHistory> s=new List<PayHistory>();while (rdr.Read()){PayHistory t=new PayHistory{EntryID=Utils.GetDBInt32(rdr[A.OTWB.B(29234)],0),PayItemFK=Utils.GetDBInt32(rdr[A.OTWB.B(36744)],0),Amount=Utils.GetDBDecimal(rdr[A.OTWB.B(14227)],0),CurrencyFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(31846)]),EmployeeFK=Utils.GetDBInt32(rdr[A.OTWB.B(33667)],0),PayGradeFK=Utils.GetDBInt32(rdr[A.OTWB.B(93867)],0),PayRollProcessFK=Utils.GetDBInt32(rdr[A.OTWB.B(88529)],0),BankTransferDate=Utils.GetDBDateTimeNull(rdr[A.OTWB.B(41078)]),CustomerBankAccountFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(29685)]),PostingChartFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(36866)]),CreatedBy=Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[A.OTWB.B(29527)],false),SysRowVersion=Utils.GetDBInt64(rdr[A.OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[A.OTWB.B(29573)],""),DeductionBeneficiaryFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(87594)]),TransRef=Utils.GetDBString(rdr[A.OTWB.B(82657)],""),BankTransactionFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(41246)]),BankTransactionObjectFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(64825)]),DeductionBeneficiaryAccountFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(87675)]),PayGradeAmountFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(132888)]),PayItemDeductionBeneficiaryFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(132565)]),PayItemScheduleFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(132624)]),PayGradeEmployeeFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(132659)]),};s.Add(t);}return s;}}
/// <summary>
/// Awaits the query and then maps the rows on the continuation. The synchronous twin below uses
/// Utils.W and blocks the calling thread until the rows are read.
/// </summary>
#if REPEAT // built in DTO.OverTime-PayRollProcess.cs
public static async Task<List<PayItem>> PayItem(string sql){
return PayItem(await Utils.V(sql));
}
#endif

/// <summary>
/// Blocking counterpart of PayItem(string). It is for callers that cannot await, and the mapping is
/// the same.
/// </summary>
public static List<PayItem> PayItem_X(string sql){
return PayItem(Utils.W(sql));
}
/// <summary>
/// Passing null to a using statement is legal in C#; the dispose is skipped, so the null check
/// inside it still returns null safely.
/// </summary>
public static List<PayItem> PayItem(SqlDataReader rdr){
// Missing non-nullable values fall back to 0, false or an empty string, so a zero key cannot be
// told apart from a database null. The thirteen IsPaidInMonth flags are read as separate columns,
// and null counts as not paid. ParentPercent is nullable but is given a fallback of 0.
using (rdr)
{if (rdr==null)return null;List<PayItem> s=new List<PayItem>();while (rdr.Read()){PayItem t=new PayItem{EntryID=Utils.GetDBInt32(rdr[A.OTWB.B(29234)],0),PayItemName=Utils.GetDBString(rdr[A.OTWB.B(162837)],""),IsTaxable=Utils.GetDBBool(rdr[A.OTWB.B(162860)],false),IsDeduction=Utils.GetDBBool(rdr[A.OTWB.B(42066)],false),ParentFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(32796)]),ParentPercent=Utils.GetDBDecimalNull(rdr[A.OTWB.B(41981)],0),FrequencyFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(32553)]),IsMandatory=Utils.GetDBBool(rdr[A.OTWB.B(162879)],false),AccountChartFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(52417)]),CustomerBankAccountFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(29685)]),IsPaidInMonth01=Utils.GetDBBool(rdr[A.OTWB.B(162902)],false),IsPaidInMonth02=Utils.GetDBBool(rdr[A.OTWB.B(162933)],false),IsPaidInMonth03=Utils.GetDBBool(rdr[A.OTWB.B(162964)],false),IsPaidInMonth04=Utils.GetDBBool(rdr[A.OTWB.B(162995)],false),IsPaidInMonth05=Utils.GetDBBool(rdr[A.OTWB.B(163026)],false),IsPaidInMonth06=Utils.GetDBBool(rdr[A.OTWB.B(163057)],false),IsPaidInMonth07=Utils.GetDBBool(rdr[A.OTWB.B(163088)],false),IsPaidInMonth08=Utils.GetDBBool(rdr[A.OTWB.B(163119)],false),IsPaidInMonth09=Utils.GetDBBool(rdr[A.OTWB.B(163150)],false),IsPaidInMonth10=Utils.GetDBBool(rdr[A.OTWB.B(163181)],false),IsPaidInMonth11=Utils.GetDBBool(rdr[A.OTWB.B(163212)],false),IsPaidInMonth12=Utils.GetDBBool(rdr[A.OTWB.B(163243)],false),IsPaidInMonth13=Utils.GetDBBool(rdr[A.OTWB.B(163274)],false),IsPaidBySchedule=Utils.GetDBBool(rdr[A.OTWB.B(163305)],false),CurrencyFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(31846)]),PostingChartFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(36866)]),CreatedBy=Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[A.OTWB.B(29527)],false),SysRowVersion=Utils.GetDBInt64(rdr[A.OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[A.OTWB.B(29573)],""),IsExcluded=Utils.GetDBBool(rdr[A.OTWB.B(163338)],false),IsApprovalRequired=Utils.GetDBBool(rdr[A.OTWB.B(163359)],false),AllowZero=Utils.GetDBBool(rdr[A.OTWB.B(163396)],false),DeductionBeneficiaryObkectsFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(163415)]),DeductionBeneficiaryCustomerFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(163474)]),DateStarted=Utils.GetDBDateTime(rdr[A.OTWB.B(29728)]),DateStopped=Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29751)]),};s.Add(t);}return s;}}

#if REPEAT // built in DTO.OverTime-PayRollProcess.cs
public static async Task<List<PayItemSchedule>> PayItemSchedule(string sql){
return PayItemSchedule(await Utils.V(sql));
}
#endif

public static List<PayItemSchedule> PayItemSchedule_X(string sql){
return PayItemSchedule(Utils.W(sql));
}
/// <summary>
/// pYear is read as a 16-bit value and pMonth as a byte, so the columns must fit those types. Here
/// DateStopped uses the non-nullable getter, while PayItem reads it as nullable.
/// </summary>
public static List<PayItemSchedule> PayItemSchedule(SqlDataReader rdr){
using (rdr)
{if (rdr==null)return null;List<PayItemSchedule> s=new List<PayItemSchedule>();while (rdr.Read()){PayItemSchedule t=new PayItemSchedule{EntryID=Utils.GetDBInt32(rdr[A.OTWB.B(29234)],0),PayItemFK=Utils.GetDBInt32(rdr[A.OTWB.B(36744)],0),EmployeeFK=Utils.GetDBInt32(rdr[A.OTWB.B(33667)],0),Amount=Utils.GetDBDecimal(rdr[A.OTWB.B(14227)],0),CurrencyFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(31846)])
,pYear=Utils.GetDBInt16(rdr[A.OTWB.B(46193)],0),pMonth=Utils.GetDBByte(rdr[A.OTWB.B(46223)],0),PostingChartFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(36866)]),Notes=Utils.GetDBString(rdr[A.OTWB.B(29674)],""),CreatedBy=Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[A.OTWB.B(29527)],false),SysRowVersion=Utils.GetDBInt64(rdr[A.OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[A.OTWB.B(29573)],""),DateStarted=Utils.GetDBDateTime(rdr[A.OTWB.B(29728)]),DateStopped=Utils.GetDBDateTime(rdr[A.OTWB.B(29751)]),};s.Add(t);}return s;}}

#if REPEAT // built in DTO.OverTime-PayRollProcess.cs
public static async Task<List<PayRollProcess>> PayRollProcess(string sql){
return PayRollProcess(await Utils.V(sql));
}
#endif

public static List<PayRollProcess> PayRollProcess_X(string sql){
return PayRollProcess(Utils.W(sql));
}
/// <summary>
/// ClosedDate and DepartmentFK may be null, but IsClosed falls back to false when the column is
/// null.
/// </summary>
public static List<PayRollProcess> PayRollProcess(SqlDataReader rdr)
{using (rdr)
{if (rdr==null)return null;List<PayRollProcess> s=new List<PayRollProcess>();while (rdr.Read()){PayRollProcess t=new PayRollProcess{EntryID=Utils.GetDBInt32(rdr[A.OTWB.B(29234)],0),PayRollProcessName=Utils.GetDBString(rdr[A.OTWB.B(163535)],""),pYear=Utils.GetDBInt16(rdr[A.OTWB.B(46193)],0),pMonth=Utils.GetDBByte(rdr[A.OTWB.B(46223)],0),IsClosed=Utils.GetDBBool(rdr[A.OTWB.B(52463)],false),ClosedDate=Utils.GetDBDateTimeNull(rdr[A.OTWB.B(52480)]),CreatedBy=Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[A.OTWB.B(29527)],false),SysRowVersion=Utils.GetDBInt64(rdr[A.OTWB.B(29546)],0),DepartmentFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(42574)]),SysRef=Utils.GetDBString(rdr[A.OTWB.B(29573)],""),};s.Add(t);}return s;}}

public static async Task<List<PayRollProcessDetails>> PayRollProcessDetails(string sql){
return PayRollProcessDetails(await Utils.V(sql));
}

public static List<PayRollProcessDetails> PayRollProcessDetails_X(string sql){
return PayRollProcessDetails(Utils.W(sql));
}
/// <summary>
/// This try/finally with an explicit dispose works like the using blocks above. Returning null from
/// inside the try still runs the finally, which skips the dispose because the reader is null.
/// </summary>
public static List<PayRollProcessDetails> PayRollProcessDetails(SqlDataReader rdr)
{try{
// ReviewedBy falls back to 0 and ReviewedOn uses the non-nullable date getter. Only the audit
// columns below may stay null.
if (rdr==null) return null;List<PayRollProcessDetails> s=new List<PayRollProcessDetails>();while (rdr.Read())
{PayRollProcessDetails t=new PayRollProcessDetails{EntryID=Utils.GetDBInt32(rdr[A.OTWB.B(29234)],0),PayRollProcessFK=Utils.GetDBInt32(rdr[A.OTWB.B(88529)],0),ReviewedBy=Utils.GetDBInt32(rdr[A.OTWB.B(29653)],0),ReviewedOn=Utils.GetDBDateTime(rdr[A.OTWB.B(71568)]),Notes=Utils.GetDBString(rdr[A.OTWB.B(29674)],""),IsApproved=Utils.GetDBBool(rdr[A.OTWB.B(113550)],false),CreatedBy=Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[A.OTWB.B(29527)],false),SysRowVersion=Utils.GetDBInt64(rdr[A.OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[A.OTWB.B(29573)],""),};s.Add(t);}return s;}finally
{if (rdr!=null)
{((IDisposable)rdr).Dispose();}}}




public static async Task<List<PayrollFiling>> PayrollFiling(string sql){
return PayrollFiling(await Utils.V(sql));
}

public static List<PayrollFiling> PayrollFiling_X(string sql){
return PayrollFiling(Utils.W(sql));
}
/// <summary>
/// Disposal follows the same try/finally pattern as PayRollProcessDetails. The reader is released
/// after every row has been read, or when reading throws.
/// </summary>
public static List<PayrollFiling> PayrollFiling(SqlDataReader rdr)
{try{
// PeriodCoveredStart and PeriodCoveredEnd are read as required dates. GrossPayroll is nullable
// with a fallback of 0, but PayeDue is a plain decimal that defaults to 0.
if (rdr==null) return null;List<PayrollFiling> s=new List<PayrollFiling>();while (rdr.Read())
{PayrollFiling t=new PayrollFiling{EntryID=Utils.GetDBInt32(rdr[A.OTWB.B(29234)],0),CustomerTaxAuthorityFK=Utils.GetDBInt32(rdr[A.OTWB.B(42368)],0),PeriodCoveredStart=Utils.GetDBDateTime(rdr[A.OTWB.B(99349)]),PeriodCoveredEnd=Utils.GetDBDateTime(rdr[A.OTWB.B(99386)]),PayrollDate=Utils.GetDBDateTimeNull(rdr[A.OTWB.B(87639)]),CurrencyFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(31846)]),GrossPayroll=Utils.GetDBDecimalNull(rdr[A.OTWB.B(163572)],0),PayeDue=Utils.GetDBDecimal(rdr[A.OTWB.B(163597)],0),BillDetailsFK=Utils.GetDBInt32Null(rdr[A.OTWB.B(36672)]),CreatedBy=Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[A.OTWB.B(29527)],false),SysRowVersion=Utils.GetDBInt64(rdr[A.OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[A.OTWB.B(29573)],""),};s.Add(t);}return s;}finally
{if (rdr!=null)
{((IDisposable)rdr).Dispose();}}}




public static async Task<List<PayrollFilingAttachment>> PayrollFilingAttachment(string sql){
return PayrollFilingAttachment(await Utils.V(sql));
}

public static List<PayrollFilingAttachment> PayrollFilingAttachment_X(string sql){
return PayrollFilingAttachment(Utils.W(sql));
}
/// <summary>
/// FileSize and AttachmentType stay nullable. Filename and MimeType become an empty string when
/// null, so an empty name can mean either case.
/// </summary>
public static List<PayrollFilingAttachment> PayrollFilingAttachment(SqlDataReader rdr){using (rdr)
{if (rdr==null)return null;List<PayrollFilingAttachment> s=new List<PayrollFilingAttachment>();while (rdr.Read()){PayrollFilingAttachment t=new PayrollFilingAttachment{EntryID=Utils.GetDBInt32(rdr[A.OTWB.B(29234)],0),PayrollFilingFK=Utils.GetDBInt32(rdr[A.OTWB.B(163612)],0),Filename=Utils.GetDBString(rdr[A.OTWB.B(32344)],""),FileSize=Utils.GetDBInt32Null(rdr[A.OTWB.B(32361)]),MimeType=Utils.GetDBString(rdr[A.OTWB.B(32378)],""),Notes=Utils.GetDBString(rdr[A.OTWB.B(29674)],""),AttachmentType=Utils.GetDBInt32Null(rdr[A.OTWB.B(32395)]),CreatedBy=Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[A.OTWB.B(29527)],false),SysRowVersion=Utils.GetDBInt64(rdr[A.OTWB.B(29546)],0),SysRef=Utils.GetDBString(rdr[A.OTWB.B(29573)],""),};
s.Add(t);
}
return s;
}
}

public static async Task<List<PayrollFilingAttachmentType>> PayrollFilingAttachmentType(string sql){
return PayrollFilingAttachmentType(await Utils.V(sql));
}

public static List<PayrollFilingAttachmentType> PayrollFilingAttachmentType_X(string sql){
return PayrollFilingAttachmentType(Utils.W(sql));
}
/// <summary>
/// This mapping reads no SysRef column, unlike the other record kinds, so the query does not need
/// to return one.
/// </summary>
public static List<PayrollFilingAttachmentType> PayrollFilingAttachmentType(SqlDataReader rdr){
try{
if (rdr==null) return null;List<PayrollFilingAttachmentType> s=new List<PayrollFilingAttachmentType>();while (rdr.Read()){PayrollFilingAttachmentType t=new PayrollFilingAttachmentType{EntryID=Utils.GetDBInt32(rdr[A.OTWB.B(29234)],0),PayrollFilingAttachmentTypeName=Utils.GetDBString(rdr[A.OTWB.B(163643)],""),IsRequired=Utils.GetDBBool(rdr[A.OTWB.B(32477)],false),CreatedBy=Utils.GetDBInt32Null(rdr[A.OTWB.B(29451)]),CreatedOn=Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470)]),UpdatedBy=Utils.GetDBInt32Null(rdr[A.OTWB.B(29489)]),UpdatedOn=Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508)]),IsDeleted=Utils.GetDBBool(rdr[A.OTWB.B(29527)],false),SysRowVersion=Utils.GetDBInt64(rdr[A.OTWB.B(29546)],0),};s.Add(t);}return s;}finally{
if (rdr!=null){((IDisposable)rdr).Dispose();}}}




/// <summary>
/// Runs the query asynchronously and hands the reader to the PayrollFilingDetail reader overload,
/// which then owns and disposes it.
/// </summary>
public static async Task<List<PayrollFilingDetail>> PayrollFilingDetail(string sql){
return PayrollFilingDetail(await Utils.V(sql));
}

public static List<PayrollFilingDetail> PayrollFilingDetail_X(string sql){
return PayrollFilingDetail(Utils.W(sql));
}}}}
