/*
 * Reads, edits and deletes ProbateNotice rows. Query text is handed to Utils.V, Utils.K or
 * Utils.M, and the results are mapped with DTO.ProbateNotice. Edit and Delete run
 * BusinessLogic.ValidateBeforePost and then ProbateNoticeBeforePost. That method reloads the row
 * by EntryID, requires a matching SysRowVersion, and checks access when the updater differs from
 * the creator. Edit then builds a log of the differing fields and a condition on T.EntryID, and it
 * skips the write entirely when nothing differs. The search overload checks that its string inputs
 * are numbers or dates before they are placed in query text.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Security;
using System.Data;
using System.Data.SqlClient;
using System.Web.Mvc;
using System.Web.Configuration;
using Microsoft.SqlServer;
using Microsoft.SqlServer.Server;
using System.Globalization;
using Newtonsoft.Json;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
	{
        /// <summary>
        /// Returns the first default page with an empty query clause.
        /// </summary>
        public static async Task<List<ProbateNotice>> ProbateNotice()
        {
            return DTO.ProbateNotice(await Utils.V(ErpWeb.Services.Models.ProbateNotice.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<ProbateNotice>> ProbateNotice(int EntryID)
        {
            // The EntryID is formatted with InvariantCulture, so the appended digits do not vary
            // with the current culture.
            return DTO.ProbateNotice(await Utils.V("" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<ProbateNotice>> ProbateNotice(string QueryClause, int PageNumber, int RecordPerPage)
        {
            return DTO.ProbateNotice(await Utils.V(ErpWeb.Services.Models.ProbateNotice.ALL(QueryClause, PageNumber, RecordPerPage)));
        }

        /// <summary>
        /// A null Remarks becomes empty and its single quotes are doubled, so O'Brien becomes
        /// O''Brien. Remarks is placed after the paged query from ALL and followed by
        /// ParameterEntryID.
        /// </summary>
        public static async Task<List<ProbateNotice>> ProbateNotice(string QueryClause, string Remarks, int ParameterEntryID, int PageNumber, int RecordPerPage)
        {
            string SQLString = ErpWeb.Services.Models.ProbateNotice.ALL(QueryClause,
                PageNumber, RecordPerPage) + "" + (Remarks ?? "").Replace("'", "''") + "" + ParameterEntryID.ToString(CultureInfo.InvariantCulture);

            return DTO.ProbateNotice(await Utils.V(SQLString));
        }

        /// <summary>
        /// Each argument must be the text "null" in any case, or else parse. ProbateFK and
        /// NewsPaperFK must parse as int, and DatePublished as a DateTime in the current culture.
        /// For example, "NULL" passes and "12x" throws. A null argument fails at ToLower.
        /// </summary>
        public static async Task<List<ProbateNotice>> ProbateNoticeSearch(string ProbateFK, string DatePublished, string NewsPaperFK)
        {
            int IntValue;
            DateTime DateValue;

            if (ProbateFK.ToLower() != "null" && !int.TryParse(ProbateFK, out IntValue))
                throw new Exception("");

            if (DatePublished.ToLower() != "null" && !DateTime.TryParse(DatePublished, out DateValue))
                throw new Exception("");

            if (NewsPaperFK.ToLower() != "null" && !int.TryParse(NewsPaperFK, out IntValue))
                throw new Exception("");

            // The three strings are appended exactly as the caller passed them, after the checks
            // above.
            return DTO.ProbateNotice(await Utils.V("" + ProbateFK + "" + DatePublished + "" + NewsPaperFK));
        }

        public static async Task<List<ProbateNotice>> Edit(ProbateNotice ProbateNotice)
        {
            await BusinessLogic.ValidateBeforePost(ProbateNotice, Utils.CrudAction.Edit);

            string WhereClause = "";

            string LogDescription = "";
            string ActualValue = "";
            string OldValue = "";
            string NewValue = "";
            var OldProbateNotice = await ProbateNoticeBeforePost(ProbateNotice);

            // For EntryID 42 this makes WhereClause equal to " AND T.EntryID=42".
            ActualValue = Utils.valNull(ProbateNotice.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WhereClause = WhereClause + " AND T.EntryID=" +
                ActualValue;

            OldValue = Utils.valNull(OldProbateNotice.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(ProbateNotice.ProbateFK.ToString(CultureInfo.InvariantCulture), true);

            // Each differing field appends ", Field changed to value" to LogDescription, in the
            // fixed order of these checks.
            if (OldValue != NewValue) LogDescription = LogDescription + ", ProbateFK changed to " +
                NewValue;

            OldValue = Utils.valNull(Utils.ToDateString(OldProbateNotice.DatePublished));
            NewValue = Utils.valNull(Utils.ToDateString(ProbateNotice.DatePublished));

            if (OldValue != NewValue) LogDescription = LogDescription + ", DatePublished changed to " +
                NewValue;

            OldValue = Utils.valNull(OldProbateNotice.NewsPaperFK.ToString(CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(ProbateNotice.NewsPaperFK.ToString(CultureInfo.InvariantCulture), true);

            if (OldValue != NewValue) LogDescription = LogDescription + ", NewsPaperFK changed to " +
                NewValue;

            OldValue = Utils.valNull(OldProbateNotice.ProbateAttachmentFK.ToString(CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(ProbateNotice.ProbateAttachmentFK.ToString(CultureInfo.InvariantCulture), true);

            if (OldValue != NewValue) LogDescription = LogDescription + ", ProbateAttachmentFK changed to " +
                NewValue;

            OldValue = Utils.valNull(OldProbateNotice.UpdatedBy.ToString(), true);
            NewValue = Utils.valNull(ProbateNotice.UpdatedBy.ToString(), true);

            if (OldValue != NewValue) LogDescription = LogDescription + ", UpdatedBy changed to " +
                NewValue;

            OldValue = Utils.valNull(Utils.ToDateString(OldProbateNotice.UpdatedOn));
            NewValue = Utils.valNull(Utils.ToDateString(ProbateNotice.UpdatedOn));

            if (OldValue != NewValue) LogDescription = LogDescription + ", UpdatedOn changed to " +
                NewValue;

            OldValue = Utils.valNull(OldProbateNotice.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            NewValue = Utils.valNull(ProbateNotice.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (OldValue != NewValue) LogDescription = LogDescription + ", IsDeleted changed to " +
                NewValue;

            // No differing field means null is returned and Utils.K is not called.
            if (LogDescription == "") return null;

            // Substring(2) drops the leading ", " from the log. Substring(5) drops the leading "
            // AND ", so the condition becomes "T.EntryID=42".
            return DTO.ProbateNotice(await Utils.K(AppData.SQL_ExecuteReader, 
                LogDescription.Substring(2),
                WhereClause.Substring(5)
                .Replace("WHERE True", "WHERE False")
                ));
        }

        /// <summary>
        /// Returns the int produced by Utils.M, and reaches it only after validation and
        /// ProbateNoticeBeforePost have passed.
        /// </summary>
        public static async Task<int> Delete(ProbateNotice ProbateNotice)
        {
            await BusinessLogic.ValidateBeforePost(ProbateNotice, Utils.CrudAction.Delete);

            string LogDescription = "";
            string ActualValue = "";
            var OldProbateNotice = await ProbateNoticeBeforePost(ProbateNotice);

            ActualValue = ProbateNotice.EntryID.ToString(CultureInfo.InvariantCulture);
            // "null" is the fallback when the id text is empty.
            if (string.IsNullOrEmpty(ActualValue)) ActualValue = "null";
            LogDescription = LogDescription + " AND T.EntryID=" +
                    ActualValue;
            // Substring(5) strips " AND ", so EntryID 42 gives "T.EntryID=42".
            return await Utils.M(AppData.SQL_ExecuteReader,

                LogDescription.Substring(5)
                .Replace("WHERE True", "WHERE False"));
        }

        /// <summary>
        /// Returns the stored notice when the change may proceed. Throws, with an empty message,
        /// when there is not exactly one stored row, when SysRowVersion differs, or when the
        /// permission lookup fails.
        /// </summary>
        private static async Task<ProbateNotice> ProbateNoticeBeforePost(ProbateNotice ProbateNotice)
        {
            var ProbateNotices = await CRUD.ProbateNotice(ProbateNotice.EntryID);

            if (ProbateNotices == null || ProbateNotices.Count != 1) throw new Exception("");

            var OldProbateNotice = ProbateNotices[0];

            if (OldProbateNotice.SysRowVersion != ProbateNotice.SysRowVersion) throw new Exception("");

            // The access checks run only when both ids are present and the updater is not the
            // creator.
            if (ProbateNotice.UpdatedBy.HasValue && OldProbateNotice.CreatedBy.HasValue
                && OldProbateNotice.CreatedBy.Value != ProbateNotice.UpdatedBy.Value)
            {
                var Configs = await DTO.Config("" + ProbateNotice.UpdatedBy.Value.ToString() + "");

                // Any Config row for the updater returns early and skips the user and permission
                // lookups.
                if (Configs != null && Configs.Count > 0) return OldProbateNotice;

                var Users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + "" + Utils.GetSessionValue(Sessions.SessionID, "null")
                    + "" + OldProbateNotice.CreatedBy.Value.ToString()
                    + "" + 1.ToString()
                    + "" + 1.ToString());

                // The permission table is fetched only for an active, non-deleted first user row.
                // If the user lookup fails, the old row is returned without a further check.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Table = await Utils.GetDTAsync("" + ProbateNotice.UpdatedBy.Value.ToString()
                        + "" + OldProbateNotice.CreatedBy.Value.ToString() + "", false, "", "");

                    if (Table == null || Table.Rows.Count == 0 || Table.Rows[0][0].ToString() == "")
                        throw new Exception("");
                }
            }

            return OldProbateNotice;
        }

		/// <summary>
		/// A WhereClause that IsFilterCondition rejects throws "Invalid filter" before Utils.V is
		/// awaited. An accepted one is appended to the paged query from ALL.
		/// </summary>
		public static async Task<List<ProbateNotice>> ProbateNotice(string QueryClause, int PageNumber, int RecordPerPage, string WhereClause)
        {
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            SqlDataReader DataReader_TableNames = await Utils
                     .V(ErpWeb.Services.Models.ProbateNotice.ALL(QueryClause, PageNumber,
                RecordPerPage) + WhereClause)
                     ;

            return DTO.ProbateNotice(DataReader_TableNames);
        }
    }
}
