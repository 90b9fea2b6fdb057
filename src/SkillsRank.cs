/*
 * Maps a skill-to-rank row, with a start and an end pay-grade key, onto dbo.tbSkillsRank, and
 * builds SQL text and string forms around it. The foreign-key navigation properties load their
 * parent Skills, Rank or PayGrade row on first read and cache it in the instance. ToStringJson
 * defaults to withParents true, so serializing can run those parent queries. Static row methods
 * and the companion search class build exec strings for a stored procedure held in a settable
 * SysDataSP, starting with the session's user id and session id. The search class appends only the
 * bounds that have values, as named parameters.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// SkillsRank (Skill vs rank pay grade levels) model.
    /// </summary>
    [Table("tbSkillsRank", Schema = "dbo")]
    public class SkillsRank
    {
        #region Model
        /// <summary>
        /// Primary key. ToStringUrlParameters leaves it out when it is below 1, so an unsaved
        /// entity with EntryID 0 serializes without it.
        /// </summary>
        [Key]
        [Column(Order = 0), Required(ErrorMessage = "{0} is required!")]
        public int EntryID { get; set; }

        /// <summary>
        /// Marked obsolete in favour of the navigation property's EntryID, but this int still
        /// drives both the lazy getter and the string output, and any value below 1 counts as
        /// unset.
        /// </summary>
        [Obsolete("Use (" + nameof(SkillsSkillsFK) + "." + nameof(Skills.EntryID) + ")")]
        [Column(Order = 1), Required(ErrorMessage = "{0} is required!")]
        public int SkillsFK { get; set; }

        /// <summary>
        /// Same role as SkillsFK, for the Rank parent: a value of 0 skips both the lookup and the
        /// field in ToStringUrlParameters.
        /// </summary>
        [Obsolete("Use (" + nameof(RankRankFK) + "." + nameof(Rank.EntryID) + ")")]
        [Column(Order = 2), Required(ErrorMessage = "{0} is required!")]
        public int RankFK { get; set; }

        /// <summary>
        /// Start pay-grade key, stored as an explicit int column; it shares tbPayGrade with
        /// PayGradeEndFK, but each key has its own cached parent.
        /// </summary>
        [Obsolete("Use (" + nameof(PayGradePayGradeStartFK) + "." + nameof(PayGrade.EntryID) + ")")]
        [Column(Order = 3, TypeName = "int"), Required(ErrorMessage = "{0} is required!")]
        public int PayGradeStartFK { get; set; }

        /// <summary>
        /// End pay-grade key; it loads and caches separately from the start key, even when both
        /// hold the same id.
        /// </summary>
        [Obsolete("Use (" + nameof(PayGradePayGradeEndFK) + "." + nameof(PayGrade.EntryID) + ")")]
        [Column(Order = 4, TypeName = "int"), Required(ErrorMessage = "{0} is required!")]
        public int PayGradeEndFK { get; set; }
        #endregion

        #region Optional Model

        /// <summary>
        /// Audit fields are nullable, and ToStringUrlParameters omits each one while it has no
        /// value.
        /// </summary>
        public int? CreatedBy { get; set; }

        /// <summary>
        /// When serialized, this goes through DateTime.ToString with the current culture, so its
        /// text depends on the server's locale.
        /// </summary>
        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Always serialized, as True or False from bool.ToString.
        /// </summary>
        [Column(Order = 900)]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Always serialized, even when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Limited to 500 characters. ConvertEmptyStringToNull false keeps a posted empty string as
        /// empty. The serializer skips null or empty values and writes others between &amp;quot;
        /// markers without escaping.
        /// </summary>
        [Column(Order = 98), StringLength(500,ErrorMessage = "* {0} max {1}!"), DisplayFormat(ConvertEmptyStringToNull = false)]
        public string SysRef { get; set; }

        // Page of a paged list request (CRUD.SkillsTop10Paginated); not columns.
        public int PageNo { get; set; }
        /// <summary>
        /// Neither PageNo nor PageSize appears in _SelectSQL or in ToStringUrlParameters.
        /// </summary>
        public int PageSize { get; set; }

        #endregion

        #region Parent Entities
        #region SkillsSkillsFK
        /// <summary>
        /// Getter-only navigation property; InverseProperty names the matching collection on
        /// Skills.
        /// </summary>
        [InverseProperty("SkillsRankSkillsFKs")]
        [ForeignKey(nameof(SkillsFK))]
        public virtual Skills SkillsSkillsFK
        {
            // With SkillsFK = 7, the first read passes "SELECT * FROM tbSkills WHERE EntryID = 7"
            // to DTO.Skills_X and keeps the first row. Later reads return the cached row. A key
            // below 1 returns null without a query. If no row is found, the cache stays null, so
            // the next read queries again. Changing SkillsFK afterwards does not refresh a parent
            // already cached.
            get { return this.SkillsFK >= 1 ? _SkillsSkillsFK ?? (_SkillsSkillsFK = DTO.Skills_X("SELECT * FROM tbSkills WHERE EntryID = " + this.SkillsFK).FirstOrDefault()) : null; }
        }
        /// <summary>
        /// Per-instance cache filled by the getter above and never reset by this class.
        /// </summary>
        private Skills _SkillsSkillsFK;
        #endregion

        #region RankRankFK
        [InverseProperty("SkillsRankRankFKs")]
        [ForeignKey(nameof(RankFK))]
        public virtual Rank RankRankFK
        {
            // Same lazy pattern against tbRank, keyed by RankFK.
            get { return this.RankFK >= 1 ? _RankRankFK ?? (_RankRankFK = DTO.Rank_X("SELECT * FROM tbRank WHERE EntryID = " + this.RankFK).FirstOrDefault()) : null; }
        }
        private Rank _RankRankFK;
        #endregion

        #region PayGradePayGradeStartFK
        [InverseProperty("SkillsRankPayGradeStartFKs")]
        [ForeignKey(nameof(PayGradeStartFK))]
        public virtual PayGrade PayGradePayGradeStartFK
        {
            // Queries tbPayGrade with PayGradeStartFK and caches into its own field, separate from
            // the end grade.
            get { return this.PayGradeStartFK >= 1 ? _PayGradePayGradeStartFK ?? (_PayGradePayGradeStartFK = DTO.PayGrade_X("SELECT * FROM tbPayGrade WHERE EntryID = " + this.PayGradeStartFK).FirstOrDefault()) : null; }
        }
        private PayGrade _PayGradePayGradeStartFK;
        #endregion

        #region PayGradePayGradeEndFK
        [InverseProperty("SkillsRankPayGradeEndFKs")]
        [ForeignKey(nameof(PayGradeEndFK))]
        public virtual PayGrade PayGradePayGradeEndFK
        {
            // Queries tbPayGrade with PayGradeEndFK. When ToStringUrlParameters runs with
            // withParents true, this grade is serialized recursively as well.
            get { return this.PayGradeEndFK >= 1 ? _PayGradePayGradeEndFK ?? (_PayGradePayGradeEndFK = DTO.PayGrade_X("SELECT * FROM tbPayGrade WHERE EntryID = " + this.PayGradeEndFK).FirstOrDefault()) : null; }
        }
        private PayGrade _PayGradePayGradeEndFK;
        #endregion
        #endregion

        #region Children Entities
        #endregion

        #region Attributes and Constructors
        /// <summary>
        /// Creates an empty SkillsRank.
        /// </summary>
        public SkillsRank() : base()
        {
        }

        /// <summary>
        /// Constant names that identify this entity to code working across models.
        /// </summary>
        public string _ModelName { get { return "SkillsRank"; } }
        public string _TableName { get { return "tbSkillsRank"; } }
        /// <summary>
        /// Aliases the table as x and selects every mapped column, leaving out PageNo and PageSize.
        /// The audit columns are written without the alias.
        /// </summary>
        public string _SelectSQL { get { return @"

		select

			/* SkillsRank - Skill vs rank pay grade levels */
			x.EntryID, 
			x.SkillsFK, 
			x.RankFK, 
			x.PayGradeStartFK, 
			x.PayGradeEndFK, 

			CreatedBy, /* 99 */
			CreatedOn, /* 99 */
			UpdatedBy, /* 99 */
			UpdatedOn, /* 99 */
			x.IsDeleted, /* 99 */
			x.SysRowVersion, /* 99 */
			x.SysRef /* 99 */

		from [dbo].[tbSkillsRank] as x

	"; } }

		/// <summary>
		/// Get JSON of current SkillsRank object. Then return as a single string.
		/// </summary>
		/// <returns></returns>
		public override string ToString() { return this.ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("&quot;", "\\\""); }

		/// <summary>
		/// Get JSON of current SkillsRank object, Then Json keys wrapped with "". Then return as string.
		/// </summary>
		/// <returns></returns>
		public string ToStringJson(bool withParents = true) { return this.ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]").Replace("\"", "&quot;").Replace("|$", "{'").Replace("$|", "'}"); }

		/// <summary>
		/// Get URL parameters of current SkillsRank object, Then Json keys wrapped with "". Then return as string.
		/// </summary>
		/// <returns></returns>
		public string ToStringUrlParameters(bool withParents = false) { return "{" + (EntryID < 1 ? "" : "&quot;EntryID&quot;:" + EntryID.ToString() + ",") + (SkillsFK < 1 ? "" : // SkillsFK / SkillsSkillsFK!
			withParents ? "&quot;SkillsSkillsFK&quot;:" + SkillsSkillsFK.ToStringUrlParameters(withParents) + "," : "&quot;SkillsFK&quot;:" + SkillsFK.ToString() + ",") + (RankFK < 1 ? "" : // RankFK / RankRankFK!
			withParents ? "&quot;RankRankFK&quot;:" + RankRankFK.ToStringUrlParameters(withParents) + "," : "&quot;RankFK&quot;:" + RankFK.ToString() + ",") + (PayGradeStartFK < 1 ? "" : // PayGradeStartFK / PayGradePayGradeStartFK!
			withParents ? "&quot;PayGradePayGradeStartFK&quot;:" + PayGradePayGradeStartFK.ToStringUrlParameters(withParents) + "," : "&quot;PayGradeStartFK&quot;:" + PayGradeStartFK.ToString() + ",") + (PayGradeEndFK < 1 ? "" : // PayGradeEndFK / PayGradePayGradeEndFK!
			withParents ? "&quot;PayGradePayGradeEndFK&quot;:" + PayGradePayGradeEndFK.ToStringUrlParameters(withParents) + "," : "&quot;PayGradeEndFK&quot;:" + PayGradeEndFK.ToString() + ",") + (!CreatedBy.HasValue ? "" : "&quot;CreatedBy&quot;:" + CreatedBy.ToString() + ",") + (!CreatedOn.HasValue ? "" : "&quot;CreatedOn&quot;:" + CreatedOn.ToString() + ",") + (!UpdatedBy.HasValue ? "" : "&quot;UpdatedBy&quot;:" + UpdatedBy.ToString() + ",") + (!UpdatedOn.HasValue ? "" : "&quot;UpdatedOn&quot;:" + UpdatedOn.ToString() + ",") + "&quot;IsDeleted&quot;:" + IsDeleted.ToString() + "," + "&quot;SysRowVersion&quot;:" + SysRowVersion.ToString() + "," + (string.IsNullOrEmpty(SysRef) ? "" : "&quot;SysRef&quot;:&quot;" + SysRef + "&quot;,") + "}"; }

		/// <summary>
		/// Get URL parameters of current SkillsRank object, Then Json keys wrapped with "". Then return as string.
		/// </summary>
		/// <returns></returns>
		public string ToStringUrl() { return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&quot;", ""); }
		#endregion
		#region Static Methods
		/// <summary>
		/// The setter is public but the getter is private, so outside code can redirect the
		/// procedure but not read it. Being static, the value is shared by every caller in the
		/// process.
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		private static string _SysDataSP = "dbo.stp_AR_ALL";
		/// <summary>
		/// Example: search "abc", page 2, size 25 gives "exec dbo.stp_AR_ALL '&lt;user id&gt;',
		/// '&lt;session id&gt;', " followed by Utils.valNull("abc"), then ", 2, 25". Invariant
		/// culture keeps the numbers free of locale separators.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		/// <summary>
		/// Instead of paging values, it passes the literal model name 'SkillsRank' and the row id
		/// after the search argument.
		/// </summary>
		public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 'SkillsRank', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		/// <summary>
		/// Builds its text with the same layout as RowFirst: the session ids, the search,
		/// 'SkillsRank' and id.
		/// </summary>
		public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 'SkillsRank', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 'SkillsRank', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 'SkillsRank', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
		#endregion
    }
    #region SkillsRank_Search Class
	/// <summary>
	/// SkillsRank_Search (Skill vs rank pay grade levels) search model.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class SkillsRank_Search
	{
		#region Optional Model
		/// <summary>
		/// EntryID (SkillsRank) search field. 
		/// <para>Allow Edit</para>
		/// <para>Allow Null</para>
		/// </summary>
		public Nullable<int> EntryID_1 { get; set; }
		/// <summary>
		/// Each bound of a pair is optional and is sent on its own. A null _1 or _2 adds no
		/// parameter at all.
		/// </summary>
		public Nullable<int> EntryID_2 { get; set; }
		/// <summary>
		/// SkillsFK / SkillsSkillsFK (Skills) search field. 
		/// <para>Allow Edit</para>
		/// <para>Allow Null</para>
		/// </summary>
		public Nullable<int> SkillsFK_1 { get; set; }
		public Nullable<int> SkillsFK_2 { get; set; }
		/// <summary>
		/// RankFK / RankRankFK (Rank) search field. 
		/// <para>Allow Edit</para>
		/// <para>Allow Null</para>
		/// </summary>
		public Nullable<int> RankFK_1 { get; set; }
		public Nullable<int> RankFK_2 { get; set; }
		/// <summary>
		/// PayGradeStartFK / PayGradePayGradeStartFK (PayGrade) search field. 
		/// <para>Allow Edit</para>
		/// <para>Allow Null</para>
		/// </summary>
		public Nullable<int> PayGradeStartFK_1 { get; set; }
		/// <summary>
		/// Bounds on the start pay-grade key.
		/// </summary>
		public Nullable<int> PayGradeStartFK_2 { get; set; }
		/// <summary>
		/// PayGradeEndFK / PayGradePayGradeEndFK (PayGrade) search field. 
		/// <para>Allow Edit</para>
		/// <para>Allow Null</para>
		/// </summary>
		public Nullable<int> PayGradeEndFK_1 { get; set; }
		/// <summary>
		/// Bounds on the end pay-grade key.
		/// </summary>
		public Nullable<int> PayGradeEndFK_2 { get; set; }
		#endregion

		#region Procedures
		/// <summary>
		/// An instance value, independent of the static SkillsRank.SysDataSP. The Bind(Exclude) on
		/// the class keeps MVC model binding from filling it from a request.
		/// </summary>
		private string _SysDataSP = "dbo.stp_AR_ALL";
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// Create SQL exec string to stored procedure from search!
		/// </summary>
		/// <returns></returns>
		public string Search() { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + (!EntryID_1.HasValue ? "" : " , @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : " , @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) + (!SkillsFK_1.HasValue ? "" : " , @SkillsFK_1 = " + Utils.valNull(SkillsFK_1.ToString(), true)) + (!SkillsFK_2.HasValue ? "" : " , @SkillsFK_2 = " + Utils.valNull(SkillsFK_2.ToString(), true)) + (!RankFK_1.HasValue ? "" : " , @RankFK_1 = " + Utils.valNull(RankFK_1.ToString(), true)) + (!RankFK_2.HasValue ? "" : " , @RankFK_2 = " + Utils.valNull(RankFK_2.ToString(), true)) + (!PayGradeStartFK_1.HasValue ? "" : " , @PayGradeStartFK_1 = " + Utils.valNull(PayGradeStartFK_1.ToString(), true)) + (!PayGradeStartFK_2.HasValue ? "" : " , @PayGradeStartFK_2 = " + Utils.valNull(PayGradeStartFK_2.ToString(), true)) + (!PayGradeEndFK_1.HasValue ? "" : " , @PayGradeEndFK_1 = " + Utils.valNull(PayGradeEndFK_1.ToString(), true)) + (!PayGradeEndFK_2.HasValue ? "" : " , @PayGradeEndFK_2 = " + Utils.valNull(PayGradeEndFK_2.ToString(), true)); }
		#endregion
	}
	#endregion
}
