/*
 * Maps one row of tbVisitorFeedbackDetails, which links a visitor feedback record to a feedback
 * item with a rating and notes, and builds the text forms and stored-procedure calls used around
 * it. Scalar columns live in private backing fields behind plain properties. The two parent
 * objects are fetched on first read through DTO queries keyed by the foreign-key values, then
 * cached on the instance. ToString, ToStringJson and ToStringUrl all start from
 * ToStringUrlParameters and rewrite its output. The static paging methods and the companion search
 * class only return EXEC command text built from the SysDataSP name and two session values, and
 * the caller runs it.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;
using System.Diagnostics;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbVisitorFeedbackDetails", Schema = "dbo")]
    public partial class VisitorFeedbackDetails
    {
        /// <summary>
        /// Backing fields are hidden from the debugger so watch windows show the public properties.
        /// Each property at the end of the class reads and writes its field directly, with no
        /// checks.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _VisitorFeedbackFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _FeedbackItemFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _Rating;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        /// <summary>
        /// Cache for the lazily loaded parent row. It stays null until the getter finds a matching
        /// row.
        /// </summary>
        private VisitorFeedback _VisitorFeedbackVisitorFeedbackFK;
        private FeedbackItem _FeedbackItemFeedbackItemFK;

        public VisitorFeedbackDetails()
        {
        }

        /// <summary>
        /// _ModelName, _TableName and _SelectSQL are fixed strings. The select lists the twelve
        /// scalar columns under alias a, the same set as the properties at the end of the class.
        /// </summary>
        public string _ModelName { get { return "VisitorFeedbackDetails"; } }
        public string _TableName { get { return "tbVisitorFeedbackDetails"; } }
        public string _SelectSQL { get { return @"
      SELECT a.EntryID,a.VisitorFeedbackFK,a.FeedbackItemFK,a.Rating,a.Notes,a.CreatedBy,a.CreatedOn,a.UpdatedBy,a.UpdatedOn,a.IsDeleted,a.SysRowVersion,a.SysRef
      FROM tbVisitorFeedbackDetails a WITH (NOLOCK) "; } }

        /// <summary>
        /// Starts from the flat parameter string, where parents appear as keys only. It replaces
        /// every literal null, false and true with DBNull's text and the integer values of
        /// DBBool.no and DBBool.yes, then drops each question mark.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace("null", DBNull.Value.ToString())
                .Replace("false", ((int)DBBool.no).ToString())
                .Replace("true", ((int)DBBool.yes).ToString())
                .Replace("?", "");
        }

        /// <summary>
        /// Makes the same substitutions as ToString, but withParents defaults to true, so a nonzero
        /// parent key is replaced by that parent's parameter string, which loads the parent from
        /// the database on first use. Single quotes and the &amp;#39; entity both become two single
        /// quotes, and tabs become a backslash-t escape.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("null", DBNull.Value.ToString())
                .Replace("false", ((int)DBBool.no).ToString())
                .Replace("true", ((int)DBBool.yes).ToString())
                .Replace("'", "''")
                .Replace("&#39;", "''")
                .Replace("\t", "\\t");
        }

        /// <summary>
        /// Builds ?&amp;Name=value pairs, skipping keys and Rating below 1 and null or empty
        /// optional columns, while IsDeleted and SysRowVersion are always written. For example,
        /// EntryID 5, FeedbackItemFK 3, Rating 4, IsDeleted false, SysRowVersion 0 and nothing else
        /// set gives
        /// ?&amp;EntryID=5&amp;FeedbackItemFK=3&amp;Rating=4&amp;IsDeleted=False&amp;SysRowVersion=0.
        /// With withParents set, each nonzero foreign key is written under its navigation property
        /// name with the parent's ToStringUrlParameters output.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (this.EntryID < 1 ? "" : $"&EntryID={EntryID.ToString()}") +
                (this.VisitorFeedbackFK < 1 ? "" : withParents ? $"&VisitorFeedbackVisitorFeedbackFK={VisitorFeedbackVisitorFeedbackFK.ToStringUrlParameters(withParents)}" : $"&VisitorFeedbackFK={VisitorFeedbackFK.ToString()}") +
                (this.FeedbackItemFK < 1 ? "" : withParents ? $"&FeedbackItemFeedbackItemFK={FeedbackItemFeedbackItemFK.ToStringUrlParameters(withParents)}" : $"&FeedbackItemFK={FeedbackItemFK.ToString()}") +
                (this.Rating < 1 ? "" : $"&Rating={Rating.ToString()}") +
                (string.IsNullOrEmpty(this.Notes) ? "" : $"&Notes={Notes}") +
                (this.CreatedBy == null ? "" : $"&CreatedBy={CreatedBy.ToString()}") +
                (this.CreatedOn == null ? "" : $"&CreatedOn={CreatedOn.ToString()}") +
                (this.UpdatedBy == null ? "" : $"&UpdatedBy={UpdatedBy.ToString()}") +
                (this.UpdatedOn == null ? "" : $"&UpdatedOn={UpdatedOn.ToString()}") +
                $"&IsDeleted={IsDeleted}" +
                $"&SysRowVersion={SysRowVersion.ToString()}" +
                (string.IsNullOrEmpty(this.SysRef) ? "" : $"&SysRef={SysRef}") +
                ""
                ;
        }

        /// <summary>
        /// Removes every ? and &amp;, so the example pairs above run together as
        /// EntryID=5FeedbackItemFK=3Rating=4 and so on.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("?", "")
                .Replace("&", "");
        }

        /// <summary>
        /// ForeignKey and InverseProperty tie this navigation to VisitorFeedbackFK and the
        /// collection named in the attribute. There is no setter, so the parent only comes from the
        /// lazy load in the getter.
        /// </summary>
        [ForeignKey("VisitorFeedbackFK")]
        [InverseProperty("VisitorFeedbackDetailsVisitorFeedbackFKs")]
        public virtual VisitorFeedback VisitorFeedbackVisitorFeedbackFK
        {
            get
            {
                // A key below 1 returns null without a query. Otherwise the cached object is
                // returned, or the first tbVisitorFeedback row with that EntryID is loaded and
                // cached. If no row matches, the cache stays null and the next read queries again.
                // A cached parent is not reloaded if VisitorFeedbackFK is changed later.
                return VisitorFeedbackFK >= 1 ? _VisitorFeedbackVisitorFeedbackFK ?? (_VisitorFeedbackVisitorFeedbackFK = DTO.VisitorFeedback_X("SELECT * FROM tbVisitorFeedback WHERE EntryID=" + VisitorFeedbackFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("FeedbackItemFK")]
        [InverseProperty("VisitorFeedbackDetailsFeedbackItemFKs")]
        public virtual FeedbackItem FeedbackItemFeedbackItemFK
        {

            get
            {
                // Uses the same lazy pattern as the visitor feedback parent, against
                // tbFeedbackItem and keyed by FeedbackItemFK.
                return FeedbackItemFK >= 1 ? _FeedbackItemFeedbackItemFK ?? (_FeedbackItemFeedbackItemFK = DTO.FeedbackItem_X("SELECT * FROM tbFeedbackItem WHERE EntryID=" + FeedbackItemFK.ToString()).FirstOrDefault()) : null;
            }
        }

        /// <summary>
        /// The procedure name is copied from DTO.SysDataSP once, when the type is initialised, and
        /// every paging method of this class shares it. The public setter changes it for all later
        /// calls, while the getter stays private.
        /// </summary>
        static string _SysDataSP = DTO.SysDataSP;
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXEC {SysDataSP} @SYS_SP='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}',@SYS_MODEL_TABLE='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}',@Search= {valNull(search)},@PageNo= {pageNo.ToString(CultureInfo.InvariantCulture)},@PageSize= {pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @SYS_SP='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}',@SYS_MODEL_TABLE='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}',@Search= {valNull(search)},@FirstID= {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @SYS_SP='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}',@SYS_MODEL_TABLE='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}',@Search= {valNull(search)},@LastID= {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @SYS_SP='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}',@SYS_MODEL_TABLE='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}',@Search= {valNull(search)},@PreviousID= {id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {SysDataSP} @SYS_SP='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}',@SYS_MODEL_TABLE='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}',@Search= {valNull(search)},@NextID= {id.ToString(CultureInfo.InvariantCulture)}";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int FeedbackItemFK { get { return _FeedbackItemFK; } set { _FeedbackItemFK = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public int Rating { get { return _Rating; } set { _Rating = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public int VisitorFeedbackFK { get { return _VisitorFeedbackFK; } set { _VisitorFeedbackFK = value; } }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VisitorFeedbackDetails_Search
    {
        /// <summary>
        /// Filter values for the search command. A null field leaves that filter out of the command
        /// entirely.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _VisitorFeedbackFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _VisitorFeedbackFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FeedbackItemFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FeedbackItemFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Rating_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Rating_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Search;

        public VisitorFeedbackDetails_Search()
        {
        }

        /// <summary>
        /// Here the procedure name belongs to each instance and is copied from DTO.SysDataSP at
        /// construction. The Bind attribute keeps MVC model binding from setting it from request
        /// data.
        /// </summary>
        string _SysDataSP = DTO.SysDataSP;
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            return $"EXEC {SysDataSP} @SYS_SP='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}',@SYS_MODEL_TABLE='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'" +
                (this.EntryID_1 == null ? "" : $",@EntryID_1= {valNull(EntryID_1.ToString(), true)}") +
                (this.EntryID_2 == null ? "" : $",@EntryID_2= {valNull(EntryID_2.ToString(), true)}") +
                (this.VisitorFeedbackFK_1 == null ? "" : $",@VisitorFeedbackFK_1= {valNull(VisitorFeedbackFK_1.ToString(), true)}") +
                (this.VisitorFeedbackFK_2 == null ? "" : $",@VisitorFeedbackFK_2= {valNull(VisitorFeedbackFK_2.ToString(), true)}") +
                (this.FeedbackItemFK_1 == null ? "" : $",@FeedbackItemFK_1= {valNull(FeedbackItemFK_1.ToString(), true)}") +
                (this.FeedbackItemFK_2 == null ? "" : $",@FeedbackItemFK_2= {valNull(FeedbackItemFK_2.ToString(), true)}") +
                (this.Rating_1 == null ? "" : $",@Rating_1= {valNull(Rating_1.ToString(), true)}") +
                (this.Rating_2 == null ? "" : $",@Rating_2= {valNull(Rating_2.ToString(), true)}") +
                (this.Notes_1 == null ? "" : $",@Notes_1= {valNull(Notes_1, false)}") +
                "";
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public int? FeedbackItemFK_1 { get { return _FeedbackItemFK_1; } set { _FeedbackItemFK_1 = value; } }
        public int? FeedbackItemFK_2 { get { return _FeedbackItemFK_2; } set { _FeedbackItemFK_2 = value; } }
        public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }
        public int? Rating_1 { get { return _Rating_1; } set { _Rating_1 = value; } }
        public int? Rating_2 { get { return _Rating_2; } set { _Rating_2 = value; } }
        public int? VisitorFeedbackFK_1 { get { return _VisitorFeedbackFK_1; } set { _VisitorFeedbackFK_1 = value; } }
        public int? VisitorFeedbackFK_2 { get { return _VisitorFeedbackFK_2; } set { _VisitorFeedbackFK_2 = value; } }
    }
}
