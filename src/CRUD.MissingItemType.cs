/*
 * Reads, edits and deletes MissingItemType rows in LR_MissingItemType. Put and Delete both await
 * Post first; Post writes nothing but loads the stored row, compares SysRowVersion and, when
 * someone other than the creator edits, checks group and user tables before returning the stored
 * row. Put then writes only the columns whose text differs from that row, while Delete builds an
 * EntryID condition. The read overloads append different conditions to the model's ALL query and
 * convert results through DTO.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml.XPath;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
	#region LR_MissingItemType

	public partial class CRUD
	{
		#region GETS
		/// <summary>
		/// EntryID is formatted with the invariant culture before going into the SQL text.
		/// </summary>
		public static async Task<List<MissingItemType>>MissingItemType(int EntryID)
		{	
			SqlDataReader DR = await Utils.V("select * from LR_MissingItemType where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.MissingItemType(DR);
		}
        public static async Task<List<MissingItemType>> MissingItemType(string MissingItemTypeName)
        {
            // Any name longer than 150 characters throws.
            if (MissingItemTypeName.ToLower() != "NULL" && MissingItemTypeName.Length > 150)
                throw new Exception("The missing item type name cannot be longer than 150 characters");

            // The text "null" in any case selects rows whose name IS NULL; any other text becomes
            // an equality condition.
            SqlDataReader DR = await Utils.V("select * from LR_MissingItemType where MissingItemTypeName" + (MissingItemTypeName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(MissingItemTypeName)));
            return DTO.MissingItemType(DR);
        }
        /// <summary>
        /// A call with one string argument binds to the overload above and a call with no arguments
        /// binds to the parameterless overload below, so this one runs only when FROM or TO is
        /// passed.
        /// </summary>
        public static async Task<List<MissingItemType>> MissingItemType(string MissingItemTypeName = "", int FROM = 1, int TO = 25)
		{
			SqlDataReader DR = await Utils.V(Services.Models.MissingItemType.ALL(MissingItemTypeName, FROM, TO));
			return DTO.MissingItemType(DR);
		}
		public static async Task<List<MissingItemType>> MissingItemType(string SearchString, string FilterField, int FilterValue, int FROM, int TO)
		{			
			// FilterField must pass IsColumnName; e.g. "CreatedBy" with 3 appends " AND CreatedBy
			// = 3".
			if (!IsColumnName(FilterField)) throw new ArgumentException("Invalid column name.", nameof(FilterField));
			SqlDataReader DR = await Utils.V(Services.Models.MissingItemType.ALL(SearchString, FROM, TO) + " AND " + FilterField + " = " + FilterValue.ToString(CultureInfo.InvariantCulture));
			return DTO.MissingItemType(DR);
		}
		public static async Task<List<MissingItemType>> MissingItemType(string SearchString, int FROM, int TO, string PageFilter)
		{			
			// PageFilter is appended with no separator, so it must pass IsFilterCondition and
			// bring its own leading text.
			if (!IsFilterCondition(PageFilter)) throw new Exception("Invalid filter");
			SqlDataReader DR = await Utils.V(Services.Models.MissingItemType.ALL(SearchString, FROM, TO) + PageFilter);
			return DTO.MissingItemType(DR);
		}
		#endregion
		
		#region POST
		public static async Task<List<MissingItemType>> Put(MissingItemType M)
		{
			// Validation runs before the stored row is checked.
			await BusinessLogic.ValidateBeforePost(M, Utils.CrudAction.Edit);
			
			string SQLString = "", SQLFields = "", Param1 = "", Param2 = "";

			// Post throws on a missing row, version mismatch or denied permission, so no SQL is
			// sent in those cases.
			MissingItemType Old = await Post(M);

			Param1 = Utils.valNull(M.EntryID.ToString(CultureInfo.InvariantCulture), true);
			// EntryID alone forms the key condition.
			SQLFields = SQLFields + " AND EntryID = " + Param1;

			
			Param1 = Utils.valNull(M.MissingItemTypeName);
			Param2 = Utils.valNull(Old.MissingItemTypeName);
			// Param1 holds the new text and Param2 the stored text; a column is added only when
			// they differ.
			if (Param1 != Param2) SQLString = SQLString + ", MissingItemTypeName = " + Param1;

			
			Param1 = Utils.valNull(M.UpdatedBy.ToString(), true);
			Param2 = Utils.valNull(Old.UpdatedBy.ToString(), true);
			if (Param1 != Param2) SQLString = SQLString + ", UpdatedBy = " + Param1;

			
			Param1 = Utils.valNull(Utils.ToDateString(M.UpdatedOn));
			Param2 = Utils.valNull(Utils.ToDateString(Old.UpdatedOn));
			if (Param1 != Param2) SQLString = SQLString + ",  UpdatedOn = " + Param1;
			
			
			Param1 = Utils.valNull(M.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			Param2 = Utils.valNull(Old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (Param1 != Param2) SQLString = SQLString + ", IsDeleted = " + Param1;
			
			// When nothing differs, no SQL is sent and the method returns null.
			if (SQLString == "") return null;
			
			// With an integer key the condition holds no dot, so the Replace leaves "EntryID = 12"
			// unchanged after " AND " is stripped.
			SqlDataReader DR = await Utils.K(Services.Models.MissingItemType.Q, SQLString.Substring(2), SQLFields.Substring(5).Replace(".", "]["));
			return DTO.MissingItemType(DR);
		}
		public static async Task<int> Delete(MissingItemType M)
		{
			await BusinessLogic.ValidateBeforePost(M, Utils.CrudAction.Delete);

			string SQLString = "", Param1 = "";
			
			// The delete goes ahead only if Post returns without throwing.
			MissingItemType Old = await Post(M);
	
			Param1 = M.EntryID.ToString(CultureInfo.InvariantCulture);
	
			if (string.IsNullOrEmpty(Param1)) Param1 = "NULL";
	
			SQLString = SQLString + " AND EntryID = " + Param1;
			
			// E.g. EntryID 12 sends "EntryID = 12" as the condition.
			return await Utils.M(Services.Models.MissingItemType.Q, SQLString.Substring(5).Replace(".", "]["));
		}
        /// <summary>
        /// Reads and checks only; it issues no insert or update and returns the stored row for
        /// callers to compare against.
        /// </summary>
        public static async Task<MissingItemType> Post(MissingItemType M)
        {
            {
                // Exactly one row must match EntryID; zero or several rows throw.
                List<MissingItemType> oldMissingItemType = await CRUD.MissingItemType(M.EntryID);
                if (oldMissingItemType == null || oldMissingItemType.Count != 1)
                    throw new Exception("unable to verify the record you want to update");
                MissingItemType oldMissingItemType_Server = oldMissingItemType[0];

                // A SysRowVersion different from the stored one throws before any permission
                // query.
                if (oldMissingItemType_Server.SysRowVersion != M.SysRowVersion)
                    throw new Exception("The record has changed since you loaded it: click on the refresh button to reload it.");

                // The group and user checks run only when UpdatedBy and the stored CreatedBy are
                // both set and differ.
                if (M.UpdatedBy.HasValue && oldMissingItemType_Server.CreatedBy.HasValue && oldMissingItemType_Server.CreatedBy.Value != M.UpdatedBy.Value)
                {
                    // need to check if the user has right to edit a document created by another user

                    List<Config> AdminList = await DTO.Config("select * from FW_Users_Groups where UserEntryID = " + M.UpdatedBy.Value.ToString() + " and GroupEntryID = 1");
                    // administrators can always edit
                    if (AdminList != null && AdminList.Count > 0) return oldMissingItemType_Server;

                    // Looks for the session user's FW_Users row tied to the current session id,
                    // restricted to the creator's id, active and not deleted.
                    List<UserData> userdata = await DTO.UserData("select * from FW_Users where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " and SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + " and UserEntryID = " + oldMissingItemType_Server.CreatedBy.Value.ToString() + " and IsActive = " + 1.ToString() + " and IsDeleted = " + 0.ToString());
                    // The group text check below runs only when that row is found active and not
                    // deleted; otherwise the stored row is returned.
                    if (userdata != null && userdata.Count > 0 && userdata[0].IsActive && !userdata[0].IsDeleted)
                    {

                        // Builds one text value beginning with the updater's group name for group
                        // 1, or 'NotAdmin' if none, followed by a sentence naming the creator.
                        DataTable dtAdminRequired = await Utils.GetDTAsync("select IsNull((select GroupName from FW_Users_Groups where UserEntryID = " + M.UpdatedBy.Value.ToString() + " and GroupEntryID = 1), 'NotAdmin') +  ' is trying to edit a record created by ' +  IsNull((select UserName from FW_Users where EntryID = " + oldMissingItemType_Server.CreatedBy.Value.ToString() + "), '') as RecordCreatedBy", false, "", "");

                        // A null table, no row, or text starting with "NotAdmin" (ordinal match)
                        // throws; e.g. "NotAdmin is trying to edit..." is rejected.
                        if (dtAdminRequired == null || dtAdminRequired.Rows.Count == 0 || dtAdminRequired.Rows[0][0].ToString().StartsWith("NotAdmin", StringComparison.Ordinal))
                        {
                            throw new Exception("The user enetered in the Edited By does NOT have the right to edit a record created by another user");
                        }
                        dtAdminRequired = null;
                    }

                    userdata = null;
                    AdminList = null;
                }

                return oldMissingItemType_Server;
            }
        }
        public static async Task<List<MissingItemType>> MissingItemType()
        {
            // Passes an empty name with 1 and 25 to the model's ALL query.
            SqlDataReader DR = await Utils.V(Services.Models.MissingItemType.ALL("",1,25));
            return DTO.MissingItemType(DR);
        }
        #endregion
    }
    #endregion

}
