/*
 * Models one row of tbPollAnswer and turns it into strings. Parent rows (the answer option and the
 * noncorporate) are loaded on first use through DTO queries and kept in private fields.
 * ToStringUrlParameters is the base string, and ToString, ToStringJson and ToStringUrl each escape
 * or strip it in their own way. The static methods and PollAnswer_Search.Search build EXEC text
 * for the procedure named in SysDataSP, passing the session user and session IDs as its first two
 * arguments.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace ErpWeb.Services.Models
{
	[Table("tbPollAnswer", Schema="dbo")]
    public partial class PollAnswer
    {
        /// <summary>
        /// Caches for the two parent navigation properties, filled on the first read that finds a
        /// row and reused after that.
        /// </summary>
        private PollAnswerOption pollAnswerOption;
        private Noncorporate noncorporate;

        public string _ModelName => "PollAnswer";
        public string _TableName => "tbPollAnswer";
        public string _SelectSQL => "SELECT * FROM [dbo].tbPollAnswer";

        /// <summary>
        /// Percent-escapes spaces and '#', then drops every '&amp;'. For example,
        /// "#&amp;EntryID=5&amp;&amp;IsDeleted=False&amp;SysRowVersion=7&amp;#" becomes
        /// "%23EntryID=5IsDeleted=FalseSysRowVersion=7%23".
        /// </summary>
        public override string ToString() => ToStringUrlParameters().Replace(@" ", "%20").Replace(@"#", "%23").Replace(@"&", "");
        /// <summary>
        /// Defaults to withParents = true, so reading this loads parent rows from the database.
        /// After escaping, it undoes "%20" in front of '?' and '&amp;' and deletes every literal
        /// "null" substring, including any inside field values.
        /// </summary>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace(@" ", "%20").Replace(@"#", "%23").Replace(@"%20?", "?").Replace(@"%20&", "&").Replace(@"null", @"");
        /// <summary>
        /// Nullable fields and empty strings are left out. EntryID and PollAnswerOptionFK appear
        /// only when they are 1 or more. IsDeleted and SysRowVersion are always written. With
        /// withParents, each foreign key is replaced by the parent's own string inside tags. Trace:
        /// EntryID=5, PollAnswerOptionFK=0, IsDeleted=false, SysRowVersion=7 and nothing else set
        /// gives "#&amp;EntryID=5&amp;&amp;IsDeleted=False&amp;SysRowVersion=7&amp;#".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) => "#" + (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "&" : "") + (PollAnswerOptionFK <1 ? "" : withParents ? "<PollAnswerOption>" + PollAnswerOptionPollAnswerOptionFK.ToStringUrlParameters(withParents) + "</PollAnswerOption>" : "PollAnswerOptionFK=" + PollAnswerOptionFK.ToString() + "&") + (string.IsNullOrEmpty(ipAddress) ? "" : "&ipAddress=" + ipAddress + "&") + (!NonCorporateFK.HasValue ? "" : withParents ? "<Noncorporate>" + NoncorporateNonCorporateFK.ToStringUrlParameters(withParents) + "</Noncorporate>" : "NonCorporateFK=" + NonCorporateFK.ToString() + "&") + (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "&") + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "&") + "&IsDeleted=" + IsDeleted.ToString() + "&SysRowVersion=" + SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "&") + "#";
        /// <summary>
        /// Strips every '#' and '&amp;' but does no escaping.
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters().Replace(@"#", "").Replace(@"&", "").Replace(@"&", "");

		/// <summary>
		/// Returns null when the key is below 1. FirstOrDefault gives null when no row matches, and
		/// a null result is not stored, so the next read runs the query again.
		/// </summary>
		[ForeignKey("PollAnswerOptionFK"), InverseProperty("PollAnswerPollAnswerOptionFKs")]
		public virtual PollAnswerOption PollAnswerOptionPollAnswerOptionFK => PollAnswerOptionFK >= 1 ? pollAnswerOption ?? (pollAnswerOption = DTO.PollAnswerOption_X("SELECT * FROM tbPollAnswerOption WHERE tbPollAnswerOption.EntryID="+PollAnswerOptionFK.ToString()).FirstOrDefault()) : null;
		/// <summary>
		/// Unlike the option key, this one is tested by HasValue, so a value of 0 still triggers a
		/// query.
		/// </summary>
		[ForeignKey("NonCorporateFK"), InverseProperty("PollAnswerNonCorporateFKs")]
		public virtual Noncorporate NoncorporateNonCorporateFK => NonCorporateFK.HasValue ? noncorporate ?? (noncorporate = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = "+NonCorporateFK.ToString()).FirstOrDefault()) : null;

		/// <summary>
		/// Builds "EXEC &lt;SysDataSP&gt; '&lt;user&gt;', '&lt;session&gt;', &lt;search&gt; ,
		/// &lt;pageNo&gt;, &lt;pageSize&gt;". The numbers use the invariant culture, so pageNo 2
		/// and pageSize 25 always end the text with "2, 25". If SysDataSP is unset, the procedure
		/// name comes out empty.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => "EXEC " + SysDataSP + " '" + (Utils.GetSessionValue(Sessions.UserEntryID)) + "', '" + (Utils.GetSessionValue(Sessions.SessionID)) + "', " + (Utils.valNull(search)) + " , " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext produce the same text for the same id and
		/// search. Nothing in the string tells them apart.
		/// </summary>
		public static string RowFirst(int id, string search = "") => "EXEC " + SysDataSP + " '" + (Utils.GetSessionValue(Sessions.UserEntryID)) + "', '" + (Utils.GetSessionValue(Sessions.SessionID)) + "', " + (Utils.valNull(search)) + " , " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		public static string RowLast(int id, string search = "") => "EXEC " + SysDataSP + " '" + (Utils.GetSessionValue(Sessions.UserEntryID)) + "', '" + (Utils.GetSessionValue(Sessions.SessionID)) + "', " + (Utils.valNull(search)) + " , " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		public static string RowPrevious(int id, string search = "") => "EXEC " + SysDataSP + " '" + (Utils.GetSessionValue(Sessions.UserEntryID)) + "', '" + (Utils.GetSessionValue(Sessions.SessionID)) + "', " + (Utils.valNull(search)) + " , " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		public static string RowNext(int id, string search = "") => "EXEC " + SysDataSP + " '" + (Utils.GetSessionValue(Sessions.UserEntryID)) + "', '" + (Utils.GetSessionValue(Sessions.SessionID)) + "', " + (Utils.valNull(search)) + " , " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public DateTime? Created { get; set; }
	    public DateTime? Modified { get; set; }
	    public string AnswerCode { get; set; }
	    public string AnswerName { get; set; }
	    public int? CreatedBy { get; set; }
	    public DateTime? CreatedOn { get; set; }
	    public string Creator { get; set; }
	    /// <summary>
	    /// Key column. Values below 1 are left out of the URL string.
	    /// </summary>
	    public int EntryID { get; set; }
	    public int Flag { get; set; }
	    public int ID { get; set; }
	    public bool IsDeleted { get; set; }
	    public string Modifier { get; set; }
	    public int? NonCorporateFK { get; set; }
	    public string Note { get; set; }
	    public string Notes { get; set; }
	    public int PollAnswerOptionFK { get; set; }
	    public string PollCode { get; set; }
	    public string PollQuestionCode { get; set; }
	    public string PollQuestionName { get; set; }
	    public string SysRef { get; set; }
	    /// <summary>
	    /// Always written by ToStringUrlParameters, even when it is 0.
	    /// </summary>
	    public long SysRowVersion { get; set; }
	    public int? UpdatedBy { get; set; }
	    public DateTime? UpdatedOn { get; set; }
	    public string ipAddress { get; set; }
	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public static string SysDataSP { get; set; }
	}


    /// <summary>
    /// Model search parameters.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PollAnswer_Search
    {
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? PollAnswerOptionFK_1 { get; set; }
        public int? PollAnswerOptionFK_2 { get; set; }
        public string ipAddress_1 { get; set; }
        public int? NonCorporateFK_1 { get; set; }
        public int? NonCorporateFK_2 { get; set; }
        public string Notes_1 { get; set; }
        public string SearchString { get; set; }

        public PollAnswer_Search() { }
        /// <summary>
        /// Unlike the static builders, every filter is always appended, null or not. The arguments
        /// are positional, so this order has to match the procedure's parameter list.
        /// </summary>
        public string Search()
        {
            // Uses this instance's SysDataSP, not PollAnswer's static one. The class-level Bind
            // attribute keeps it out of model binding, so the caller sets it.
            string returnString = "EXEC " + SysDataSP + " '" + (Utils.GetSessionValue(Sessions.UserEntryID)) + "', '" + (Utils.GetSessionValue(Sessions.SessionID)) + "'";
            // The null-conditional call passes null for an unset value instead of throwing. The
            // true flag is given only to numeric fields.
            returnString = returnString + ", " + Utils.valNull(EntryID_1?.ToString(), true);
            returnString = returnString + ", " + Utils.valNull(EntryID_2?.ToString(), true);
            returnString = returnString + ", " + Utils.valNull(PollAnswerOptionFK_1?.ToString(), true);
            returnString = returnString + ", " + Utils.valNull(PollAnswerOptionFK_2?.ToString(), true);
            returnString = returnString + ", " + Utils.valNull(ipAddress_1);
            returnString = returnString + ", " + Utils.valNull(NonCorporateFK_1?.ToString(), true);
            returnString = returnString + ", " + Utils.valNull(NonCorporateFK_2?.ToString(), true);
            returnString = returnString + ", " + Utils.valNull(Notes_1);

            return returnString;
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
