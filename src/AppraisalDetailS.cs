/*
 * Maps one row of the appraisal details table, which holds an appraisal key, a department
 * criterion key, a score and notes. It renders the row as text or builds command strings the same
 * way as the criteria model. It also has two parent references that are loaded on first access
 * through DTO and kept in private fields. When withParents is true, ToStringUrlParameters can
 * embed each parent's own parameter text. ToStringJson asks for parents by default, so calling it
 * may run those lookups, while ToString and ToStringUrl pass false and never do. The search class
 * builds a filter command from optional pairs of key and score values plus a notes filter.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Net.Mail;
using System.Net.Http;
using System.Net.Http.Headers;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using A;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model : - - tbAppraisalDetails
    /// </summary>
    [Table("tbAppraisalDetails", Schema = "dbo")]
    public partial class AppraisalDetails
    {
        /// <summary>
        /// Model Name (Human readable)
        /// </summary>
        public string _ModelName => StringTable.Get(268819);

        /// <summary>
        /// Database TableName
        /// </summary>
        public string _TableName => StringTable.Get(268852);

        /// <summary>
        /// Main Select SQL
        /// </summary>
        public string _SelectSQL => StringTable.Get(268889);

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            // Uses the default withParents of false, so no parent lookup happens; the last
            // replacement deletes every separator piece.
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
            // Because withParents defaults to true here, each foreign key of 1 or more makes the
            // matching parent property load its row before any text is produced.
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
            // A foreign key below 1 writes nothing at all, not even an alternate piece, unlike the
            // other absent fields. With withParents true, the parent's ToStringUrlParameters is
            // called with the same flag and wrapped in label and closing pieces; this relies on
            // the lookup finding a row for that key. ActualScore below 1 takes its alternate
            // piece, so a score of 0 looks like no score. Example: AppraisalFK 4 with withParents
            // false writes label piece, "4", separator piece.
            return StringTable.Get(8419) +
                (EntryID >= 1 ? (StringTable.Get(15084) + EntryID.ToString() + StringTable.Get(6461)) : StringTable.Get(15109)) +// Key field
                (AppraisalFK < 1 ? ("") : withParents ? (StringTable.Get(268997) + AppraisalAppraisalFK.ToStringUrlParameters(withParents) + StringTable.Get(3607)) : (StringTable.Get(268964) + AppraisalFK.ToString() + StringTable.Get(6461))) +
                (DepartmentAppraisalCriteriaFK < 1 ? ("") : withParents ? (StringTable.Get(269099) + DepartmentAppraisalCriteriaDepartmentAppraisalCriteriaFK.ToStringUrlParameters(withParents) + StringTable.Get(3607)) : (StringTable.Get(269030) + DepartmentAppraisalCriteriaFK.ToString() + StringTable.Get(6461))) +
                (ActualScore < 1 ? (StringTable.Get(269201)) : (StringTable.Get(269168) + ActualScore.ToString() + StringTable.Get(6461))) +
                (string.IsNullOrEmpty(Notes) ? StringTable.Get(15845) : (StringTable.Get(15824) + Notes + StringTable.Get(6461))) +
                (!CreatedBy.HasValue ? StringTable.Get(15897) : (StringTable.Get(15868) + CreatedBy.ToString() + StringTable.Get(6461))) +
                (!CreatedOn.HasValue ? StringTable.Get(15957) : (StringTable.Get(15928) + CreatedOn.ToString() + StringTable.Get(6461))) +
                (!UpdatedBy.HasValue ? StringTable.Get(16017) : (StringTable.Get(15988) + UpdatedBy.ToString() + StringTable.Get(6461))) +
                (!UpdatedOn.HasValue ? StringTable.Get(16077) : (StringTable.Get(16048) + UpdatedOn.ToString() + StringTable.Get(6461))) +
                StringTable.Get(16108) + IsDeleted.ToString() +
                StringTable.Get(16137) + SysRowVersion.ToString() + StringTable.Get(6461) +
                (string.IsNullOrEmpty(SysRef) ? StringTable.Get(16199) : (StringTable.Get(16176) + SysRef + StringTable.Get(6461))) +
                StringTable.Get(16224);
        }

        /// <summary>
        /// ToString only String and Int Values
        /// </summary>
        public string ToStringUrl()
        {
            // Deletes the opening piece, the closing piece that ToStringUrlParameters appends, and
            // every separator piece; parents are never included.
            return ToStringUrlParameters()
                .Replace(StringTable.Get(8419), "")
                .Replace(StringTable.Get(16224), "")
                .Replace(StringTable.Get(6461), "");
        }

        #region Foreign Keys
        /// <summary>
        /// Foreign Key (AppraisalFK) : AppraisalDetails -> Appraisal
        /// </summary>
        [ForeignKey("AppraisalFK")]
        [InverseProperty("AppraisalDetailsAppraisalFKs")]
        public virtual Appraisal AppraisalAppraisalFK => AppraisalFK < 1 ? null : (_AppraisalFK ?? (_AppraisalFK = DTO.Appraisal_X(StringTable.Get(269236) + AppraisalFK.ToString()).FirstOrDefault()));
        /// <summary>
        /// Cache for AppraisalAppraisalFK. A key below 1 returns null without any lookup. Otherwise
        /// the first row from DTO.Appraisal_X, for a filter built from a table piece and the key,
        /// is stored here and reused. Because ?? skips the lookup only when this field is not null,
        /// a key with no matching row is looked up again on every access. Once filled, the field is
        /// returned for as long as the object lives, whatever AppraisalFK holds later.
        /// </summary>
        Appraisal _AppraisalFK;

        /// <summary>
        /// Foreign Key (DepartmentAppraisalCriteriaFK) : AppraisalDetails -> DepartmentAppraisalCriteria
        /// </summary>
        [ForeignKey("DepartmentAppraisalCriteriaFK")]
        [InverseProperty("AppraisalDetailsDepartmentAppraisalCriteriaFKs")]
        public virtual DepartmentAppraisalCriteria DepartmentAppraisalCriteriaDepartmentAppraisalCriteriaFK => DepartmentAppraisalCriteriaFK < 1 ? null : (_DepartmentAppraisalCriteriaFK ?? (_DepartmentAppraisalCriteriaFK = DTO.DepartmentAppraisalCriteria_X(StringTable.Get(269333) + DepartmentAppraisalCriteriaFK.ToString()).FirstOrDefault()));
        /// <summary>
        /// Cache for the department criterion parent, filled the same way through
        /// DTO.DepartmentAppraisalCriteria_X with its own filter piece; a key below 1 returns null
        /// without a lookup.
        /// </summary>
        DepartmentAppraisalCriteria _DepartmentAppraisalCriteriaFK;
        #endregion

        #region ALL WEB API

        /// <summary>
        /// Same shape as the criteria model's builders, but reads this class's own static
        /// SysDataSP, so the two models can point at different values.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return StringTable.Get(5722) + SysDataSP + StringTable.Get(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, StringTable.Get(1525)) + StringTable.Get(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, StringTable.Get(1525)) +
                StringTable.Get(16427) + MyCode.Utils.valNull(search) + StringTable.Get(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + StringTable.Get(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The four row builders differ only in the table piece written before id; search passes
        /// through valNull as in ALL.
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
        /// <summary>
        /// ToStringUrlParameters writes the alternate piece for any value below 1, so 0 and
        /// negative scores are not written as numbers.
        /// </summary>
        public int ActualScore { get; set; }
        public int AppraisalFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int DepartmentAppraisalCriteriaFK { get; set; }
        public int EntryID { get; set; }
        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Static and shared by every instance; it must be assigned before the builders run.
        /// </summary>
        public static string SysDataSP { get; set; }
        /// <summary>
        /// Written last before the closing piece; null or empty gives its alternate piece.
        /// </summary>
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    /// <summary>
    /// Model Search
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AppraisalDetails_Search
    {
        /// <summary>
        /// An instance setting, unlike the model's static one. It is excluded from MVC binding so
        /// request data cannot set it, and its private getter means only Search reads it.
        /// </summary>
        public string SysDataSP { set; private get; } = StringTable.Get(269467);

        /// <summary>
        /// Search
        /// </summary>
        public string Search()
        {
            // Each _1 and _2 member is sent as a separate piece, and only when set, so a caller
            // may give either one alone. Numeric values pass true to valNull and Notes_1 passes
            // false. Notes_1 is skipped only when null, so an empty string is still sent. Example:
            // ActualScore_1 = 3 and ActualScore_2 = 5 add both score pieces with "3" and "5",
            // while ActualScore_2 = 5 alone adds only the second.
            return StringTable.Get(5722) + SysDataSP + StringTable.Get(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, StringTable.Get(1525)) + StringTable.Get(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, StringTable.Get(1525)) +
                (!EntryID_1.HasValue ? "" : (StringTable.Get(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true))) + // Key field
                (!EntryID_2.HasValue ? "" : (StringTable.Get(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true))) + // Key field (to)
                (!AppraisalFK_1.HasValue ? "" : (StringTable.Get(269512) + MyCode.Utils.valNull(AppraisalFK_1.ToString(), true))) +
                (!AppraisalFK_2.HasValue ? "" : (StringTable.Get(269551) + MyCode.Utils.valNull(AppraisalFK_2.ToString(), true))) +
                (!DepartmentAppraisalCriteriaFK_1.HasValue ? "" : (StringTable.Get(269590) + MyCode.Utils.valNull(DepartmentAppraisalCriteriaFK_1.ToString(), true))) +
                (!DepartmentAppraisalCriteriaFK_2.HasValue ? "" : (StringTable.Get(269665) + MyCode.Utils.valNull(DepartmentAppraisalCriteriaFK_2.ToString(), true))) +
                (!ActualScore_1.HasValue ? "" : (StringTable.Get(269740) + MyCode.Utils.valNull(ActualScore_1.ToString(), true))) +
                (!ActualScore_2.HasValue ? "" : (StringTable.Get(269779) + MyCode.Utils.valNull(ActualScore_2.ToString(), true))) +
                (Notes_1 == null ? "" : (StringTable.Get(17503) + MyCode.Utils.valNull(Notes_1, false)));
        }
        public int? ActualScore_1 { get; set; }
        public int? ActualScore_2 { get; set; }
        public int? AppraisalFK_1 { get; set; }
        public int? AppraisalFK_2 { get; set; }
        public int? DepartmentAppraisalCriteriaFK_1 { get; set; }
        public int? DepartmentAppraisalCriteriaFK_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// Null means no notes filter; any other value, empty included, is sent.
        /// </summary>
        public string Notes_1 { get; set; }
    }
}
