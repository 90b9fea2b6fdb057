/*
 * Reads BankPaymentAuthorisation rows through overloads that build SQL text and map the results
 * with DTO.BankPaymentAuthorisation, and updates or deletes one row after shared checks. Update
 * and delete both run BusinessLogic.ValidateBeforePost and then ValidateExistingAsync.
 * ValidateExistingAsync reloads the row by EntryID, compares SysRowVersion and, when the editor is
 * not the creator, uses config, session user data and an approval hierarchy function to decide
 * whether to refuse. Update builds a list of only the changed columns plus a key string. If
 * nothing changed, it returns null without writing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		#region Select

		/// <summary>
		/// Uses an empty where clause with the default page number and page size.
		/// </summary>
		public static async Task<List<BankPaymentAuthorisation>> BankPaymentAuthorisation()
		{
			var dr = await Utils.V(Models.BankPaymentAuthorisation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.BankPaymentAuthorisation(dr);
		}

		public static async Task<List<BankPaymentAuthorisation>> BankPaymentAuthorisation(string whereClause, int pageNo, int perPage)
		{
			var dr = await Utils.V(Models.BankPaymentAuthorisation.ALL(whereClause, pageNo, perPage));
			return DTO.BankPaymentAuthorisation(dr);
		}

		public static async Task<List<BankPaymentAuthorisation>> BankPaymentAuthorisation(string whereClause, string fieldName, int fieldValue, int pageNo, int perPage)
		{
			// fieldName is joined straight into the SQL text, so anything IsColumnName rejects
			// stops the call before a query is built.
			if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
			// The extra condition is appended after the text ALL returns, so that text must end
			// where an AND clause can follow.
			var dr = await Utils.V(Models.BankPaymentAuthorisation.ALL(whereClause, pageNo, perPage) + " AND " + fieldName + "="
			                       + fieldValue.ToString(CultureInfo.InvariantCulture));
			return DTO.BankPaymentAuthorisation(dr);
		}

		public static async Task<List<BankPaymentAuthorisation>> BankPaymentAuthorisation(string whereClause, int pageNo, int perPage, string sqlSuffix)
		{
			// The suffix is appended unchanged after the ALL text and is refused unless
			// IsFilterCondition accepts it.
			if (!IsFilterCondition(sqlSuffix)) throw new Exception("Invalid filter");
			var dr = await Utils.V(Models.BankPaymentAuthorisation.ALL(whereClause, pageNo, perPage) + sqlSuffix);
			return DTO.BankPaymentAuthorisation(dr);
		}

		/// <summary>
		/// Returns a list, and ValidateExistingAsync treats exactly one element as found.
		/// </summary>
		public static async Task<List<BankPaymentAuthorisation>> BankPaymentAuthorisation(int entryID)
		{
			var dr = await Utils.V("SELECT * FROM BankPaymentAuthorisation WHERE EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));
			return DTO.BankPaymentAuthorisation(dr);
		}
		 
		public static async Task<List<BankPaymentAuthorisation>> BankPaymentAuthorisation(string fromEntryID, string toEntryID)
		{
			// Each bound must equal Constants.Null, compared after ToLower, or parse as an int;
			// otherwise the call throws before any query. The parsed numbers are discarded and the
			// original strings go into the SQL, so "10" and "20" give "EntryID >= 10 AND EntryID
			// <= 20".
			if (fromEntryID.ToLower() != Constants.Null && !int.TryParse(fromEntryID, out int x))
			{
				throw (new Exception("Invalid From EntryID"));
			}
			if (toEntryID.ToLower() != Constants.Null && !int.TryParse(toEntryID, out int p))
			{
				throw (new Exception("Invalid To EntryID"));
			}
			var dr = await Utils.V("SELECT * FROM BankPaymentAuthorisation WHERE EntryID >= " + fromEntryID 
			                       + " AND EntryID <= " + toEntryID);
			return DTO.BankPaymentAuthorisation(dr);
		}

		#endregion

		#region CRUD

		///<summary>
		/// Load the stored BankPaymentAuthorisation and check that the current user may change it
		///</summary>
		private static async Task<BankPaymentAuthorisation> ValidateExistingAsync(BankPaymentAuthorisation obj)
		{
			// Both zero rows and more than one row are reported as a missing EntryID.
			List<BankPaymentAuthorisation> existingList = await BankPaymentAuthorisation(obj.EntryID);
			if (existingList == null || existingList.Count != 1)
				throw (new Exception("EntryID does not exist."));

			BankPaymentAuthorisation existingBankPaymentAuthorisation = existingList[0];
			
			// The caller's SysRowVersion must match the stored one, so a row changed after it was
			// read cannot be overwritten.
			if (obj.SysRowVersion != existingBankPaymentAuthorisation.SysRowVersion)
				throw (new Exception("Record modified since last extract"));

			// The ownership check runs only when UpdatedBy and CreatedBy are both set and differ.
			if (obj.UpdatedBy != null && existingBankPaymentAuthorisation.CreatedBy != null	&& existingBankPaymentAuthorisation.CreatedBy != obj.UpdatedBy) 
			{
				// An IS_KING config row for the updating user skips every further check.
				List<Config> user2 = await DTO.Config("SELECT * FROM Config WHERE EntryID=" + obj.UpdatedBy + " AND Config='IS_KING'");
				if (user2 == null || user2.Count == 0)
				{
					// Looks up the session user, and it only matches if that user appears in the
					// creator's CREATOR_SEES_TRAIL config and has AllowUpdate and AllowCreate
					// equal to 1.
					List<UserData> user = await DTO.UserData("SELECT * FROM UserData WHERE EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, Constants.Null) +
					                                         " AND SessionID='" + Utils.GetSessionValue(Sessions.SessionID, Constants.Null) +
					                                         "' AND EntryID In (SELECT Config FROM Config WHERE EntryID=" +
					                                         existingBankPaymentAuthorisation.CreatedBy + " AND Config='CREATOR_SEES_TRAIL') AND AllowUpdate=" + 1 + " AND AllowCreate=" + 1);
					// The hierarchy function runs only for an active, non-deleted match; if no
					// user matches, nothing is thrown and the change goes ahead.
					if ((user != null && user.Count > 0 && user[0].IsActive && !user[0].IsDeleted))
					{
						DataTable dt = await Utils.GetDTAsync("SELECT dbo.fnInApproverAuthHierachy(" + obj.UpdatedBy + ",'PAYMENTAUTHORISATION'," + existingBankPaymentAuthorisation.CreatedBy + ") AS IA", false, "", "");
						// Refuses when the function returns no rows or its first value equals
						// Constants.Yes.
						if ((dt == null || dt.Rows.Count == Constants.IntZero || dt.Rows[0][0].ToString() == Constants.Yes))
						{
							throw (new Exception("You cannot update a record entered by another user. Please contact your supervisor"));
						}
						dt = null;
					}
				}
			}

			return existingBankPaymentAuthorisation;
		}

		///<summary>
		/// Update a BankPaymentAuthorisation
		///</summary>
		public static async Task<List<BankPaymentAuthorisation>> UpdateAsync(BankPaymentAuthorisation obj)
		{
			// Business validation runs before the stored row is loaded.
			await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

			string logStr = "";
			string keyStr = "";
			string OldValue = "";
			string NewValue = "";

			BankPaymentAuthorisation existingBankPaymentAuthorisation = await ValidateExistingAsync(obj);

			// EntryID goes only into keyStr to locate the row and is never written as a changed
			// column.
			NewValue = Utils.valNull((obj.EntryID).ToString(CultureInfo.InvariantCulture), true);
			keyStr += "\n\r EntryID" + Constants.Equal + NewValue;
			OldValue = Utils.valNull((existingBankPaymentAuthorisation.BankPaymentBatchFK).ToString(CultureInfo.InvariantCulture), true);
			NewValue = Utils.valNull((obj.BankPaymentBatchFK).ToString(CultureInfo.InvariantCulture), true);
			// Each field is turned into text with valNull on both sides, and only the fields that
			// differ are appended with their new value. For example, if only AuthorisingSignatory
			// changed, logStr holds just that one entry.
			if (OldValue != NewValue) logStr += "\n\r BankPaymentBatchFK" + Constants.Equal + NewValue;
			OldValue = Utils.valNull((existingBankPaymentAuthorisation.AuthorisingSignatory).ToString(CultureInfo.InvariantCulture), true);
			NewValue = Utils.valNull((obj.AuthorisingSignatory).ToString(CultureInfo.InvariantCulture), true);
			if (OldValue != NewValue) logStr += "\n\r AuthorisingSignatory" + Constants.Equal + NewValue;
			OldValue = Utils.valNull(Utils.ToDateString(existingBankPaymentAuthorisation.AuthorisationDate));
			NewValue = Utils.valNull(Utils.ToDateString(obj.AuthorisationDate));
			if (OldValue != NewValue) logStr += "\n\r AuthorisationDate" + Constants.Equal + NewValue;
			OldValue = Utils.valNull(existingBankPaymentAuthorisation.ipAddress);
			NewValue = Utils.valNull(obj.ipAddress);
			if (OldValue != NewValue) logStr += "\n\r ipAddress" + Constants.Equal + NewValue;
			OldValue = Utils.valNull(existingBankPaymentAuthorisation.EncryptedUserName);
			NewValue = Utils.valNull(obj.EncryptedUserName);
			if (OldValue != NewValue) logStr += "\n\r EncryptedUserName" + Constants.Equal + NewValue;
			OldValue = Utils.valNull(existingBankPaymentAuthorisation.EncryptedPassword);
			NewValue = Utils.valNull(obj.EncryptedPassword);
			if (OldValue != NewValue) logStr += "\n\r EncryptedPassword" + Constants.Equal + NewValue;
			OldValue = Utils.valNull(existingBankPaymentAuthorisation.UpdatedBy.ToString(), true);
			NewValue = Utils.valNull(obj.UpdatedBy.ToString(), true);
			if (OldValue != NewValue) logStr += "\n\r UpdatedBy" + Constants.Equal + NewValue;
			OldValue = Utils.valNull(Utils.ToDateString(existingBankPaymentAuthorisation.UpdatedOn));
			NewValue = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
			if (OldValue != NewValue) logStr += "\n\r UpdatedOn" + Constants.Equal + NewValue;
			OldValue = Utils.valNull((existingBankPaymentAuthorisation.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
			NewValue = Utils.valNull((obj.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
			if (OldValue != NewValue) logStr += "\n\r IsDeleted" + Constants.Equal + NewValue;
			// No changed fields gives null, not an empty list.
			if (logStr == "") return null;

			// Substring(2) removes the leading line break pair from logStr, and Substring(3) also
			// removes the space from keyStr. Any "=null" in the key is rewritten as " IS NULL".
			var dr = await Utils.K("BankPaymentAuthorisation", logStr.Substring(2), keyStr.Substring(3).Replace("=null", " IS NULL"));
			return DTO.BankPaymentAuthorisation(dr);
		}

		///<summary>
		/// Delete a BankPaymentAuthorisation
		///</summary>
		public static async Task<int> DeleteAsync(BankPaymentAuthorisation obj)
		{
			await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
			
			string oldTableData = "";
			string KeyFieldValue = "";

			// Deletes go through the same version and ownership checks as updates.
			BankPaymentAuthorisation oBankPaymentAuthorisation = await ValidateExistingAsync(obj);

			KeyFieldValue = (obj.EntryID).ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(KeyFieldValue)) KeyFieldValue = Constants.Null;
			oldTableData += "\n\r EntryID" + Constants.Equal + KeyFieldValue;

			// The key string is trimmed and its null text rewritten the same way as in
			// UpdateAsync.
			return await Utils.M("BankPaymentAuthorisation", oldTableData.Substring(3).Replace("=null", " IS NULL"));
		}

		#endregion
	}
}
