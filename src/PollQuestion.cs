/*
 * Maps rows of dbo.tbPollQuestion to PollQuestion and builds the SQL text used to list, page, step
 * through and filter questions. Each question belongs to a Poll and is the parent of
 * PollAnswerOption rows. The parent Poll is loaded through DTO.Poll_X on first access and cached,
 * while child answer options are queried through ufvPollAnswerOption_X on every call. Every static
 * query builder and PollQuestion_Search.Search calls the function named in SysDataSP with the
 * session's user and session ids, so SysDataSP must be set first.
 */
namespace ErpWeb.Services.Models {
    using System.Linq;
    using System;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
	using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;
    using ErpWeb.Services;
    
[Table("tbPollQuestion", Schema = "dbo")]
public partial class PollQuestion
{
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int _EntryID = default(int);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int _PollFK = default(int);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string _Question = default(string);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _CreatedBy = default(int?);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _CreatedOn = default(DateTime?);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _UpdatedBy = default(int?);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private DateTime? _UpdatedOn = default(DateTime?);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private bool _IsDeleted = default(bool);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private long _SysRowVersion = default(long);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string _SysRef = default(string);

private Poll _PollPollFK = null;

private static string _StaticModelName = "PollQuestion";
										 
public string _ModelName { get { return "PollQuestion"; } }

public string _TableName { get { return "tbPollQuestion"; } }

/// <summary>
/// Single-row SELECT of fixed literals naming the columns in table order, with Question typed by an
/// empty string literal.
/// </summary>
public string _SelectSQL { get {return @"
SELECT (-1) _DrillDown, (-1) _IsCurrent, (-1) _CanSelect, -1 EntryID, -1 PollFK, '' Question, -1 CreatedBy, GETDATE() CreatedOn, -1 UpdatedBy, GETDATE() UpdatedOn, -1 IsDeleted, 0 SysRowVersion, '' SysRef
"; } }
        /// <summary>
        /// Question is copied in unescaped, so its own ?, = and &amp; are rewritten too:
        /// Question=Color?&amp; ends as QuestionColor; here.
        /// </summary>
        public override string ToString() {
            return ToStringUrlParameters().Replace("&","; ").Replace("?","").Replace("=","");
        }
        /// <summary>
        /// With the default withParents true, a PollFK of 1 or more reads the parent through
        /// PollPollFK, which may query Poll_X, and nests that poll's parameter text followed by a
        /// semicolon before the brace and quote replacements.
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("&",", ").Replace("?","{").Replace("=","\":\"")+"\"}";
        }
        /// <summary>
        /// Same layout as PollAnswerOption's version, with PollFK in the parent slot and Question,
        /// empty when null or empty, in place of PollAnswer. EntryID 4, PollFK 2 and Question Size
        /// with the rest unset give
        /// ?EntryID=4&amp;PollFK=2&amp;Question=Size&amp;CreatedBy=&amp;CreatedOn=&amp;UpdatedBy=&amp;UpdatedOn=&amp;IsDeleted=False&amp;SysRowVersion=0&amp;SysRef=&amp;&amp;=.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            return
             "?"
+(EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "")
+(PollFK < 1 ? "" : withParents ? "PollPollFK=" + PollPollFK.ToStringUrlParameters(withParents)+";" : "PollFK="+PollFK.ToString()+"&")
+(String.IsNullOrEmpty(Question) ? "Question=&" : "Question="+Question+"&")
+(CreatedBy == null ? "CreatedBy=&" : "CreatedBy="+CreatedBy.ToString()+"&")
+(CreatedOn == null ? "CreatedOn=&" : "CreatedOn="+CreatedOn.ToString()+"&")
+(UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy="+UpdatedBy.ToString()+"&")
+(UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn="+UpdatedOn.ToString()+"&")
+"IsDeleted="
+IsDeleted.ToString()
+"&"
+"SysRowVersion="
+SysRowVersion.ToString()
+"&"
+(String.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef="+SysRef+"&")
+"&="
;
        }
        /// <summary>
        /// Removes the ?, the closing &amp;= and every &amp;, including any inside Question, so
        /// pairs run together as EntryID=4PollFK=2Question=Size...
        /// </summary>
        public string ToStringUrl() {
            return
                ToStringUrlParameters().Replace("?","").Replace("&=", "").Replace("&", "");
        }
        /// <summary>
        /// Returns this question's answer options from ufvPollAnswerOption_X keyed by EntryID,
        /// queried afresh on each call and run synchronously. sqlFilter follows the function call
        /// directly, so pass an empty string or a clause such as WHERE.
        /// </summary>
        public virtual Task<ICollection<PollAnswerOption>> PollAnswerOptionPollQuestionFKs(string sqlFilter = "") {
            return Task.FromResult((ICollection<PollAnswerOption>)SQL.SelectTypeList(typeof(PollAnswerOption), "SELECT * FROM ufvPollAnswerOption_X('"+this.EntryID.ToString()+"') "+sqlFilter, GetType()));
        }
[Display(Name = "Current Selection"), NotMapped]
public int? _CurrentEntryID { get; set; }

[ForeignKey("PollFK")]
[InverseProperty("PollQuestionPollFKs")]
public virtual Poll PollPollFK {
// A PollFK below 1 gives null without a query; otherwise the first Poll_X match is cached in
// _PollPollFK. A missing poll is not cached, and a cached poll is not refreshed when PollFK
// changes.
get {
    if(PollFK < 1) return null;
    return _PollPollFK ??
         (_PollPollFK = DTO.Poll_X(Constants.WhereEntryId + PollFK.ToString()).FirstOrDefault()); 
                                            }
}

        
/// <summary>
/// Page number and size are formatted in the invariant culture, so page 3 with 10 rows ends the
/// call as ,3,10).
/// </summary>
public static string ALL(string search="", int pageNo = 1 ,int pageSize = 25) { return
"SELECT * FROM "+
SysDataSP+
"('"+Utils.GetSessionValue(Sessions.UserEntryID)+"','"+Utils.GetSessionValue(Sessions.SessionID)+"',"+Utils.valNull(search)+","+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+","+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)+")";
}
        
/// <summary>
/// Passes the row id where ALL passes paging values. RowLast, RowPrevious and RowNext produce the
/// same text for the same id and search.
/// </summary>
public static string RowFirst(int id, string search="") { return
"SELECT * FROM "+
SysDataSP+
"('"+Utils.GetSessionValue(Sessions.UserEntryID)+"','"+Utils.GetSessionValue(Sessions.SessionID)+"',"+Utils.valNull(search)+","+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+")";
}

        
public static string RowLast(int id, string search="") { return
"SELECT * FROM "+
SysDataSP+
"('"+Utils.GetSessionValue(Sessions.UserEntryID)+"','"+Utils.GetSessionValue(Sessions.SessionID)+"',"+Utils.valNull(search)+","+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+")";
}

        
public static string RowPrevious(int id, string search="") { return
"SELECT * FROM "+
SysDataSP+
"('"+Utils.GetSessionValue(Sessions.UserEntryID)+"','"+Utils.GetSessionValue(Sessions.SessionID)+"',"+Utils.valNull(search)+","+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+")";
}

        
public static string RowNext(int id, string search="") { return
"SELECT * FROM "+
SysDataSP+
"('"+Utils.GetSessionValue(Sessions.UserEntryID)+"','"+Utils.GetSessionValue(Sessions.SessionID)+"',"+Utils.valNull(search)+","+id.ToString(System.Globalization.CultureInfo.InvariantCulture)+")";
}
    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
    public DateTime? Created { get; set; }
    public DateTime? Modified { get; set; }
    public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
    public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
    public string Creator { get; set; }
    public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
    public int Flag { get; set; }
    public int ID { get; set; }
    public string IfMultiAnswer { get; set; }
    public string IfRequest { get; set; }
    public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
    public string Modifier { get; set; }
    public string Note { get; set; }
    public string PollCode { get; set; }
    public string PollQuestionCode { get; set; }
    public string PollQuestionName { get; set; }
    public int PollQuestionOrder { get; set; }
    public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
    public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
    public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
    public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
    public int PollFK { get { return _PollFK; } set { _PollFK = value; } }
    public string Question { get { return _Question; } set { _Question = value; } }
    /// <summary>
    /// Read by every static query builder here; a null value concatenates as an empty function
    /// name.
    /// </summary>
    public static string SysDataSP { get; set; }
}
}
namespace ErpWeb.Services.Models {
    using System;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity;
	using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;
    using ErpWeb.Services;

[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class PollQuestion_Search
{
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _EntryID_1 = default(int?);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _EntryID_2 = default(int?);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _PollFK_1 = default(int?);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _PollFK_2 = default(int?);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string _Question_1 = default(string);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private string _Question_2 = default(string);

private string _ModelName = "PollQuestion";


				public string Search() {
					return
"SELECT * FROM "+
SysDataSP
+"('"+Utils.GetSessionValue(Sessions.UserEntryID)+"','"+Utils.GetSessionValue(Sessions.SessionID) + "'"
+(EntryID_1 == null ? "" : ",@EntryID_1="+Utils.valNull(EntryID_1.ToString(), true))
+(EntryID_2 == null ? "" : ",@EntryID_2="+Utils.valNull(EntryID_2.ToString(), true))
+(PollFK_1 == null ? "" : ",@PollFK_1="+Utils.valNull(PollFK_1.ToString(), true))
+(PollFK_2 == null ? "" : ",@PollFK_2="+Utils.valNull(PollFK_2.ToString(), true))
+(Question_1 == null ? "" : ",@Question="+Utils.valNull(Question_1, false)) + ")";
				}
                // Columns used by the class and its callers (DTO readers, searches) that no file declared.
                public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
                public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
                public int? PollFK_1 { get { return _PollFK_1; } set { _PollFK_1 = value; } }
                public int? PollFK_2 { get { return _PollFK_2; } set { _PollFK_2 = value; } }
                public string Question_1 { get { return _Question_1; } set { _Question_1 = value; } }
                // Columns used by the class and its callers (DTO readers, searches) that no file declared.
                public string SysDataSP { get; set; }
            }
}
