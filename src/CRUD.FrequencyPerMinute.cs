/*
 * Reads and writes FrequencyPerMinute rows through the Utils query helpers and maps every reader
 * result with DTO.FrequencyPerMinute. The overloads cover a default-page listing, a
 * stored-procedure listing, insert, update, lookup by EntryID and delete. Insert, update and
 * delete first await BusinessLogic.ValidateBeforePost with the matching CrudAction. Update and
 * delete then call GetVerifiedRecord, which reloads the row by EntryID, rejects a changed
 * SysRowVersion and checks edit permission before any write is sent. All writes go to the
 * EntryPost target through Utils.I, Utils.K and Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Security.Policy;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
	{
        /// <summary>
        /// Lists rows by passing an empty filter and the default page number and page size from
        /// Utils to FrequencyPerMinute.ALL.
        /// </summary>
        public static async Task<List<FrequencyPerMinute>> FrequencyPerMinute()
        {
            string query = ErpWeb.Services.Models.FrequencyPerMinute.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            SqlDataReader reader = await Utils.V(query);
            return DTO.FrequencyPerMinute(reader);
		}
		
		/// <summary>
		/// Both arguments may be empty, but a non-empty one is accepted only when int.TryParse
		/// succeeds, so "12" passes and "Name" throws. A null argument fails earlier, at ToLower.
		/// </summary>
		public static async Task<List<FrequencyPerMinute>> FrequencyPerMinuteSP(string sortExpression, string keyword)
		{
			if (sortExpression.ToLower() != "" && !int.TryParse(sortExpression, out int tryResult))
			{
				throw new Exception("Sort Expression should be string value");
			}
			if (keyword.ToLower() != "" && !int.TryParse(keyword, out tryResult))
			{
				throw new Exception("Key Word should be string value");
			}
            
            // Both checked values go into the command text after the procedure name, in the order
            // sort expression, then keyword.
            SqlDataReader reader = await Utils.V("FrequencyPerMinuteSP'" + sortExpression + "','" + keyword);
            return DTO.FrequencyPerMinute(reader);
		}
        
        /// <summary>
        /// Builds four strings in one pass over the fields: the column list, the value list,
        /// name=value pairs, and an AND-joined condition on MinutesInterval and SecondOfMinute.
        /// Each piece starts with a separator, so keeping the same field order keeps columns and
        /// values aligned, and the leading separator is cut off before the call.
        /// </summary>
        public static async Task<List<FrequencyPerMinute>> FrequencyPerMinute(FrequencyPerMinute Record)
        {
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Create);
			string strFields = "";
			string strQuery = "";
			string strField = "";
			string strValues = "";
			string strArgs = "";
			strField = Utils.valNull(Record.FrequencyName);
			strValues = strValues + "," + strField;
			strFields = strFields + ",FrequencyName";
			strArgs = strArgs + ",FrequencyName=" + strField;
			// Numbers are formatted with the invariant culture and passed with valNull's second
			// argument set to true, unlike the text field FrequencyName. Only this field and
			// SecondOfMinute enter strQuery.
			strField = Utils.valNull(Record.MinutesInterval.ToString(CultureInfo.InvariantCulture), true);
			strQuery = strQuery + " AND MinutesInterval = " + strField;
			strValues = strValues + "," + strField;
			strFields = strFields + ",MinutesInterval";
			strArgs = strArgs + ",MinutesInterval=" + strField;
			strField = Utils.valNull(Record.SecondOfMinute.ToString(CultureInfo.InvariantCulture), true);
			strQuery = strQuery + " AND SecondOfMinute = " + strField;
			strValues = strValues + "," + strField;
			strFields = strFields + ",SecondOfMinute";
			strArgs = strArgs + ",SecondOfMinute=" + strField;
			strField = Utils.valNull(Record.CreatedBy.ToString(), true);
			strValues = strValues + "," + strField;
			strFields = strFields + ",CreatedBy";
			strArgs = strArgs + ",CreatedBy=" + strField;
			// CreatedOn is first turned into text by Utils.ToDateString, then converted by valNull
			// like the other text fields.
			strField = Utils.valNull(Utils.ToDateString(Record.CreatedOn));
			strValues = strValues + "," + strField;
			strFields = strFields + ",CreatedOn";
			strArgs = strArgs + ",CreatedOn=" + strField;
			// A new row always starts with null UpdatedBy and UpdatedOn and with IsDeleted 0,
			// whatever the record carries.
			strField = "null";
			strValues = strValues + "," + strField;
			strFields = strFields + ",UpdatedBy";
			strArgs = strArgs + ",UpdatedBy=" + strField;
			strField = "null";
			strValues = strValues + "," + strField;
			strFields = strFields + ",UpdatedOn";
			strArgs = strArgs + ",UpdatedOn=" + strField;
			strField = "0";
			strValues = strValues + "," + strField;
			strFields = strFields + ",IsDeleted";
			strArgs = strArgs + ",IsDeleted=" + strField;
            // Substring(1) drops the leading comma of each list, and Substring(5) drops the
            // leading " AND " of the condition. For example, if valNull yields 5 and 30, strQuery
            // " AND MinutesInterval = 5 AND SecondOfMinute = 30" becomes "MinutesInterval = 5 AND
            // SecondOfMinute = 30".
            SqlDataReader reader = await Utils.I("EntryPost", strFields.Substring(1), strValues.Substring(1), strArgs.Substring(1), strQuery.Substring(5).Replace("command" + "=" + "", ""));
            return DTO.FrequencyPerMinute(reader);
		}
		
		/// <summary>
		/// Compares each editable field of Record with the stored copy, both passed through the
		/// same valNull conversion, and collects only the new values of the fields that differ.
		/// </summary>
		public static async Task<List<FrequencyPerMinute>> FrequencyPerMinute(FrequencyPerMinute Record, List<FrequencyPerMinute> ORecord)
		{
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Edit);
			string strOUpdateSet="";
            string strValues = "";
            string strField = "";
            // GetVerifiedRecord runs after validation and before any comparison. It throws on a
            // missing row, a SysRowVersion mismatch or a refused permission, so no update is sent
            // in those cases.
            FrequencyPerMinute Record2 = await GetVerifiedRecord(Record);
            strField = Utils.valNull(Record.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The "command=" tag added here is removed again by the Replace before the call,
            // leaving only the converted EntryID as the key argument.
            strValues = strValues + "command" + "=" + "" + strField;
            strField = Utils.valNull(Record.FrequencyName);
            string Res_FrequencyName = Utils.valNull(Record2.FrequencyName);
            if (strField != Res_FrequencyName)
            {
                strOUpdateSet = strOUpdateSet + "," + strField;
            }
            strField = Utils.valNull(Record.MinutesInterval.ToString(CultureInfo.InvariantCulture), true);
            string Res_MinutesInterval = Utils.valNull(Record2.MinutesInterval.ToString(CultureInfo.InvariantCulture), true);
            if (strField != Res_MinutesInterval)
            {
                strOUpdateSet = strOUpdateSet + "," + strField;
            }
            strField = Utils.valNull(Record.SecondOfMinute.ToString(CultureInfo.InvariantCulture), true);
            string Res_SecondOfMinute = Utils.valNull(Record2.SecondOfMinute.ToString(CultureInfo.InvariantCulture), true);
            if (strField != Res_SecondOfMinute)
            {
                strOUpdateSet = strOUpdateSet + "," + strField;
            }
            // CreatedBy and CreatedOn are never compared, so an edit never sends them.
            strField = Utils.valNull(Record.UpdatedBy.ToString(), true);
            string Res_UpdatedBy = Utils.valNull(Record2.UpdatedBy.ToString(), true);
            if (strField != Res_UpdatedBy)
            {
                strOUpdateSet = strOUpdateSet + "," + strField;
            }
            strField = Utils.valNull(Utils.ToDateString(Record.UpdatedOn));
            string Res_UpdatedOn = Utils.valNull(Utils.ToDateString(Record2.UpdatedOn));
            if (strField != Res_UpdatedOn)
            {
                strOUpdateSet = strOUpdateSet + "," + strField;
            }
            strField = Utils.valNull(Record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string Res_IsDeleted = Utils.valNull(Record2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strField != Res_IsDeleted)
            {
                strOUpdateSet = strOUpdateSet + "," + strField;
            }
            // When no field differs, the method returns null rather than an empty list and nothing
            // reaches the database, so callers must handle null.
            if (strOUpdateSet == "")
            {
                return null;
            }
            SqlDataReader r = await Utils.K("EntryPost", strOUpdateSet.Substring(1), strValues.Substring(0).Replace("command" + "=" + "", ""));
            return DTO.FrequencyPerMinute(r);
		}
		
        /// <summary>
        /// Fetches by key with an unpaged SELECT, formatting the int key with the invariant
        /// culture. GetVerifiedRecord relies on this returning exactly one row for an existing key.
        /// </summary>
        public static async Task<List<FrequencyPerMinute>> FrequencyPerMinute(int primarykey)
		{
            SqlDataReader reader = await Utils.V("Select * FROM FrequencyPerMinute WHERE EntryID" + "=" + "" + primarykey.ToString(CultureInfo.InvariantCulture));
            return DTO.FrequencyPerMinute(reader);
		}
		
		/// <summary>
		/// Validates with CrudAction.Delete and awaits GetVerifiedRecord for its concurrency and
		/// permission checks before the key is sent. The int from Utils.M is returned unchanged.
		/// </summary>
		public static async Task<int> FrequencyPerMinute(FrequencyPerMinute Record, int flag)
		{
            await BusinessLogic.ValidateBeforePost(Record, Utils.CrudAction.Delete);
            string strOUpdateSet="";
			string skey="";
            FrequencyPerMinute Record2 = await GetVerifiedRecord(Record);
			skey = Record.EntryID.ToString(CultureInfo.InvariantCulture);
			if (String.IsNullOrEmpty(skey))
				skey = "";
			// The Replace strips the "command=" tag added here, so Utils.M receives only the key
			// text, for example "42" for EntryID 42.
			strOUpdateSet = strOUpdateSet + "command" + "=" + "" + skey;
            return await Utils.M("EntryPost", strOUpdateSet.Substring(0).Replace("command" + "=" + "", ""));
		}

        /// <summary>
        /// Reloads the row by EntryID and requires exactly one match. It then requires an equal
        /// SysRowVersion, so an edit based on an older read fails.
        /// </summary>
        private static async Task<FrequencyPerMinute> GetVerifiedRecord(FrequencyPerMinute Record)
        {
            List<FrequencyPerMinute> Records = await FrequencyPerMinute(Record.EntryID);
            if (Records == null || Records.Count != 1)
                throw new Exception("Record was not found");
            FrequencyPerMinute Record2 = Records[0];
            if (Record2.SysRowVersion != Record.SysRowVersion)
                throw new Exception("Record was changed by another user");
            // The permission check applies only when both UpdatedBy and the stored CreatedBy are
            // set and differ, so an editor who created the row passes straight through.
            if (Record.UpdatedBy.HasValue && Record2.CreatedBy.HasValue && Record2.CreatedBy.Value != Record.UpdatedBy.Value)
            {
                // Any non-deleted Config row for the editing user ends the check with success.
                List<Config> Configs = await DTO.Config("WHERE UserEntryID=" + Record.UpdatedBy.Value.ToString() + " AND IsDeleted=0");
                if (Configs != null && Configs.Count > 0)
                    return Record2;
                // The creator is looked up through DTO.UserData with the current session's user
                // and session IDs, and with a start and count of 1.
                List<UserData> Users = await DTO.UserData("@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") + ",@EntryID=" + Record2.CreatedBy.Value.ToString() + ",@start=" + 1.ToString() + ",@count=" + 1.ToString());
                // dbo.CanEditRecord is asked only when the creator's user data comes back active
                // and not deleted; a missing, inactive or deleted creator returns the row without
                // that check. A missing result or "0" refuses the edit.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Table = await Utils.GetDTAsync("SELECT dbo.CanEditRecord(" + Record.UpdatedBy.Value.ToString() + "," + Record2.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (Table == null || Table.Rows.Count == 0 || Table.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to edit this record");
                }
            }
            return Record2;
        }
    }
	
}
