/*
 * Maps rows of the week-day table and formats one row as text: ToStringUrlParameters builds a
 * marked-up field string, and ToString, ToStringJson and ToStringUrl each rewrite it with string
 * replacements. Static helpers build exec strings for the row procedure named by the shared
 * SysDataSP, one for paged listing and others for moving first, last, previous or next from a
 * given row; they do not run them.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbWeekDayq", Schema = "dbo")]
    public partial class WeekDayq
    {


        /// <summary>
        /// Static, so a value set through SysDataSP changes the procedure in every exec string
        /// built afterwards, for all instances.
        /// </summary>
        private static string _SysDataSP = "mt.tbWebWeekDayqRows";
        public string _ModelName => "WeekDayq";
        public string _TableName => "tbWeekDayq";
        /// <summary>
        /// Lists the same columns as the properties below; NOLOCK makes SQL Server read without
        /// taking shared locks.
        /// </summary>
        public string _SelectSQL => "SELECT [EntryID], [WeekDayName], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] FROM [tbWeekDayq] WITH (NOLOCK) ";

        public override string ToString()
        {
            // Turns each &amp; into & and then drops every &, and removes both ,{ markers, so the
            // fields run together with only their quotes between them.
            return ToStringUrlParameters().Replace("&amp;", "&").Replace(",{", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Keeps the & separators and drops the ,{ markers. Every brace then becomes a
            // temporary @. An @ followed by a quote is replaced by a closing brace, which removes
            // that quote. A quote followed by @ keeps only the quote.
            return ToStringUrlParameters( withParents ).Replace("&amp;", "&").Replace(",{", "").Replace("}", "@").Replace("@\"", "}").Replace("\"@",  "\"");
        }

        public string ToStringUrlParameters( bool withParents = false )
        {
            // IDs below 1, null or empty names and unset nullables are skipped; IsDeleted and
            // SysRowVersion are always written, and dates use the current culture's format.
            // Example: EntryID 3, WeekDayName Mon, IsDeleted false, SysRowVersion 7 gives
            // ,{"EntryID":"3"&amp;"WeekDayName":"Mon"&amp;"IsDeleted":"False"&amp;"SysRowVersion":"7"&amp;,{}.
            return $",{{"
                + $"{((EntryID < 1 ) ? "" : $"\"EntryID\":\"{EntryID}\"&amp;")}"
                + $"{((string.IsNullOrEmpty(WeekDayName)) ? "" :  $"\"WeekDayName\":\"{WeekDayName}\"&amp;")}"
                + $"{((!CreatedBy.HasValue) ? "" :  $"\"CreatedBy\":\"{CreatedBy}\"&amp;")}"
                + $"{((!CreatedOn.HasValue) ? "" :  $"\"CreatedOn\":\"{CreatedOn}\"&amp;")}"
                + $"{((!UpdatedBy.HasValue) ? "" :  $"\"UpdatedBy\":\"{UpdatedBy}\"&amp;")}"
                + $"{((!UpdatedOn.HasValue) ? "" :  $"\"UpdatedOn\":\"{UpdatedOn}\"&amp;")}"
                + $"\"IsDeleted\":\"{IsDeleted}\"&amp;"
                + $"\"SysRowVersion\":\"{SysRowVersion}\"&amp;"
                + $",{{"
                + $"}}";
        }

        public string ToStringUrl()
        {
            // Strips the ,{ markers, the braces and every & character from the default field
            // string.
            return ToStringUrlParameters().Replace(",{", "").Replace("}", "").Replace("&", "");
        }

        /// <summary>
        /// Passes sqlFilter unchanged to DTO.Requestq_X; there is no await, so the call finishes
        /// before the task is returned.
        /// </summary>
        public virtual async Task<ICollection<Requestq>> RequestqWeekDayqFKs(string sqlFilter = "")
        {
            return DTO.Requestq_X(sqlFilter);
        }


        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        //Procs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
                        => $"exec {SysDataSP} @iUserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @iSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @sFilter = {Utils.valNull(search)}, @iPageNumber = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, @iPageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        public static string RowFirst(int id, string search = "")
                        => $"exec {SysDataSP} @iUserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @iSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @sFilter = {Utils.valNull(search)}, @sRelativePosition = '" + GeneralRetrieveType.First + $"', @iRelativeEntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        public static string RowLast(int id, string search = "")
                        => $"exec {SysDataSP} @iUserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @iSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @sFilter = {Utils.valNull(search)}, @sRelativePosition = '" + GeneralRetrieveType.Last + $"', @iRelativeEntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        public static string RowPrevious(int id, string search = "")
                        => $"exec {SysDataSP} @iUserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @iSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @sFilter = {Utils.valNull(search)}, @sRelativePosition = '" + GeneralRetrieveType.Previous + $"', @iRelativeEntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        public static string RowNext(int id, string search = "")
                        => $"exec {SysDataSP} @iUserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID)}, @iSessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}, @sFilter = {Utils.valNull(search)}, @sRelativePosition = '" + GeneralRetrieveType.Next + $"', @iRelativeEntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string WeekDayName { get; set; }
    }
}
