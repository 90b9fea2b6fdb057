/*
 * Maps rows of dbo.tbPollAnswerOption to PollAnswerOption and builds the SQL text the application
 * runs to list, page, step through and filter those rows. Entity properties wrap private backing
 * fields. The parent PollQuestion is loaded on first access and cached in a field, while child
 * PollAnswer rows are queried on every call. The static query builders and
 * PollAnswerOption_Search.Search all call the table function named in SysDataSP, passing the
 * session's user id and session id first, so SysDataSP must be set before any of them runs. The
 * ToString methods all rework the key=value text from ToStringUrlParameters.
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
    
[Table("tbPollAnswerOption", Schema = "dbo")]
public partial class PollAnswerOption
{
    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
    public DateTime? Created { get; set; }
    public DateTime? Modified { get; set; }
    /// <summary>
    /// PollAnswer is a non-nullable int, so an unset value reads as 0, and ToStringUrlParameters
    /// writes any value below 1 as an empty PollAnswer= entry.
    /// </summary>
    public int PollAnswer { get { return _PollAnswer; } set { _PollAnswer = value; } }
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int _EntryID = default(int);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int _PollQuestionFK = default(int);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int _PollAnswer = default(int);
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

/// <summary>
/// Cache behind PollQuestionPollQuestionFK; it stays null until the getter first finds a parent.
/// </summary>
private PollQuestion _PollQuestionPollQuestionFK = null;

private static string _StaticModelName = "PollAnswerOption";
										 
public string _ModelName { get { return "PollAnswerOption"; } }

public string _TableName { get { return "tbPollAnswerOption"; } }

/// <summary>
/// Single-row SELECT of fixed literals that names every column in table order, after leading
/// _DrillDown, _IsCurrent and _CanSelect columns.
/// </summary>
public string _SelectSQL { get {return @"
SELECT (-1) _DrillDown, (-1) _IsCurrent, (-1) _CanSelect, -1 EntryID, -1 PollQuestionFK, -1 PollAnswer, -1 CreatedBy, GETDATE() CreatedOn, -1 UpdatedBy, GETDATE() UpdatedOn, -1 IsDeleted, 0 SysRowVersion, '' SysRef
"; } }
        /// <summary>
        /// Turns each &amp; into "; " and drops every ? and =, so EntryID=5&amp; becomes EntryID5;
        /// and the closing &amp;&amp;= ends as "; ; ". Any ? or = inside SysRef is dropped as well.
        /// </summary>
        public override string ToString() {
            return ToStringUrlParameters().Replace("&","; ").Replace("?","").Replace("=","");
        }
        /// <summary>
        /// withParents defaults to true here, so a PollQuestionFK of 1 or more reads the parent
        /// through PollQuestionPollQuestionFK, which may query the database, and nests that
        /// parent's text followed by a semicolon. Each &amp; then becomes a comma and space, ? an
        /// opening brace and = a quote, colon and quote, and a closing quote and brace are
        /// appended.
        /// </summary>
        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).Replace("&",", ").Replace("?","{").Replace("=","\":\"")+"\"}";
        }
        /// <summary>
        /// Base text for every other ToString method. EntryID and PollQuestionFK below 1 are left
        /// out entirely, while every other column always appears, with an empty value when null,
        /// empty or, for PollAnswer, below 1. Dates use the current culture. For EntryID 5,
        /// PollQuestionFK 0, PollAnswer 2 and the rest unset the result is
        /// ?EntryID=5&amp;PollAnswer=2&amp;CreatedBy=&amp;CreatedOn=&amp;UpdatedBy=&amp;UpdatedOn=&amp;IsDeleted=False&amp;SysRowVersion=0&amp;SysRef=&amp;&amp;=.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            return
             "?"
+(EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "")
+(PollQuestionFK < 1 ? "" : withParents ? "PollQuestionPollQuestionFK=" + PollQuestionPollQuestionFK.ToStringUrlParameters(withParents)+";" : "PollQuestionFK="+PollQuestionFK.ToString()+"&")
+(PollAnswer < 1 ? "PollAnswer=&" : "PollAnswer="+PollAnswer.ToString()+"&")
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
        /// Strips the leading ?, then the closing &amp;=, then every remaining &amp;, so pairs run
        /// together with no separator, as in EntryID=5PollAnswer=2CreatedBy=...
        /// </summary>
        public string ToStringUrl() {
            return
                ToStringUrlParameters().Replace("?","").Replace("&=", "").Replace("&", "");
        }
        /// <summary>
        /// Queries ufvPollAnswer_X with this option's EntryID on every call, without caching, and
        /// runs synchronously before wrapping the list in a completed Task. sqlFilter is appended
        /// right after the function call, so it must be empty or SQL that can follow a FROM clause,
        /// such as a WHERE clause.
        /// </summary>
        public virtual Task<ICollection<PollAnswer>> PollAnswerPollAnswerOptionFKs(string sqlFilter = "") {
            return Task.FromResult((ICollection<PollAnswer>)SQL.SelectTypeList(typeof(PollAnswer), "SELECT * FROM ufvPollAnswer_X('"+this.EntryID.ToString()+"') "+sqlFilter, GetType()));
        }
[Display(Name = "Current Selection"), NotMapped]
public int? _CurrentEntryID { get; set; }

[ForeignKey("PollQuestionFK")]
[InverseProperty("PollAnswerOptionPollQuestionFKs")]
public virtual PollQuestion PollQuestionPollQuestionFK {
get {
    if(PollQuestionFK < 1) return null;
    return _PollQuestionPollQuestionFK ??
         (_PollQuestionPollQuestionFK = DTO.PollQuestion_X(Constants.WhereEntryId + PollQuestionFK.ToString()).FirstOrDefault()); 
                                            }
}

        
/// <summary>
/// Builds a paged call to the function named by SysDataSP: quoted user and session ids, the search
/// through Utils.valNull, then page number and size in the invariant culture so no locale
/// separators appear. With SysDataSP fn and the defaults the text is SELECT * FROM
/// fn('&lt;user&gt;','&lt;session&gt;',&lt;search&gt;,1,25).
/// </summary>
public static string ALL(string search="", int pageNo = 1 ,int pageSize = 25) { return
"SELECT * FROM "+
SysDataSP+
"('"+Utils.GetSessionValue(Sessions.UserEntryID)+"','"+Utils.GetSessionValue(Sessions.SessionID)+"',"+Utils.valNull(search)+","+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+","+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
}
        
/// <summary>
/// Same call as ALL with the row id in place of page number and size. RowLast, RowPrevious and
/// RowNext build identical text for the same arguments, so the string itself carries no direction.
/// </summary>
public static string RowFirst(int id, string search="") { return
"SELECT * FROM "+
SysDataSP+
"('"+Utils.GetSessionValue(Sessions.UserEntryID)+"','"+Utils.GetSessionValue(Sessions.SessionID)+"',"+Utils.valNull(search)+","+id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
}

        
public static string RowLast(int id, string search="") { return
"SELECT * FROM "+
SysDataSP+
"('"+Utils.GetSessionValue(Sessions.UserEntryID)+"','"+Utils.GetSessionValue(Sessions.SessionID)+"',"+Utils.valNull(search)+","+id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
}

        
public static string RowPrevious(int id, string search="") { return
"SELECT * FROM "+
SysDataSP+
"('"+Utils.GetSessionValue(Sessions.UserEntryID)+"','"+Utils.GetSessionValue(Sessions.SessionID)+"',"+Utils.valNull(search)+","+id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
}

        
public static string RowNext(int id, string search="") { return
"SELECT * FROM "+
SysDataSP+
"('"+Utils.GetSessionValue(Sessions.UserEntryID)+"','"+Utils.GetSessionValue(Sessions.SessionID)+"',"+Utils.valNull(search)+","+id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
}
    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
    public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
    public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
    public string Creator { get; set; }
    public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
    public int Flag { get; set; }
    public int ID { get; set; }
    public string IfOther { get; set; }
    public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
    public string Modifier { get; set; }
    public string Note { get; set; }
    public string PollCode { get; set; }
    public string PollOptionCode { get; set; }
    public string PollOptionName { get; set; }
    public string PollQuestionCode { get; set; }
    public string PollQuestionName { get; set; }
    public string QuestionOrder { get; set; }
    public string QuestionType { get; set; }
    public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
    public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
    public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
    public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
    public int PollQuestionFK { get { return _PollQuestionFK; } set { _PollQuestionFK = value; } }
    /// <summary>
    /// Shared by every static query builder here; a null value concatenates as an empty function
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
public partial class PollAnswerOption_Search
{
    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
    public int? PollAnswer_1 { get { return _PollAnswer_1; } set { _PollAnswer_1 = value; } }
    public int? PollAnswer_2 { get { return _PollAnswer_2; } set { _PollAnswer_2 = value; } }
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _EntryID_1 = default(int?);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _EntryID_2 = default(int?);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _PollQuestionFK_1 = default(int?);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _PollQuestionFK_2 = default(int?);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _PollAnswer_1 = default(int?);
[DebuggerBrowsable(DebuggerBrowsableState.Never)]
private int? _PollAnswer_2 = default(int?);

private string _ModelName = "PollAnswerOption";


				public string Search() {
					return
"SELECT * FROM "+
SysDataSP
+"('"+Utils.GetSessionValue(Sessions.UserEntryID)+"','"+Utils.GetSessionValue(Sessions.SessionID) + "'"
+(EntryID_1 == null ? "" : ",@EntryID_1="+Utils.valNull(EntryID_1.ToString(), true))
+(EntryID_2 == null ? "" : ",@EntryID_2="+Utils.valNull(EntryID_2.ToString(), true))
+(PollQuestionFK_1 == null ? "" : ",@PollQuestionFK_1="+Utils.valNull(PollQuestionFK_1.ToString(), true))
+(PollQuestionFK_2 == null ? "" : ",@PollQuestionFK_2="+Utils.valNull(PollQuestionFK_2.ToString(), true))
+(PollAnswer_1 == null ? "" : ",@PollAnswer_1="+Utils.valNull(PollAnswer_1.ToString(), true))
+(PollAnswer_2 == null ? "" : ",@PollAnswer_2="+Utils.valNull(PollAnswer_2.ToString(), true)) + ")";
				}
                // Columns used by the class and its callers (DTO readers, searches) that no file declared.
                public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
                public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
                public int? PollQuestionFK_1 { get { return _PollQuestionFK_1; } set { _PollQuestionFK_1 = value; } }
                public int? PollQuestionFK_2 { get { return _PollQuestionFK_2; } set { _PollQuestionFK_2 = value; } }
                // Columns used by the class and its callers (DTO readers, searches) that no file declared.
                public string SysDataSP { get; set; }
            }
}
