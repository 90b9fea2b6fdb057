using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics; 
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models{
/// <summary>
/// The table mapping is for the data-annotation attributes. The reads below go through stored
/// procedures and the view.
/// </summary>
#if REPEAT // built in CourseToDoList.Mapped.cs
[Table("tbCourseToDoList",Schema = "dbo")]
#endif
public partial class CourseToDoList    {
  /// <summary>
  /// This is the stored-procedure name used in every request built below, and it is written inside
  /// brackets as [CourseToDoList].
  /// </summary>
  #if REPEAT // built in CourseToDoList.Mapped.cs
  static string SysDataSP = "CourseToDoList";
  public string _ModelName => "CourseToDoList";
  #endif
  /// <summary>
  /// _SelectSQL reads from the view vcrmCourseToDoList and not from _TableName. The lock hint comes
  /// from DatabasesCore.AliasWithLock.
  /// </summary>
  public string _TableName => "tbCourseToDoList";  public string _SelectSQL => $@"
    SELECT vcrmCourseToDoList.*
	FROM  dbo.vcrmCourseToDoList {DatabasesCore.AliasWithLock}";

  [DebuggerBrowsable(DebuggerBrowsableState.Never)] int _EntryID=0;
  public int EntryID 
  {
    get => _EntryID;
    set
    {
      // The setter only writes when the value differs. No event or flag is raised, so the result
      // is the same as a plain assignment. The other setters follow the same pattern.
      if(_EntryID != value)
      {
        _EntryID = value;
      }
    }
  }

	/// <summary>
	/// הליך
	/// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] int _CourseProceedingsFK=0;
  public int CourseProceedingsFK 
  {
    get => _CourseProceedingsFK;
    set
    {
      if(_CourseProceedingsFK != value)
      {
        _CourseProceedingsFK = value;
      }
    }
  }

	/// <summary>
	/// אדם בלתי תאגידי
	/// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] int _NoncorporateFK=0;
  public int NoncorporateFK 
  {
    get => _NoncorporateFK;
    set
    {
      if(_NoncorporateFK != value)
      {
        _NoncorporateFK = value;
      }
    }
  }

	/// <summary>
	/// פעולות המשך
	/// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] string _FollowUpAction;
  public string FollowUpAction
  {
    get => _FollowUpAction;
    set
    {
      if(_FollowUpAction != value)
      { _FollowUpAction = value;
      }
    }
  }
	/// <summary>
	/// צפי לסיום
	/// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime _ExpectedCompletionDate;
  public DateTime ExpectedCompletionDate
  {
    get => _ExpectedCompletionDate;
    set
    {
      if(_ExpectedCompletionDate != value)
      { _ExpectedCompletionDate = value;
      }
    }
  }
	/// <summary>
	/// תאריך סיום בפועל
	/// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _ActualCompletionDate;
  public DateTime? ActualCompletionDate
  {
    get => _ActualCompletionDate;
    set
    {
      if(_ActualCompletionDate != value)
      { _ActualCompletionDate = value;
      }
    }
  }

	/// <summary>
	/// מי יצר
	/// </summary> 
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _CreatedBy;
  public int? CreatedBy
  {
    get => _CreatedBy;
    set
    {
      if(_CreatedBy != value)
      {
        _CreatedBy = value;
      }
    }
  }
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _CreatedOn;
  public DateTime? CreatedOn
  {
    get => _CreatedOn;
    set
    {
      if(_CreatedOn != value)
      {
        _CreatedOn = value;
      }
    }
  }
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _UpdatedBy;
  public int? UpdatedBy
  {
    get => _UpdatedBy;
    set
    {
      if(_UpdatedBy != value)
      {
        _UpdatedBy = value;
      }
    }
  }
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _UpdatedOn;
  public DateTime? UpdatedOn
  {
    get => _UpdatedOn;
    set
    {
      if(_UpdatedOn != value)
      {
        _UpdatedOn = value;
      }
    }
  }
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] bool _IsDeleted=false;
  public bool IsDeleted 
  {
    get => _IsDeleted;
    set
    {
      if(_IsDeleted != value)
      {
        _IsDeleted = value;
      }
    }
  }
  /// <summary>
  /// This value holds the stored row version and is carried through as text in the URL and JSON
  /// forms.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] long _SysRowVersion=0;
  public long SysRowVersion 
  {
    get => _SysRowVersion;
    set
    {
      if(_SysRowVersion != value)
      {
        _SysRowVersion = value;
      }
    }
  }
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] string _SysRef;
  public string SysRef
  {
    get => _SysRef;
    set
    {
      if(_SysRef != value)
      { _SysRef = value;
      }
    }
  }

/// <summary>
/// This is a text swap on the URL form. "?" becomes "{", "&amp;" becomes ",", and "=" becomes ":".
/// So "?EntryID=5&amp;" turns into "{EntryID:5,". No closing brace is added.
/// </summary>
#if REPEAT // built in CourseToDoList.Mapped.cs
public override string ToString() => 
  ToStringUrlParameters().Replace("?","{").Replace("&",",").Replace("=",":");
#endif
  
/// <summary>
/// Here withParents defaults to true, unlike ToStringUrlParameters, so the parents are loaded. The
/// "}" and "," replacements run before "{", so the spaces added for "{" are not doubled.
/// </summary>
#if REPEAT // built in CourseToDoList.Mapped.cs
public string ToStringJson(bool withParents=true) => 
  ToStringUrlParameters(withParents).Replace("?","{").Replace("&",",").Replace("}","  }").Replace(",","  ,").Replace("{","{  ");
#endif

/// <summary>
/// The order of the pairs is fixed, so ToString and ToStringJson depend on it. EntryID below 1 is
/// written as "null", while a foreign key below 1 is left out entirely. Values are not escaped, so
/// any "&amp;", "=" or "?" inside FollowUpAction or SysRef goes through unchanged and changes how
/// the text splits.
/// </summary>
#if REPEAT // built in CourseToDoList.Mapped.cs
public string ToStringUrlParameters(bool withParents=false) =>
  "?"
  + (EntryID < 1 ? "EntryID=null&" : $"EntryID={EntryID}" +"&")

  + (CourseProceedingsFK < 1 ? "" : withParents ? $"CourseProceedings=" + CourseProceedingsCourseProceedingsFK.ToStringUrlParameters(withParents) + "&" : $"CourseProceedingsFK={CourseProceedingsFK}" +"&")
  + (NoncorporateFK < 1 ? "" : withParents ? $"Noncorporate=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&" : $"NoncorporateFK={NoncorporateFK}" +"&")
  + (string.IsNullOrEmpty(FollowUpAction) ? "FollowUpAction=null&" : $"FollowUpAction={FollowUpAction}" + "&")
  + "ExpectedCompletionDate=" + $"{ExpectedCompletionDate}" + "&"
  + (ActualCompletionDate == null ? "ActualCompletionDate=null&" : $"ActualCompletionDate={ActualCompletionDate}" +"&")

  + (CreatedBy == null ? "CreatedBy=null&" : $"CreatedBy={CreatedBy}" +"&")
  + (CreatedOn == null ? "CreatedOn=null&" : $"CreatedOn={CreatedOn}" +"&")
  + (UpdatedBy == null ? "UpdatedBy=null&" : $"UpdatedBy={UpdatedBy}" +  "&")
  + (UpdatedOn == null ? "UpdatedOn=null&" : $"UpdatedOn={UpdatedOn}" +"&")
  + "IsDeleted=" + $"{IsDeleted}"
  + "&SysRowVersion=" + $"{SysRowVersion}" + "&"
  + (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : $"SysRef={SysRef}" + "&")
  + "";
#endif
  /// <summary>
  /// Removing "&amp;" joins the pairs with no separator, for example
  /// "EntryID=5CourseProceedingsFK=3".
  /// </summary>
  #if REPEAT // built in CourseToDoList.Mapped.cs
  public string ToStringUrl() => ToStringUrlParameters().Replace("?","")
  .Replace("&","")
    .Replace("\"","");
  #endif


#if REPEAT // built in CourseToDoList.Mapped.cs
CourseProceedings _CourseProceedingsCourseProceedingsFK;
[InverseProperty("CourseToDoListCourseProceedingsFKs")]
[ForeignKey("CourseProceedingsFK")]public virtual CourseProceedings CourseProceedingsCourseProceedingsFK 
{ get{ return CourseProceedingsFK < 1 ? null : _CourseProceedingsCourseProceedingsFK ?? (_CourseProceedingsCourseProceedingsFK=DTO.CourseProceedings_X("SELECT * FROM tbCourseProceedings WHERE EntryID=" + CourseProceedingsFK).FirstOrDefault()); } }
Noncorporate _NoncorporateNoncorporateFK;
[InverseProperty("CourseToDoListNoncorporateFKs")]
[ForeignKey("NoncorporateFK")]public virtual Noncorporate NoncorporateNoncorporateFK 
{ get{ return NoncorporateFK < 1 ? null : _NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK=DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + NoncorporateFK).FirstOrDefault()); } }
#endif

/// <summary>
/// Builds the list request as text that starts with {"func":"[CourseToDoList]", "Params":" and then
/// holds name,value pairs joined by "|". No closing quote or brace is added here, so the caller
/// must finish it before parsing. Example: search "" with page 2 of 25 gives "...search,&lt;valNull
/// of ""&gt;|pageNo,2|pageSize,25".
/// </summary>
public static string ALL(string search="", int pageNo=1, int pageSize=25) => 
  $"{{\"func\":\"[{SysDataSP}]\", \"Params\":\"" + 
  $"UserEntryID,{Utils.GetSessionValue(Sessions.UserEntryID,"0")}|" + 
  $"SessionID,{Utils.GetSessionValue(Sessions.SessionID,"0")}|" + 
  $"search,{Utils.valNull(search)}|" + 
  $"pageNo,{pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}|" + 
  $"pageSize,{pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

public static string RowFirst(int id, string search="") => 
  $"{{\"func\":\"[{SysDataSP}]\", \"Params\":\"" + 
  $"UserEntryID,{Utils.GetSessionValue(Sessions.UserEntryID,"0")}|" + 
  $"SessionID,{Utils.GetSessionValue(Sessions.SessionID,"0")}|" + 
  $"search,{Utils.valNull(search)}|" + 
  $"Current,{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

/// <summary>
/// fromNextEntryID picks the direction relative to Current. RowLast sends 0, RowPrevious sends -1,
/// RowNext sends 1, and RowFirst leaves the pair out. All four share one stored procedure, so this
/// pair and Current are the only things that tell the calls apart.
/// </summary>
public static string RowLast(int id, string search="") => 
  $"{{\"func\":\"[{SysDataSP}]\", \"Params\":\"" + 
  $"UserEntryID,{Utils.GetSessionValue(Sessions.UserEntryID,"0")}|" + 
  $"SessionID,{Utils.GetSessionValue(Sessions.SessionID,"0")}|" + 
  $"search,{Utils.valNull(search)}|" + 
  $"fromNextEntryID,0|" + 
  $"Current,{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

public static string RowPrevious(int id, string search="") => 
  $"{{\"func\":\"[{SysDataSP}]\", \"Params\":\"" + 
  $"UserEntryID,{Utils.GetSessionValue(Sessions.UserEntryID,"0")}|" + 
  $"SessionID,{Utils.GetSessionValue(Sessions.SessionID,"0")}|" + 
  $"search,{Utils.valNull(search)}|" + 
  $"fromNextEntryID,-1|" + 
  $"Current,{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

public static string RowNext(int id, string search="") => 
  $"{{\"func\":\"[{SysDataSP}]\", \"Params\":\"" + 
  $"UserEntryID,{Utils.GetSessionValue(Sessions.UserEntryID,"0")}|" + 
  $"SessionID,{Utils.GetSessionValue(Sessions.SessionID,"0")}|" + 
  $"search,{Utils.valNull(search)}|" + 
  $"fromNextEntryID,1|" + 
  $"Current,{id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

}  // class CourseToDoList 

/// <summary>
/// These are search filters sent to the same stored procedure. A "_1"/"_2" pair limits one field to
/// a range, and null means no filter.
/// </summary>
public partial class CourseToDoList_Search {
  #if REPEAT // built in CourseToDoList_Search.cs
  string SysDataSP = "CourseToDoList";
  #endif
  public CourseToDoList_Search() {  }

  [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _EntryID_1;
  /// <summary>
    /// מספר רשומה
  /// </summary>
  public int? EntryID_1 
  {
    get => _EntryID_1;
    set
    {
        _EntryID_1 = value;
    }
  }

  [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _EntryID_2;
  public int? EntryID_2 
  {
    get => _EntryID_2;
    set
    {
        _EntryID_2 = value;
    }
  }

  /// <summary>
    /// הליך
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _CourseProceedingsFK_1;
  public int? CourseProceedingsFK_1 
  {
    get => _CourseProceedingsFK_1;
    set
    {
        _CourseProceedingsFK_1 = value;
    }
  }

  [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _CourseProceedingsFK_2;
  public int? CourseProceedingsFK_2 
  {
    get => _CourseProceedingsFK_2;
    set
    {
        _CourseProceedingsFK_2 = value;
    }
  }

  /// <summary>
    /// אדם בלתי תאגידי
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _NoncorporateFK_1;
  public int? NoncorporateFK_1 
  {
    get => _NoncorporateFK_1;
    set
    {
        _NoncorporateFK_1 = value;
    }
  }

  [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _NoncorporateFK_2;
  public int? NoncorporateFK_2 
  {
    get => _NoncorporateFK_2;
    set
    {
        _NoncorporateFK_2 = value;
    }
  }

  /// <summary>
    /// פעולות המשך
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] string _FollowUpAction;
  /// <summary>
  /// FollowUpAction has only a "_1" field, so it is filtered by a single value and not by a range.
  /// </summary>
  public string FollowUpAction_1
  {
    get => _FollowUpAction;
    set
    {
 _FollowUpAction=value;
    }
  }

  /// <summary>
    /// צפי לסיום
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _ExpectedCompletionDate_1;
  public DateTime? ExpectedCompletionDate_1
  {
    get => _ExpectedCompletionDate_1;
    set
    {
 _ExpectedCompletionDate_1=value;
    }
  }

  [DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _ExpectedCompletionDate_2;
  public DateTime? ExpectedCompletionDate_2
  {
    get => _ExpectedCompletionDate_2;
    set
    {
 _ExpectedCompletionDate_2=value;
    }
  }

  /// <summary>
    /// תאריך סיום בפועל
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _ActualCompletionDate_1;
  public DateTime? ActualCompletionDate_1
  {
    get => _ActualCompletionDate_1;
    set
    {
 _ActualCompletionDate_1=value;
    }
  }

  [DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _ActualCompletionDate_2;
  public DateTime? ActualCompletionDate_2
  {
    get => _ActualCompletionDate_2;
    set
    {
 _ActualCompletionDate_2=value;
    }
  }
  /// <summary>
  /// Only ranges that are set get a "|name,value" pair. With nothing set, the request holds just
  /// the user and session pairs. Each "_1"/"_2" pair is sent as given, and nothing here checks that
  /// _1 is not above _2.
  /// </summary>
  #if REPEAT // built in CourseToDoList_Search.cs
  public string Search() => 
  $"{{\"func\":\"[{SysDataSP}]\", \"Params\":\"" + 
  $"UserEntryID,{Utils.GetSessionValue(Sessions.UserEntryID,"0")}|" + 
  $"SessionID,{Utils.GetSessionValue(Sessions.SessionID,"0")}" + 
  (EntryID_1 == null ? "" : $"|EntryID_1,{Utils.valNull(EntryID_1.ToString(),true)}") + 
  (EntryID_2 == null ? "" : $"|EntryID_2,{Utils.valNull(EntryID_2.ToString(),true)}") + 
  (CourseProceedingsFK_1 == null ? "" : $"|CourseProceedingsFK_1,{Utils.valNull(CourseProceedingsFK_1.ToString(),true)}") + 
  (CourseProceedingsFK_2 == null ? "" : $"|CourseProceedingsFK_2,{Utils.valNull(CourseProceedingsFK_2.ToString(),true)}") + 
  (NoncorporateFK_1 == null ? "" : $"|NoncorporateFK_1,{Utils.valNull(NoncorporateFK_1.ToString(),true)}") + 
  (NoncorporateFK_2 == null ? "" : $"|NoncorporateFK_2,{Utils.valNull(NoncorporateFK_2.ToString(),true)}") + 
  (FollowUpAction_1 == null ? "" : $"|FollowUpAction_1,{Utils.valNull(FollowUpAction_1, false)}") + 
  (ExpectedCompletionDate_1 == null ? "" : $"|ExpectedCompletionDate_1,{Utils.valNull(Utils.ToDateString(ExpectedCompletionDate_1))}") + 
  (ExpectedCompletionDate_2 == null ? "" : $"|ExpectedCompletionDate_2,{Utils.valNull(Utils.ToDateString(ExpectedCompletionDate_2))}") + 
  (ActualCompletionDate_1 == null ? "" : $"|ActualCompletionDate_1,{Utils.valNull(Utils.ToDateString(ActualCompletionDate_1))}") + 
  (ActualCompletionDate_2 == null ? "" : $"|ActualCompletionDate_2,{Utils.valNull(Utils.ToDateString(ActualCompletionDate_2))}") + "\"}";
  #endif


}  // class CourseToDoList_Search 


}  // namespace
