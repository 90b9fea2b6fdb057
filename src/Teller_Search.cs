using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
public partial class Teller_Search
{
#region Primitive Properties 

[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _EntryID_1;//greater or qual to
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _EntryID_2;//less or equal to
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _BankFK_1;//greater or qual to
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _BankFK_2;//less or equal to
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _TellerFK_1;//greater or qual to
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _TellerFK_2;//less or equal to
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _DateStarted_1;//greater or qual to
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _DateStarted_2;//less or equal to
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _DateStopped_1;//greater or qual to
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _DateStopped_2;//less or equal to
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private bool? _IsAdmin_1;//greater or qual to
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private bool? _IsAdmin_2;//less or equal to

#endregion
private string _SysDataSP = "[CE_WebApp]";
#if REPEAT // built in Teller_Search.Criteria.cs
public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
#endif

public string Search()
{
return System.Environment.NewLine + "EXEC " + SysDataSP
+ System.Environment.NewLine + "  @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
+ System.Environment.NewLine + ",@pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))

+ (EntryID_1 == null ? "" :  "\n ,@pEntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
+ (EntryID_2 == null ? "" :  "\n ,@pEntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
+ (BankFK_1 == null ? "" :  "\n ,@pBankFK_1 = " + Utils.valNull(BankFK_1.ToString(), true))
+ (BankFK_2 == null ? "" :  "\n ,@pBankFK_2 = " + Utils.valNull(BankFK_2.ToString(), true))
+ (TellerFK_1 == null ? "" :  "\n ,@pTellerFK_1 = " + Utils.valNull(TellerFK_1.ToString(), true))
+ (TellerFK_2 == null ? "" :  "\n ,@pTellerFK_2 = " + Utils.valNull(TellerFK_2.ToString(), true))
+ (DateStarted_1 == null ? "" :  "\n ,@pDateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1)))
+ (DateStarted_2 == null ? "" :  "\n ,@pDateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2)))
+ (DateStopped_1 == null ? "" :  "\n ,@pDateStopped_1 = " + Utils.valNull(Utils.ToDateString(DateStopped_1)))
+ (DateStopped_2 == null ? "" :  "\n ,@pDateStopped_2 = " + Utils.valNull(Utils.ToDateString(DateStopped_2)))
+ (IsAdmin_1 == null ? "" :  "\n ,@pIsAdmin_1 = " + Utils.valNull(IsAdmin_1.ToString(), true))
;
}

}//End of class Teller_Search

}//End of namespace
