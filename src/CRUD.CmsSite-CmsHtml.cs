/*
 * Reads, creates, edits and soft-deletes CmsSite rows, and runs filtered CmsHtml searches, by
 * building SQL text that Utils.V runs for reads and Utils.I, Utils.K and Utils.M run for writes;
 * DTO methods map each reader to a list. Every write first calls BusinessLogic.ValidateBeforePost.
 * Edit and Delete then call CmsSiteDbRecord, which reloads the row, compares SysRowVersion and may
 * check the updater's permission. Each write builds its separated lists in step and strips the
 * first separator just before the call.
 */
using Newtonsoft.Json;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		#region "CmsSite"

		public static async Task<List<CmsSite>> CmsSite()
		{
			using (SqlDataReader dr = await Utils.V(Models.CmsSite.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
			{
				return DTO.CmsSite(dr);
			}
		}
		/// <summary>
		/// Each argument is either the text "null" in any letter case, which becomes an IS NULL
		/// test, or a real value. CmsClientFK must then parse as an int, and SiteName may hold at
		/// most 250 characters. A null argument throws on ToLower. For example, ("NULL", "Main")
		/// yields CmsClientFK IS NULL AND SiteName= followed by Main as rendered by
		/// Utils.SingleQuotesExceptNull.
		/// </summary>
		public static async Task<List<CmsSite>> CmsSite(string CmsClientFK, string SiteName)
		{
			int clientFK;
			if (CmsClientFK.ToLower() != "null" && !int.TryParse(CmsClientFK, out clientFK))
			{
				throw new System.Exception("Invalid value for CmsClientFK");
			}
			if (SiteName.ToLower() != "null" && SiteName.Length > 250)
			{
				throw new System.Exception("SiteName is longer than 250 characters");
			}
			using (SqlDataReader dr = await Utils.V("SELECT * FROM CmsSite WHERE IsDeleted=0 AND CmsClientFK" + (CmsClientFK.ToLower() == "null" ? " IS NULL" : "=" + CmsClientFK) + " AND SiteName" + (SiteName.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(SiteName))))
			{
				return DTO.CmsSite(dr);
			}
		}
		/// <summary>
		/// Rows with IsDeleted other than 0 are excluded, so CmsSiteDbRecord, and with it Edit and
		/// Delete, reports such a row as not found.
		/// </summary>
		public static async Task<List<CmsSite>> CmsSite(int EntryID)
		{
			using (SqlDataReader dr = await Utils.V("SELECT * FROM CmsSite WHERE IsDeleted=0 AND EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)))
			{
				return DTO.CmsSite(dr);
			}
		}
		/// <summary>
		/// QAUD collects only the CmsClientFK and SiteName equality tests, joined by AND. INrows
		/// and INvalues collect the names and values of all eight columns, and UPD the matching
		/// column=value pairs.
		/// </summary>
		public static async Task<List<CmsSite>> Create(CmsSite sentRecord)
		{
			await BusinessLogic.ValidateBeforePost(sentRecord, Utils.CrudAction.Create);
			string INrows = ""; string QAUD = ""; string colVal = ""; string INvalues = ""; string UPD = "";

			colVal = Utils.valNull(sentRecord.CmsClientFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			QAUD = QAUD + " AND CmsClientFK=" + colVal;
			INrows = INrows + ",CmsClientFK"; INvalues = INvalues + "," + colVal;
			UPD = UPD + ",CmsClientFK=" + colVal;

			colVal = Utils.valNull(sentRecord.SiteName);
			QAUD = QAUD + " AND SiteName=" + colVal;
			INrows = INrows + ",SiteName"; INvalues = INvalues + "," + colVal;
			UPD = UPD + ",SiteName=" + colVal;

			colVal = Utils.valNull(sentRecord.RootUrl);
			INrows = INrows + ",RootUrl"; INvalues = INvalues + "," + colVal;
			UPD = UPD + ",RootUrl=" + colVal;

			colVal = Utils.valNull(sentRecord.CreatedBy.ToString(), true);
			INrows = INrows + ",CreatedBy"; INvalues = INvalues + "," + colVal;
			UPD = UPD + ",CreatedBy=" + colVal;

			colVal = Utils.valNull(Utils.ToDateString(sentRecord.CreatedOn));
			INrows = INrows + ",CreatedOn"; INvalues = INvalues + "," + colVal;
			UPD = UPD + ",CreatedOn=" + colVal;

			// A new row always starts with no updater, no update time and IsDeleted 0, whatever
			// the sent record holds.
			colVal = "NULL";
			INrows = INrows + ",UpdatedBy"; INvalues = INvalues + "," + colVal;
			UPD = UPD + ",UpdatedBy=" + colVal;

			colVal = "NULL";
			INrows = INrows + ",UpdatedOn"; INvalues = INvalues + "," + colVal;
			UPD = UPD + ",UpdatedOn='" + colVal;

			colVal = "0";
			INrows = INrows + ",IsDeleted"; INvalues = INvalues + "," + colVal;
			UPD = UPD + ",IsDeleted=" + colVal;

			// Substring(1) drops the leading comma of each list, and Substring(5) drops the
			// leading " AND " of QAUD, so the condition reads CmsClientFK=x AND SiteName=y.
			using (SqlDataReader dr = await Utils.I(@"CmsSite", INrows.Substring(1), INvalues.Substring(1), UPD.Substring(1), QAUD.Substring(5).Replace("NN", "N")))
			{
				return DTO.CmsSite(dr);
			}
		}
		/// <summary>
		/// Only columns whose valNull rendering differs from the stored row go into UPD, so
		/// CreatedBy, CreatedOn and unchanged fields are never written. For example, if only
		/// SiteName moves from A to B, UPD becomes SiteName= plus B's rendering, keyed by
		/// EntryID=&lt;id&gt;.
		/// </summary>
		public static async Task<List<CmsSite>> Edit(CmsSite sentRecord)
		{
			await BusinessLogic.ValidateBeforePost(sentRecord, Utils.CrudAction.Edit);
			string UPD = ""; 
			string QAUD = "";
			string colVal = ""; string SENTVal = ""; string DBval = "";

			CmsSite dbRecord = await CmsSiteDbRecord(sentRecord);

			colVal = Utils.valNull(sentRecord.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			QAUD = QAUD + ",EntryID=" + colVal;

			colVal = Utils.valNull(sentRecord.CmsClientFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			DBval = Utils.valNull(dbRecord.CmsClientFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (colVal != DBval) { UPD = UPD + ",CmsClientFK=" + colVal; } 

			SENTVal = Utils.valNull(sentRecord.SiteName);
			DBval = Utils.valNull(dbRecord.SiteName);
			if (SENTVal != DBval) { UPD = UPD + ",SiteName=" + SENTVal; } 

			SENTVal = Utils.valNull(sentRecord.RootUrl);
			DBval = Utils.valNull(dbRecord.RootUrl);
			if (SENTVal != DBval) { UPD = UPD + ",RootUrl=" + SENTVal; } 

			SENTVal = Utils.valNull(sentRecord.UpdatedBy.ToString(), true);
			DBval = Utils.valNull(dbRecord.UpdatedBy.ToString(), true);
			if (SENTVal != DBval) { UPD = UPD + ",UpdatedBy=" + SENTVal; } 

			SENTVal = Utils.valNull(Utils.ToDateString(sentRecord.UpdatedOn));
			DBval = Utils.valNull(Utils.ToDateString(dbRecord.UpdatedOn));
			if (SENTVal != DBval) { UPD = UPD + ",UpdatedOn=" + SENTVal; } 

			colVal = Utils.valNull(sentRecord.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			DBval = Utils.valNull(dbRecord.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (colVal != DBval) { UPD = UPD + ",IsDeleted=" + colVal; } 

			// When no column changed, nothing is sent to the database and the caller receives null
			// rather than a list.
			if (UPD == "") { return null; }
			using (SqlDataReader dr = await Utils.K(@"CmsSite",UPD.Substring(1), QAUD.Substring(1).Replace("NN","N")))
			{
				return DTO.CmsSite(dr);
			}
		}
		/// <summary>
		/// Throws unless exactly one row matches and its SysRowVersion equals the sent one. When
		/// the sent UpdatedBy differs from the stored CreatedBy, a DD_Config row with PropertyName
		/// ValidateUserClaim and PropertyValue equal to the updater id skips the remaining checks.
		/// </summary>
		private static async Task<CmsSite> CmsSiteDbRecord(CmsSite sentRecord)
		{
			List<CmsSite> lst = await CmsSite(sentRecord.EntryID);
			if (lst == null || lst.Count != 1) throw new System.Exception("Database Record Not found");
			CmsSite dbRecord = lst[0];

			if (dbRecord.SysRowVersion != sentRecord.SysRowVersion)
			{
				throw new System.Exception("Record updated after you read.<br>Reload the record and check the update");
			}

			if (sentRecord.UpdatedBy.HasValue && dbRecord.CreatedBy.HasValue && dbRecord.CreatedBy.Value != sentRecord.UpdatedBy.Value)
			{
				List<Config> _config = await DTO.Config("SELECT * FROM DD_Config WHERE PropertyName='ValidateUserClaim' AND PropertyValue='" + sentRecord.UpdatedBy.Value.ToString() + "'");
				if (_config != null && _config.Count > 0)
				{
					return dbRecord;
				}

				// The permission query runs only when this UserData lookup finds an active,
				// non-deleted row; otherwise the record is returned with no permission check.
				List<UserData> users = await DTO.UserData("SELECT * FROM UserData WHERE EntryId=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND SessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + " AND UserEntryID=" + dbRecord.CreatedBy.Value.ToString() + " AND " + 1.ToString() + "=" + 1.ToString());
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable tbl = await Utils.GetDTAsync("SELECT MyPermResult FROM convertUserIdToUserRoleIdList()permUSG JOIN convertCommaSepIntsToTable(" + sentRecord.UpdatedBy.Value.ToString() + "," + dbRecord.CreatedBy.Value.ToString() + ")changerUsg ON permUSG.UserGroupID=changerUsg.IntValue,(SELECT MyPermResult FROM UDF_CheckPermissionOnSiteMenu(7,3))perm WHERE perm.MyPermResult=1", false, "", "");
					// An empty result, or a first cell of "0", refuses the change.
					if (tbl == null || tbl.Rows.Count == 0 || tbl.Rows[0][0].ToString() == "0") { throw new System.Exception("This record is updated manually by another user with higher privilages. Please contact administrator."); } tbl = null;
				}

				_config = null;
				users = null;
			}
			return dbRecord;
		}
		/// <summary>
		/// CmsSiteDbRecord is called only for its exceptions (not found, changed row, refused
		/// permission). The delete itself is keyed by EntryID and returns the integer from Utils.M.
		/// </summary>
		public static async Task<int> Delete(CmsSite sentRecord)
		{
			await BusinessLogic.ValidateBeforePost(sentRecord, Utils.CrudAction.Delete);
			string QAUD = "";
			string entryID = "";

			CmsSite dbRecord = await CmsSiteDbRecord(sentRecord);
			entryID = sentRecord.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(entryID)) entryID = "NULL";
			QAUD = QAUD + ",EntryID=" + entryID;
			return await Utils.M(@"CmsSite", QAUD.Substring(1).Replace("NN","N"));
		}
		#endregion

		#region "CmsHtml"

		public static async Task<List<CmsHtml>> CmsHtml(string searchKeyword, int startIndex, int pageSize, string qWhere)
		{
			// qWhere is appended verbatim after the paged query, so it must first pass
			// IsFilterCondition.
			if (!IsFilterCondition(qWhere)) throw new System.Exception("Invalid filter");
			using (SqlDataReader dr = await Utils.V(Models.CmsHtml.ALL(searchKeyword, startIndex, pageSize) + qWhere))
			{
				return DTO.CmsHtml(dr);
			}
		}
		#endregion


	}
}
