/*
 * Creates notify email rows and reads, deletes and authorizes changes to attachment-type rows.
 * Create validates, assembles comma-separated name, value and assignment lists plus an AND-joined
 * match condition, and hands them to Utils.I. The NotifyAttachmentType overloads build query text
 * for Utils.V and map the reader with DTO.NotifyAttachmentType. Delete and PutNotifyAttachmentType
 * both go through GetAuthorizedEntry, which loads the stored row by id and throws on a missing
 * row, a changed SysRowVersion or a failed approval lookup.
 */
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The match condition uses SenderFK, ReceiverFK and NextSendDate only; DateSent and the
        /// audit fields are written but not matched. Each insert carries null UpdatedBy and
        /// UpdatedOn and IsActive 'Y', whatever the entry holds.
        /// </summary>
        public static async Task<List<NotifyEmail>> Create(NotifyEmail entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Create);

            string fieldNames = "";
            string filter = "";
            string val = "";
            string paramValues = "";
            string fieldValues = "";

            val = Utils.valNull(entry.SenderFK.ToString(CultureInfo.InvariantCulture), true);
            filter += " AND [SenderFK]=" + val;
            paramValues += "," + val;
            fieldNames += ",[SenderFK]";
            fieldValues += ",SenderFK=" + val;

            val = Utils.valNull(entry.ReceiverFK.ToString(CultureInfo.InvariantCulture), true);
            filter += " AND [ReceiverFK]=" + val;
            paramValues += "," + val;
            fieldNames += ",[ReceiverFK]";
            fieldValues += ",ReceiverFK=" + val;

            val = Utils.valNull(entry.DateSent.ToDateString());
            paramValues += "," + val;
            fieldNames += ",[DateSent]";
            fieldValues += ",DateSent=" + val;

            val = Utils.valNull(entry.NextSendDate.ToDateString());
            filter += " AND [NextSendDate]=" + val;
            paramValues += "," + val;
            fieldNames += ",[NextSendDate]";
            fieldValues += ",NextSendDate=" + val;

            val = Utils.valNull(entry.CreatedBy.ToString(), true);
            paramValues += "," + val;
            fieldNames += ",[CreatedBy]";
            fieldValues += ",CreatedBy=" + val;

            val = Utils.valNull(entry.CreatedOn.ToDateString());
            paramValues += "," + val;
            fieldNames += ",[CreatedOn]";
            fieldValues += ",CreatedOn=" + val;

            val = "null";
            paramValues += "," + val;
            fieldNames += ",[UpdatedBy]";
            fieldValues += ",UpdatedBy=" + val;

            val = "null";
            paramValues += "," + val;
            fieldNames += ",[UpdatedOn]";
            fieldValues += ",UpdatedOn=" + val;

            val = "'Y'";
            paramValues += "," + val;
            fieldNames += ",[IsActive]";
            fieldValues += ",IsActive=" + val;

            // Substring(1) removes the leading comma of each list and Substring(5) the leading "
            // AND ". Example: filter " AND [SenderFK]=<s> AND [ReceiverFK]=<r> AND
            // [NextSendDate]=<d>" becomes "[SenderFK]=<s> AND [ReceiverFK]=<r> AND
            // [NextSendDate]=<d>".
            SqlDataReader dr = await Utils.I("[dbo].[NotifyEmail]",
                fieldNames.Substring(1),
                paramValues.Substring(1),
                fieldValues.Substring(1),
                filter.Substring(5).Replace(@",WHERE", @"WHERE"));

            return DTO.NotifyEmail(dr);
        }

        /// <summary>
        /// First page with an empty filter and the default page number and size.
        /// </summary>
        public static async Task<List<NotifyAttachmentType>> NotifyAttachmentType()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.NotifyAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NotifyAttachmentType(dr);
        }

        public static async Task<List<NotifyAttachmentType>> NotifyAttachmentType(int entryID)
        {
            // WHERE 1=1 lets the id condition start with AND; GetAuthorizedEntry reads the stored
            // row through this overload.
            SqlDataReader dr = await Utils.V("SELECT * FROM dbo.tbNotifyAttachmentType c WHERE 1=1 AND c.EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.NotifyAttachmentType(dr);
        }

        /// <summary>
        /// Searches Description with LIKE. Text over 150 characters is refused unless it is the
        /// literal "null" in any casing, and description must be non-null because ToLower is called
        /// on it.
        /// </summary>
        public static async Task<List<NotifyAttachmentType>> NotifyAttachmentType(string description)
        {
            if (description.ToLower() != "null" && description.Length > 150)
                throw new Exception("Description cannot exceed 150 characters.");

            SqlDataReader dr = await Utils.V("SELECT * FROM dbo.tbNotifyAttachmentType c WHERE 1=1 AND c.Description LIKE " + Utils.SingleQuotesExceptNull(description));
            return DTO.NotifyAttachmentType(dr);
        }

        public static async Task<List<NotifyAttachmentType>> NotifyAttachmentType(string strAndFilter, int offset, int limit)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.NotifyAttachmentType.ALL(strAndFilter, offset, limit));
            return DTO.NotifyAttachmentType(dr);
        }

        /// <summary>
        /// orderBy must pass IsFilterCondition; orderColumn follows it as a second sort key given
        /// by column position. Example: orderColumn 2 makes the text end with ", 2".
        /// </summary>
        public static async Task<List<NotifyAttachmentType>> NotifyAttachmentType(string strAndFilter, string orderBy, int orderColumn, int offset, int limit)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.NotifyAttachmentType.ALL(strAndFilter, offset, limit) + " ORDER BY " + orderBy + ", " + orderColumn.ToString(CultureInfo.InvariantCulture));
            return DTO.NotifyAttachmentType(dr);
        }

        /// <summary>
        /// orderBy is appended directly to the paged text with no separator, so it must carry its
        /// own leading space and keyword.
        /// </summary>
        public static async Task<List<NotifyAttachmentType>> NotifyAttachmentType(string strAndFilter, int offset, int limit, string orderBy)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.NotifyAttachmentType.ALL(strAndFilter, offset, limit) + orderBy);
            return DTO.NotifyAttachmentType(dr);
        }
		
		/// <summary>
		/// Validates, then calls GetAuthorizedEntry, so a missing row, a changed row version or a
		/// failed approval throws before anything is deleted. The condition "EntryID = &lt;id&gt;",
		/// its leading " AND " cut by Substring(5), goes to Utils.M with "CRUD.Delete", and the
		/// integer it returns is passed back.
		/// </summary>
		public static async Task<int> Delete(NotifyAttachmentType entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Delete);

            string q = "";
            string entryID = "";

            NotifyAttachmentType dbCurrent = await GetAuthorizedEntry(entry);

            entryID = entry.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID)) { entryID = "null"; }

            q += " AND EntryID = " + entryID;
            return await Utils.M("CRUD.Delete", q.Substring(5).Replace(@",WHERE", @"WHERE"));
        }
		
		/// <summary>
		/// Returns the stored row only after its checks pass: exactly one row must come back for
		/// the id, and its SysRowVersion must equal the caller's. When the updater differs from the
		/// creator, a ScApproveUpdateThreshold config row for the updater lets the change through.
		/// Without one, a matching active and undeleted UserData row leads to a ReportsTo lookup,
		/// and a missing row or an empty ReportsTo throws.
		/// </summary>
		private static async Task<NotifyAttachmentType> GetAuthorizedEntry(NotifyAttachmentType entry)
        {
            List<NotifyAttachmentType> dbList = await NotifyAttachmentType(entry.EntryID);
            if (dbList == null || (dbList.Count != 1)) throw new Exception("Data not found.");
            NotifyAttachmentType dbEntry = dbList[0];

            if (dbEntry.SysRowVersion != entry.SysRowVersion)
                throw new Exception("Row has changed. Please reload the page and redo the changes");

            // Skipped when either id is missing or when the updater is the creator.
            if (dbEntry.CreatedBy.HasValue && entry.UpdatedBy.HasValue && dbEntry.CreatedBy.Value != entry.UpdatedBy.Value)
            {
                List<Config> dbThreshold = await DTO.Config("ScApproveUpdateThreshold = "  + entry.UpdatedBy.Value.ToString() + "");
                if (dbThreshold == null || dbThreshold.Count == 0)
                {
                    // The filter takes the session user and session ids, passing "0" and "" as
                    // second arguments to GetSessionValue, uses the creator id as ModuleScreenID,
                    // and requires both read and write to be 1.
                    List<UserData> dbUserAndDoa = await DTO.UserData(
                        "UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                        " AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
                        " AND ModuleScreenID = " + dbEntry.CreatedBy.Value.ToString() + "" +
                        " AND IsReadAllowed=" + 1.ToString() + "" +
                        " AND IsWriteAllowed=" + 1.ToString()
                    );
                    if (dbUserAndDoa != null && dbUserAndDoa.Count > 0 && dbUserAndDoa[0].IsActive && !dbUserAndDoa[0].IsDeleted)
                    {
                        // Looks up the updater's ReportsTo only when the updater is also the
                        // CreatedBy of the NotifyAttachmentType row whose EntryID equals the
                        // creator id.
                        DataTable dtUserReportsTo = await Utils.GetDTAsync("SELECT ReportsTo FROM [dbo].[Users] WHERE EntryID=" + entry.UpdatedBy.Value.ToString() + " AND EntryID IN(SELECT CreatedBy FROM NotifyAttachmentType WHERE EntryID=" + dbEntry.CreatedBy.Value.ToString() + ")");
                        if (dtUserReportsTo == null || dtUserReportsTo.Rows.Count == 0 || dtUserReportsTo.Rows[0][0].ToString() == "")
                        {
                            throw new Exception("Lack of authority - DOA limit has reached. Upline approval required to approve your changes.");
                        }
                    }
                }
            }

            return dbEntry;
        }
    }
}
