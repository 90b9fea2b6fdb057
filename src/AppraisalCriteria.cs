/*
 * Maps one row of the appraisal criteria table to an object and renders it as text or as command
 * strings for paged and row-by-row data access. ToStringUrlParameters is the single text builder.
 * ToString, ToStringJson and ToStringUrl each take its output and run ordered text replacements on
 * it. The static builders and the search class all begin with the same pieces: the static
 * SysDataSP and the session's user and session identifiers. Every literal text piece comes from
 * StringTable by number, so the exact output depends on that table's entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Net.Mail;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using A;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model : - - tbAppraisalCriteria
    /// </summary>
    [Table("tbAppraisalCriteria", Schema = "dbo")]
    public partial class AppraisalCriteria
    {
        /// <summary>
        /// Model Name (Human readable)
        /// </summary>
        public string _ModelName => StringTable.Get(268508);

        /// <summary>
        /// Database TableName
        /// </summary>
        public string _TableName => StringTable.Get(268543);

        /// <summary>
        /// Main Select SQL
        /// </summary>
        public string _SelectSQL => StringTable.Get(268582);

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            // Each Replace runs on the output of the one before, so order matters: a later pattern
            // can match text an earlier step produced. The final step deletes every separator
            // piece that ToStringUrlParameters writes after each present value.
            return ToStringUrlParameters()
                .Replace(StringTable.Get(10112), StringTable.Get(4394))
                .Replace(StringTable.Get(15062), StringTable.Get(8419))
                .Replace(StringTable.Get(6461), "");
        }

        /// <summary>
        /// ToStringJson
        /// </summary>
        /// <param name="withParents">include for foreign key fields</param>
        public string ToStringJson(bool withParents = true)
        {
            // The first two replacements match ToString. Instead of deleting the separator, this
            // version maps it and three more pieces to other text. withParents is only handed on
            // to ToStringUrlParameters.
            return ToStringUrlParameters(withParents)
                .Replace(StringTable.Get(10112), StringTable.Get(4394))
                .Replace(StringTable.Get(15062), StringTable.Get(8419))
                .Replace(StringTable.Get(3788), StringTable.Get(11900))
                .Replace(StringTable.Get(15067), StringTable.Get(3604))
                .Replace(StringTable.Get(15074), StringTable.Get(15079));
        }

        /// <summary>
        /// ToStringUrlParameters
        /// </summary>
        /// <param name="withParents">include for foreign key fields</param>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Fields are written in a fixed order. A present value is wrapped as label piece,
            // value, separator piece, and an absent one is replaced by its own alternate piece.
            // EntryID counts as present only at 1 or more, so 0 or a negative key writes the
            // alternate piece. An empty CriteriaName is treated like null. IsDeleted and
            // SysRowVersion are always written. The nullable dates use DateTime.ToString, so their
            // text follows the current thread culture.
            return StringTable.Get(8419) +
                (EntryID >= 1 ? (StringTable.Get(15084) + EntryID.ToString() + StringTable.Get(6461)) : StringTable.Get(15109)) +// Key field
                (string.IsNullOrEmpty(CriteriaName) ? StringTable.Get(268694) : (StringTable.Get(268659) + CriteriaName + StringTable.Get(6461))) +
                (!CreatedBy.HasValue ? StringTable.Get(15897) : (StringTable.Get(15868) + CreatedBy.ToString() + StringTable.Get(6461))) +
                (!CreatedOn.HasValue ? StringTable.Get(15957) : (StringTable.Get(15928) + CreatedOn.ToString() + StringTable.Get(6461))) +
                (!UpdatedBy.HasValue ? StringTable.Get(16017) : (StringTable.Get(15988) + UpdatedBy.ToString() + StringTable.Get(6461))) +
                (!UpdatedOn.HasValue ? StringTable.Get(16077) : (StringTable.Get(16048) + UpdatedOn.ToString() + StringTable.Get(6461))) +
                StringTable.Get(16108) + IsDeleted.ToString() +
                StringTable.Get(16137) + SysRowVersion.ToString() + StringTable.Get(24877);
        }

        /// <summary>
        /// ToString only String and Int Values
        /// </summary>
        public string ToStringUrl()
        {
            // Deletes the opening piece, the separator piece and one further table piece wherever
            // they occur.
            return ToStringUrlParameters()
                .Replace(StringTable.Get(8419), "")
                .Replace(StringTable.Get(16224), "")
                .Replace(StringTable.Get(6461), "");
        }

        #region Foreign Keys
        /// <summary>
        /// Foreign Key (AppraisalCriteriaFK) : Back reference to AppraisalCriteria
        /// </summary>
        public virtual async Task<System.Collections.Generic.ICollection<DepartmentAppraisalCriteria>> DepartmentAppraisalCriteriaAppraisalCriteriaFKs(string sqlFilter = "")
        {
            // Loads the rows whose AppraisalCriteriaFK column equals this row's EntryID, with
            // sqlFilter passed through to ObjectListAsync. This method keeps no copy, so each call
            // runs the load again.
            return await DataHelper.ObjectListAsync<DepartmentAppraisalCriteria>(null, "AppraisalCriteriaFK", EntryID, sqlFilter);
        }
        #endregion

        #region ALL WEB API

        /// <summary>
        /// Arguments follow the shared prefix: the search text through valNull, then page number
        /// and size. The numbers use InvariantCulture, so their digits do not depend on the server
        /// culture. The defaults give page 1 with 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // SysDataSP is static and not assigned in this class, so it must be set before any
            // builder runs. If it is null, C# string concatenation writes nothing in its place.
            return StringTable.Get(5722) + SysDataSP + StringTable.Get(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, StringTable.Get(1525)) + StringTable.Get(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, StringTable.Get(1525)) +
                StringTable.Get(16427) + MyCode.Utils.valNull(search) + StringTable.Get(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + StringTable.Get(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share ALL's prefix and search text and differ
        /// only in the table piece written before id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return StringTable.Get(5722) + SysDataSP + StringTable.Get(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, StringTable.Get(1525)) + StringTable.Get(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, StringTable.Get(1525)) +
                StringTable.Get(16427) + MyCode.Utils.valNull(search) + StringTable.Get(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return StringTable.Get(5722) + SysDataSP + StringTable.Get(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, StringTable.Get(1525)) + StringTable.Get(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, StringTable.Get(1525)) +
                StringTable.Get(16427) + MyCode.Utils.valNull(search) + StringTable.Get(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return StringTable.Get(5722) + SysDataSP + StringTable.Get(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, StringTable.Get(1525)) + StringTable.Get(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, StringTable.Get(1525)) +
                StringTable.Get(16427) + MyCode.Utils.valNull(search) + StringTable.Get(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return StringTable.Get(5722) + SysDataSP + StringTable.Get(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, StringTable.Get(1525)) + StringTable.Get(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, StringTable.Get(1525)) +
                StringTable.Get(16427) + MyCode.Utils.valNull(search) + StringTable.Get(16597) + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CriteriaName { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Static, so one value is shared by every instance and every caller in the process; each
        /// builder reads it at call time.
        /// </summary>
        public static string SysDataSP { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    /// <summary>
    /// Model Search
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AppraisalCriteria_Search
    {
        /// <summary>
        /// Has a public setter and a private getter, with its default taken from StringTable.
        /// Bind(Exclude) keeps MVC model binding from filling it from request data, so only code
        /// can change it, and only Search reads it.
        /// </summary>
        public string SysDataSP { set; private get; } = StringTable.Get(268731);

        /// <summary>
        /// Search
        /// </summary>
        public string Search()
        {
            // Appends a filter only for criteria that are set: the keys when HasValue, and the
            // name when not null. An empty CriteriaName_1 is still appended. Numeric filters pass
            // true to valNull and the text filter passes false. Example: EntryID_1 = 5 with the
            // rest unset adds only the first key piece and valNull("5", true).
            return StringTable.Get(5722) + SysDataSP + StringTable.Get(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, StringTable.Get(1525)) + StringTable.Get(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, StringTable.Get(1525)) +
                (!EntryID_1.HasValue ? "" : (StringTable.Get(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true))) + // Key field
                (!EntryID_2.HasValue ? "" : (StringTable.Get(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true))) + // Key field (to)
                (CriteriaName_1 == null ? "" : (StringTable.Get(268778) + MyCode.Utils.valNull(CriteriaName_1, false)));
        }
        public string CriteriaName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
    }
}
