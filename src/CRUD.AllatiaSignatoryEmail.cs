/*
 * Writes rows to tbAllatiaSignatoryEmail and reads them back. Each write builds bracketed column
 * names and SQL literals from Utils.valNull, passes the fragments to Utils.I, Utils.K or Utils.M,
 * and maps the returned reader through DTO.AllatiaSignatoryEmail. Every write first awaits
 * BusinessLogic.ValidateBeforePost. Update and delete then call GetOrLoadObject, which re-reads
 * the row by EntryID, checks SysRowVersion and, when the editor is not the creator, checks edit
 * rights. Update sends only the columns whose literal differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Builds four fragments in step: strCtrIDs holds the column list, strCtrVals the value
		/// list, strDiffVals the "[col] = value" pairs and strDiffIDs the AND conditions. Each
		/// fragment starts with a leading separator that is cut off just before Utils.I is called.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<AllatiaSignatoryEmail>> InsertAsync(AllatiaSignatoryEmail dObj)
		{
			await BusinessLogic.ValidateBeforePost(dObj, Utils.CrudAction.Create);

			string strCtrIDs = "";
			string strDiffIDs = "";
			string currVal = "";
			string strCtrVals = "";
			string strDiffVals = "";

			// Numbers are rendered with the invariant culture so no locale separators reach the
			// SQL text. The true flag is passed to valNull for numeric and id columns; text
			// columns such as SignatoryEmail omit it.
			currVal = Utils.valNull(dObj.Id.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			strCtrIDs += ", [Id]";
			strCtrVals += ", " + currVal;
			strDiffVals += ", [Id] = " + currVal;


			currVal = Utils.valNull(dObj.AllatiaAccountSignatoryId.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			strCtrIDs += ", [AllatiaAccountSignatoryId]";
			strCtrVals += ", " + currVal;
			strDiffVals += ", [AllatiaAccountSignatoryId] = " + currVal;


			// AllatiaAccountSignatoryFK and SignatoryEmail are the only columns added to
			// strDiffIDs, so this pair forms the condition fragment passed last to Utils.I.
			currVal = Utils.valNull(dObj.AllatiaAccountSignatoryFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			strDiffIDs += " AND [AllatiaAccountSignatoryFK] = " + currVal;
			strCtrIDs += ", [AllatiaAccountSignatoryFK]";
			strCtrVals += ", " + currVal;
			strDiffVals += ", [AllatiaAccountSignatoryFK] = " + currVal;


			currVal = Utils.valNull(dObj.SignatoryEmail);
			strDiffIDs += " AND [SignatoryEmail] = " + currVal;
			strCtrIDs += ", [SignatoryEmail]";
			strCtrVals += ", " + currVal;
			strDiffVals += ", [SignatoryEmail] = " + currVal;


			currVal = Utils.valNull((dObj.CreatedBy).ToString(), true);
			strCtrIDs += ", [CreatedBy]";
			strCtrVals += ", " + currVal;
			strDiffVals += ", [CreatedBy] = " + currVal;

			currVal = Utils.valNull(Utils.ToDateString(dObj.CreatedOn));
			strCtrIDs += ", [CreatedOn]";
			strCtrVals += ", " + currVal;
			strDiffVals += ", [CreatedOn] = " + currVal;

			// UpdatedBy and UpdatedOn always go in as NULL and IsDeleted as 0, whatever dObj
			// holds.
			currVal = "NULL";
			strCtrIDs += ", [UpdatedBy]";
			strCtrVals += ", " + currVal;
			strDiffVals += ", [UpdatedBy] = " + currVal;

			currVal = "NULL";
			strCtrIDs += ", [UpdatedOn]";
			strCtrVals += ", " + currVal;
			strDiffVals += ", [UpdatedOn] = " + currVal;

			currVal = "0";
			strCtrIDs += ", [IsDeleted]";
			strCtrVals += ", " + currVal;
			strDiffVals += ", [IsDeleted] = " + currVal;

			string strSql = "EXEC spu_allatia_SignatoryEmail @strChgs, @strEntryID, 1, 0, '99', '99', -1";

			// Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
			// example, " AND [AllatiaAccountSignatoryFK] = 7 AND [SignatoryEmail] = x" becomes
			// "[AllatiaAccountSignatoryFK] = 7 AND [SignatoryEmail] = x". Every fragment is always
			// appended to above, so the cuts never run past the start.
			SqlDataReader sqlReader = await Utils.I("tbAllatiaSignatoryEmail", strCtrIDs.Substring(2), strCtrVals.Substring(2), strDiffVals.Substring(2), strDiffIDs.Substring(5));
			return DTO.AllatiaSignatoryEmail(sqlReader);
		}



		/// <summary>
		/// Compares each column's literal in dObj with the literal from the stored row and appends
		/// only the differences to strChgs. CreatedBy and CreatedOn are never compared, so this
		/// method cannot change them.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<AllatiaSignatoryEmail>> UpdateAsync(AllatiaSignatoryEmail dObj)
		{
			await BusinessLogic.ValidateBeforePost(dObj, Utils.CrudAction.Edit);

			string strChgs = "";
			string strEntryID = "";
			string currVal = "";
			string dbVal = "";

			// Throws RecordNotFound, RecordModifiedByAnotherUser or NoPermissionToEditRecord
			// before any change text is built, so a stale SysRowVersion stops the update.
			AllatiaSignatoryEmail postUpdtObj = await CRUD.GetOrLoadObject(dObj);

			// EntryID only selects the row; it never appears in strChgs.
			currVal = Utils.valNull(dObj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			strEntryID += " AND [EntryID] = " + currVal;
			currVal = Utils.valNull(dObj.Id.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			dbVal = Utils.valNull(postUpdtObj.Id.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (currVal != dbVal) strChgs += ", [Id] = " + currVal;
			currVal = Utils.valNull(dObj.AllatiaAccountSignatoryId.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			dbVal = Utils.valNull(postUpdtObj.AllatiaAccountSignatoryId.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (currVal != dbVal) strChgs += ", [AllatiaAccountSignatoryId] = " + currVal;
			currVal = Utils.valNull(dObj.AllatiaAccountSignatoryFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			dbVal = Utils.valNull(postUpdtObj.AllatiaAccountSignatoryFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (currVal != dbVal) strChgs += ", [AllatiaAccountSignatoryFK] = " + currVal;
            
				currVal = Utils.valNull(dObj.SignatoryEmail);
				dbVal = Utils.valNull(postUpdtObj.SignatoryEmail);
				if (currVal != dbVal) strChgs += ", [SignatoryEmail] = " + currVal;
			
				currVal = Utils.valNull(dObj.UpdatedBy.ToString(), true);
				dbVal = Utils.valNull(postUpdtObj.UpdatedBy.ToString(), true);
				if (currVal != dbVal) strChgs += ", [UpdatedBy] = " + currVal;

				currVal = Utils.valNull(Utils.ToDateString(dObj.UpdatedOn));
				dbVal = Utils.valNull(Utils.ToDateString(postUpdtObj.UpdatedOn));
				if (currVal != dbVal) strChgs += ", [UpdatedOn] = " + currVal;
			currVal = Utils.valNull(dObj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			dbVal = Utils.valNull(postUpdtObj.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (currVal != dbVal) strChgs += ", [IsDeleted] = " + currVal;
            
            // If every compared literal matches, the method returns null instead of a list, so
            // callers must handle null.
            if (strChgs == "")
            {
                return null; // If nothing is updated, we'll get away with sending a NULL instead of the complete DTO.
            }

            string strSql = "EXEC spu_allatia_SignatoryEmail @strChgs, @strEntryID, 1, 0, '99', '99', -1";

			// After Substring(5) the condition reads "[EntryID] = 42" for EntryID 42. Single
			// quotes in it are doubled before it goes to Utils.K.
			SqlDataReader sqlReader = await Utils.K("tbAllatiaSignatoryEmail", strChgs.Substring(2), strEntryID.Substring(5).Replace("'", "''"));
			return DTO.AllatiaSignatoryEmail(sqlReader);
		}



		/// <summary>
		/// Awaits GetOrLoadObject for its checks: a missing row, a changed SysRowVersion or refused
		/// permission throws before Utils.M runs. The delete itself is keyed only on dObj.EntryID,
		/// and Utils.M's integer result is returned.
		/// </summary>
		public static async System.Threading.Tasks.Task<int> DeleteAsync(AllatiaSignatoryEmail dObj)
		{
			await BusinessLogic.ValidateBeforePost(dObj, Utils.CrudAction.Delete);

			string strEntryID = "";
			string currEntryID = "";
			AllatiaSignatoryEmail postUpdtObj = await CRUD.GetOrLoadObject(dObj);

			currEntryID = dObj.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(currEntryID)) currEntryID = "NULL";
            strEntryID += " AND [EntryID] = " + currEntryID;

            string strSql = "EXEC spu_allatia_SignatoryEmail @strChgs, @strEntryID, 1, 0, '99', '99', -1";

			return await Utils.M("tbAllatiaSignatoryEmail", strEntryID.Substring(5).Replace("'", "''"));
		}



		/// <summary>
		/// Loads the stored row for dObj.EntryID and returns it only if the caller's copy is
		/// current and the editor may change it; otherwise it throws.
		/// </summary>
		public static async System.Threading.Tasks.Task<AllatiaSignatoryEmail> GetOrLoadObject(AllatiaSignatoryEmail dObj)
		{
			List<AllatiaSignatoryEmail> dbList = await CRUD.AllatiaSignatoryEmail(dObj.EntryID);
			// Exactly one row must match. Zero rows, duplicate rows or a null list all throw
			// RecordNotFound.
			if (dbList == null || dbList.Count != 1)
				throw new Exception("RecordNotFound");

			AllatiaSignatoryEmail dbObj = dbList[0];
			// Optimistic concurrency: if the row changed after the caller read it, the versions
			// differ and the write is refused.
			if (!(dbObj.SysRowVersion == dObj.SysRowVersion))
				throw new Exception("RecordModifiedByAnotherUser");

			// Permission checks run only when both UpdatedBy and CreatedBy have values and they
			// differ. A creator editing their own row, or a row with either value missing, passes
			// straight through.
			if (dObj.UpdatedBy.HasValue && dbObj.CreatedBy.HasValue && dbObj.CreatedBy.Value != dObj.UpdatedBy.Value)
			{
				// A Config row with Key SuperUserID whose Value equals the editor's id grants
				// access at once.
				List<Config> configs = await DTO.Config("WHERE [Key] = 'SuperUserID' AND [Value] = '" + dObj.UpdatedBy.Value.ToString() + "'");
				if (configs != null && configs.Count > 0)
					return dbObj;

				// Fetches the creator's user record (page 1, size 1). The session UserEntryID and
				// SessionID fall back to NULL when unset.
				List<UserData> users = await DTO.UserData("EXEC sps_UserData @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
					+ ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "NULL")
					+ "', @EntryID = " + dbObj.CreatedBy.Value.ToString()
					+ ", @PageNo = " + 1.ToString()
					+ ", @PageSize = " + 1.ToString());

				// dbo.fn_CanEditForUser is consulted only when the creator exists, is active and
				// is not deleted. If the creator is inactive, deleted or not found, the edit is
				// allowed.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable dtAllowed = await Utils.GetDTAsync("SELECT dbo.fn_CanEditForUser(" + dObj.UpdatedBy.Value.ToString() + ", " + dbObj.CreatedBy.Value.ToString() + ")", false, "", "");
					// No result row, or a first cell of "0", means the editor may not change this
					// creator's rows.
					if (dtAllowed == null || dtAllowed.Rows.Count == 0 || dtAllowed.Rows[0][0].ToString() == "0")
						throw new Exception("NoPermissionToEditRecord");
				}
			}

			return dbObj;
		}



		public static async System.Threading.Tasks.Task<List<AllatiaSignatoryEmail>> AllatiaSignatoryEmail()
		{
			// Uses an empty filter with the default page number and page size.
			SqlDataReader sqlReader = await Utils.V(ErpWeb.Services.Models.AllatiaSignatoryEmail.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.AllatiaSignatoryEmail(sqlReader);
		}


		/// <summary>
		/// Returns every row in the view whose AllatiaAccountSignatoryFK equals LeftPK.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<AllatiaSignatoryEmail>> GetByForeignKey(int LeftPK)
		{
			SqlDataReader sqlReader = await Utils.V("SELECT * FROM [cdx].[dbo].[vw_allatia_SignatoryEmail] WHERE AllatiaAccountSignatoryFK = " + LeftPK.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return DTO.AllatiaSignatoryEmail(sqlReader);
		}

		/// <summary>
		/// top must be the word "null" (any case) or an integer, and where must be "null" or at
		/// most 150 characters. For example, top "10" yields "SELECT TOP 10 vw.* FROM ...", while
		/// top "NULL" yields no TOP clause.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<AllatiaSignatoryEmail>> SearchAsync(string top, string where)
		{
			int topValue;
			if (top.ToLower() != "null" && !int.TryParse(top, out topValue))
				throw new Exception("TopMustBeNumeric");
			if (where.ToLower() != "null" && where.Length > 150)
				throw new Exception("PropMaxLength");

			SqlDataReader sqlReader = await Utils.V("SELECT " + (top.ToLower() == "null" ? "" : "TOP " + top + " ") + "vw.* FROM [cdx].[dbo].[vw_allatia_SignatoryEmail] vw " + Utils.SingleQuotesExceptNull(where) + " ");
			return DTO.AllatiaSignatoryEmail(sqlReader);
		}



		/// <summary>
		/// A parameterised lookup by EntryID. GetOrLoadObject uses it, and it reads the table
		/// rather than the view.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<AllatiaSignatoryEmail>> AllatiaSignatoryEmail(int EntryID)
		{
			return DTO.AllatiaSignatoryEmail(await Utils.V("SELECT * FROM [dbo].[tbAllatiaSignatoryEmail] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
		}
	}
}
