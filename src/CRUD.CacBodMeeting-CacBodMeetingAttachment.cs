/*
 * Reads and writes CacBodMeeting and CacBodMeetingAttachment rows. It builds SQL text from model
 * fields, hands that text to Utils helpers, and maps each returned reader into a list through DTO.
 * Insert, update and delete of an attachment first pass BusinessLogic.ValidateBeforePost. Update
 * and delete then call the local ValidateBeforePost, which reloads the stored row by EntryID,
 * rejects a stale SysRowVersion and applies the cross-user edit check. Update compares every field
 * against that stored row and writes only the columns that differ.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models {
	public partial class CRUD {
        /// <summary>
        /// The query is built from the search text, page and size (defaults 1 and 25), and Filter
        /// is appended verbatim. Filter must therefore pass IsFilterCondition, or the method throws
        /// before any query runs.
        /// </summary>
        public static async Task<List<CacBodMeeting>> GetCacBodMeeting(string VirtualSearch = "", int Page = 1, int Size = 25, string Filter = "") {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.CacBodMeeting.ALL(VirtualSearch, Page, Size) + Filter);
            return DTO.CacBodMeeting(reader);
        }
        public static async Task<List<CacBodMeetingAttachment>> GetCacBodMeetingAttachment()
        {
            // Uses an empty search with the shared default page number and size, so only one
            // default-sized page of attachments comes back.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.CacBodMeetingAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CacBodMeetingAttachment(reader);
        }
        public static async Task<List<CacBodMeetingAttachment>> CacBodMeetingAttachment(int EntryID)
        {
            // EntryID is formatted with the invariant culture so the number has no locale-specific
            // characters. ValidateBeforePost requires this list to hold exactly one row.
            SqlDataReader reader = await Utils.V("SELECT * FROM [CacBodMeetingAttachment] WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CacBodMeetingAttachment(reader);
        }


        /// <summary>
        /// Builds four parallel texts per column: the column list, the value list, a SET clause and
        /// a match clause. Each fragment starts with a separator that is stripped before the call.
        /// Only CacBodMeetingFK and Filename enter the match clause, so those two columns form the
        /// key that Utils.I receives.
        /// </summary>
        public static async Task<List<CacBodMeetingAttachment>> Insert(CacBodMeetingAttachment item) {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string columns = "", whereQuery = "", sqlValue = "", values = "", setQuery = "";
            // Numeric and id fields go to valNull with true, while text and dates go without it.
            // The same sqlValue feeds every fragment of its column.
            sqlValue = Utils.valNull(item.CacBodMeetingFK.ToString(CultureInfo.InvariantCulture), true);
            whereQuery += " AND [CacBodMeetingFK]=" + sqlValue; values += ", " + sqlValue; columns += ", [CacBodMeetingFK]"; setQuery += ", [CacBodMeetingFK]=" + sqlValue;
            sqlValue = Utils.valNull(item.Filename); //value
            whereQuery += " AND [Filename]=" + sqlValue; values += ", " + sqlValue; columns += ", [Filename]"; setQuery += ", [Filename]=" + sqlValue;
            sqlValue = Utils.valNull(item.FileSize.ToString(), true); //value
            values += ", " + sqlValue; columns += ", [FileSize]"; setQuery += ", [FileSize]=" + sqlValue;
            sqlValue = Utils.valNull(item.MimeType); //value
            values += ", " + sqlValue; columns += ", [MimeType]"; setQuery += ", [MimeType]=" + sqlValue;
            sqlValue = Utils.valNull(item.Notes); //value
            values += ", " + sqlValue; columns += ", [Notes]"; setQuery += ", [Notes]=N" + sqlValue;
            sqlValue = Utils.valNull(item.AttachmentType.ToString(), true); //value
            values += ", " + sqlValue; columns += ", [AttachmentType]"; setQuery += ", [AttachmentType]=" + sqlValue;
            sqlValue = Utils.valNull(item.CreatedBy.ToString(), true); //value
            values += ", " + sqlValue; columns += ", [CreatedBy]"; setQuery += ", [CreatedBy]=" + sqlValue;
            sqlValue = Utils.valNull(Utils.ToDateString(item.CreatedOn)); //value
            values += ", " + sqlValue; columns += ", [CreatedOn]"; setQuery += ", [CreatedOn]=" + sqlValue;
            // On insert, UpdatedBy and UpdatedOn are always NULL and IsDeleted is always 0,
            // whatever the item holds.
            sqlValue = "NULL"; //value
            values += ", " + sqlValue; columns += ", [UpdatedBy]"; setQuery += ", [UpdatedBy]=" + sqlValue;
            sqlValue = "NULL"; //value
            values += ", " + sqlValue; columns += ", [UpdatedOn]"; setQuery += ", [UpdatedOn]=" + sqlValue;
            sqlValue = "0"; //value
            values += ", " + sqlValue; columns += ", [IsDeleted]"; setQuery += ", [IsDeleted]=" + sqlValue;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ".
            // Example: FK 7 gives " AND [CacBodMeetingFK]=7 AND [Filename]=…", which becomes
            // "[CacBodMeetingFK]=7 AND [Filename]=…". The ERP_SUPRISE token is turned into NULL in
            // the match clause only.
            SqlDataReader newID = await Utils.I("CacBodMeetingAttachment", columns.Substring(2), values.Substring(2), setQuery.Substring(2), whereQuery.Substring(5).Replace("ERP_SUPRISE", "NULL"));
            return DTO.CacBodMeetingAttachment(newID);
        }



		/// <summary>
		/// Business validation for Edit runs first. The stored row is then reloaded, which throws
		/// on a missing row, a changed SysRowVersion or a refused cross-user edit. CreatedBy and
		/// CreatedOn never enter the SET clause, so an update cannot change them.
		/// </summary>
		public static async Task<List<CacBodMeetingAttachment>> Update(CacBodMeetingAttachment item) {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
			string setQuery = "", whereQuery = "", value = "", savedValue = "";
            CacBodMeetingAttachment SavedItem = await ValidateBeforePost(item);
			value = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
			whereQuery += " AND EntryID= " + value;

			// Each column renders both the incoming and the stored value through valNull and is
			// added only when the two strings differ. Example: if only Filename changed, setQuery
			// is ", [Filename]=…" and a single column is written.
			value = Utils.valNull(item.CacBodMeetingFK.ToString(CultureInfo.InvariantCulture), true); savedValue = Utils.valNull(SavedItem.CacBodMeetingFK.ToString(CultureInfo.InvariantCulture), true); if (value != savedValue) setQuery += ", [CacBodMeetingFK]=" + value; 
			value = Utils.valNull(item.Filename); savedValue = Utils.valNull(SavedItem.Filename); if (value != savedValue) setQuery += ", [Filename]=" + value; 
			value = Utils.valNull(item.FileSize.ToString(), true); savedValue = Utils.valNull(SavedItem.FileSize.ToString(), true); if (value != savedValue) setQuery += ", [FileSize]=" + value; 
			value = Utils.valNull(item.MimeType); savedValue = Utils.valNull(SavedItem.MimeType); if (value != savedValue) setQuery += ", [MimeType]=" + value; 
			value = Utils.valNull(item.Notes); savedValue = Utils.valNull(SavedItem.Notes); if (value != savedValue) setQuery += ", [Notes]=N" + value; 
			value = Utils.valNull(item.AttachmentType.ToString(), true); savedValue = Utils.valNull(SavedItem.AttachmentType.ToString(), true); if (value != savedValue) setQuery += ", [AttachmentType]=" + value; 
			value = Utils.valNull(item.UpdatedBy.ToString(), true); savedValue = Utils.valNull(SavedItem.UpdatedBy.ToString(), true); if (value != savedValue) setQuery += ", [UpdatedBy]=" + value; 
			value = Utils.valNull(Utils.ToDateString(item.UpdatedOn)); savedValue = Utils.valNull(Utils.ToDateString(SavedItem.UpdatedOn)); if (value != savedValue) setQuery += ", [UpdatedOn]=" + value; 
			value = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true); savedValue = Utils.valNull(SavedItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (value != savedValue) setQuery += ", [IsDeleted]=" + value;
            // When nothing differs the method returns null, not an empty list, so callers must
            // handle null.
            if (setQuery == "") return null; //record is not changed, return null
            SqlDataReader newID = await Utils.K("CacBodMeetingAttachment", setQuery.Substring(2), whereQuery.Substring(5).Replace("ERP_SUPRISE", "NULL"));
            return DTO.CacBodMeetingAttachment(newID);
        }



		/// <summary>
		/// Validates for Delete, then reloads the row so that a missing record or stale
		/// SysRowVersion throws before Utils.M gets the EntryID condition. The int from Utils.M is
		/// returned unchanged.
		/// </summary>
		public static async Task<int> Delete (CacBodMeetingAttachment item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
			string whereQuery = "", sqlValue = "";
            CacBodMeetingAttachment SavedItem = await ValidateBeforePost(item);
			sqlValue = item.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(sqlValue)) sqlValue = "NULL"; whereQuery += " AND EntryID= " + sqlValue; 

			return await Utils.M("CacBodMeetingAttachment", whereQuery.Substring(5).Replace("ERP_SUPRISE", "NULL"));
        }

        //BusinessLogic

        public static async Task<CacBodMeetingAttachment> ValidateBeforePost (CacBodMeetingAttachment item)
        {
            // Any count other than exactly one row is treated as not found.
            List<CacBodMeetingAttachment> CacBodMeetingAttachmentForCompare = await CacBodMeetingAttachment(item.EntryID);
            if (CacBodMeetingAttachmentForCompare == null || CacBodMeetingAttachmentForCompare.Count != 1) throw new Exception("Record not found.");
            CacBodMeetingAttachment SavedItem = CacBodMeetingAttachmentForCompare[0];
            //check new and existing items
            if (SavedItem.SysRowVersion != item.SysRowVersion) throw new Exception(ERPMultiLingual.Error_sRecordChangedReload);
            // The permission checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ. An edit by the creator, or one with either id missing, passes straight
            // through.
            if (item.UpdatedBy != null && SavedItem.CreatedBy != null && SavedItem.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // If the Config lookup finds an entry for the updating user, every further check
                // is skipped.
                List<Config> CheckUserSys = await DTO.Config("(\"UpdatedBy\" = " + item.UpdatedBy.Value.ToString() + ")");
                if (CheckUserSys == null || CheckUserSys.Count == 0)
                {
                    List<UserData> CheckUser = await DTO.UserData("UserGroup=(SELECT UserGroup FROM dbo.UserData WHERE entryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ") AND SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + " AND UserEntryID = " + SavedItem.CreatedBy.Value.ToString() + " AND IsActive = " + 1.ToString() + " AND IsDeleted=" + 0.ToString());
                    // If no active, undeleted user row comes back, no exception is raised and the
                    // edit is allowed.
                    if (CheckUser != null && CheckUser.Count > 0 && CheckUser[0].IsActive && !CheckUser[0].IsDeleted) //Check Updated By is the same user group of the original CreatedBy
                    {
                        // Grouping the two users' rows by CompanyCode and keeping groups larger
                        // than one returns a row only when both share a CompanyCode. No row, or a
                        // first value rendered as "NULL", throws Error_UserGroupNotAllowed.
                        DataTable CheckUserCompanyCode= await Utils.GetDTAsync("SELECT CompanyCode FROM dbo.UserData WHERE EntryID IN (" + item.UpdatedBy.Value.ToString() + ", " + SavedItem.CreatedBy.Value.ToString() + ") GROUP BY CompanyCode HAVING COUNT(*) > 1", false, "", "");
                        if (CheckUserCompanyCode == null || CheckUserCompanyCode.Rows.Count == 0 || CheckUserCompanyCode.Rows[0][0].ToString() == "NULL" )
                            throw new Exception(ERPMultiLingual.Error_UserGroupNotAllowed);
                            CheckUserCompanyCode = null;
                    }
                    CheckUser = null;
                    CheckUserSys = null;
                }
            }
            return SavedItem;
        }
    }
}
