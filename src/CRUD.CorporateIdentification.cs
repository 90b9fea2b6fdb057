/*
 * Reads, updates and deletes CorporateIdentification records, reading through the
 * _vCorporateIdentification view or ALL and writing to the CorporateIdentification table. Update
 * and Delete each validate and then call Get, which loads the stored row, rejects a changed
 * SysRowVersion and may refuse a user who is not the creator. Update sends only the columns whose
 * formatted value differs from the stored one, and Delete sends just the EntryID condition. Every
 * public method rethrows any exception unchanged.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<List<CorporateIdentification>> CorporateIdentification()
		{
			// The catch only rethrows with throw;, so the caller gets the original exception with
			// its stack trace intact.
			try
			{
				var rdr = await V(Models.CorporateIdentification.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));

				var dtoVal = DTO.CorporateIdentification(rdr);

				return dtoVal;

			}
			catch (Exception exception)
			{
				throw;
			}
		}

        /// <summary>
        /// key, cc, ie and id filter EntryID, IssuedBy, IssuedDate and StateOfIssue. Each is either
        /// the text "null" in any case or must parse, as a DateTime for ie and an int otherwise, or
        /// it throws before querying.
        /// </summary>
        public static async Task<List<CorporateIdentification>> CorporateIdentification(string key, string cc, string ie, string id)
        {
            try
            {
                if (key.ToLower() != "null" && !int.TryParse(key, out _))
                {
                    throw new Exception("Invalid EntryID");
                }

                if (cc.ToLower() != "null" && !int.TryParse(cc, out _))
                {
                    throw new Exception("Invalid Issued Corporate");
                }

                if (ie.ToLower() != "null" && !DateTime.TryParse(ie, out _))
                {
                    throw new Exception("Invalid Issued Date");
                }

                if (id.ToLower() != "null" && !int.TryParse(id, out _))
                {
                    throw new Exception("Invalid State of Issue");
                }

                // Parsed values are inserted as given and only IssuedDate is quoted. So ("5",
                // "null", "null", "2") yields EntryID = 5, IssuedBy IS NULL, IssuedDate IS NULL
                // and StateOfIssue = 2, joined with AND.
                var rdr = await V("SELECT * FROM [_vCorporateIdentification] WHERE (EntryID" + (key.ToLower() == "null" ? " IS NULL" : " = " + key) + ") AND (IssuedBy" + (cc.ToLower() == "null" ? " IS NULL" : " = " + cc) + ") AND (IssuedDate" + (ie.ToLower() == "null" ? " IS NULL" : " = '" + ie + "'") + ") AND (StateOfIssue" + (id.ToLower() == "null" ? " IS NULL" : " = " + id) + ")");

                var dtoVal = DTO.CorporateIdentification(rdr);

                return dtoVal;

            }
            catch (Exception exception)
            {
                throw;
            }
        }

		public static async Task<List<CorporateIdentification>> CorporateIdentification(string sortExpression, int startRowIndex, int pageSize)
		{
			try
			{
				// Passes the three arguments straight to ALL in the same order.
				var rdr = await V(Models.CorporateIdentification.ALL(sortExpression, startRowIndex, pageSize));

				var dtoVal = DTO.CorporateIdentification(rdr);

				return dtoVal;

			}
			catch (Exception exception)
			{
				throw;
			}
		}

		public static async Task<List<CorporateIdentification>> CorporateIdentification(string sortExpression, string fieldName, int fieldValue, int startRowIndex, int pageSize)
		{
			try
			{
				// A null or empty fieldName skips the pattern check. Otherwise it must be letters,
				// digits or underscores, optionally in brackets, so [IssuedBy] passes and "Issued
				// By" throws.
				if (!string.IsNullOrEmpty(fieldName) && !Regex.IsMatch(fieldName, @"^\[?[A-Za-z0-9_]+\]?$"))
				{
					throw new Exception("Invalid field name");
				}

				var rdr = await V(Models.CorporateIdentification.ALL(sortExpression, startRowIndex, pageSize) + " AND " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));

				var dtoVal = DTO.CorporateIdentification(rdr);

				return dtoVal;

			}
			catch (Exception exception)
			{
				throw;
			}
		}

        public static async Task<List<CorporateIdentification>> CorporateIdentification(int entryID)
        {
            try
            {
                // Reads the view by EntryID; Get relies on this returning exactly one row.
                var rdr = await V("SELECT * FROM [_vCorporateIdentification] WHERE EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));

                var dtoVal = DTO.CorporateIdentification(rdr);

                return dtoVal;

            }
            catch (Exception exception)
            {
                throw;
            }
        }

		/// <summary>
		/// Shared guard for Update and Delete. It returns the stored row, which Update compares
		/// field by field against the submitted values.
		/// </summary>
		private static async Task<CorporateIdentification> Get(CorporateIdentification i)
		{
			var current = await CorporateIdentification(i.EntryID);

			if (current == null || current.Count != 1)
			{
				throw new Exception("Record not found");
			}

			var gC = current[0];

			// A changed SysRowVersion means another save happened after the caller's read.
			if (gC.SysRowVersion != i.SysRowVersion) throw new Exception("Record has been changed by another user, please refresh and try again");

			// The access checks run only when both ids exist and differ.
			if (i.UpdatedBy.HasValue && gC.CreatedBy.HasValue && gC.CreatedBy.Value != i.UpdatedBy.Value)
			{
				var config = await DTO.Config("SELECT * FROM [_vConfig] WHERE (AdminUserFK = " + i.UpdatedBy.Value.ToString() + ")");

				// Any _vConfig row with the updater as AdminUserFK returns immediately with no
				// further check.
				if (config != null && config.Count > 0) return gC;

				// Asks spUserData for the creator's record, one row starting at row 1, using
				// session values or the text "null" when they are absent.
				var users = await DTO.UserData("EXEC [spUserData] @UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = '" + GetSessionValue(Sessions.SessionID, "null") + "', @EntryID = " + gC.CreatedBy.Value.ToString() + ", @StartRowIndex = " + 1.ToString() + ", @PageSize = " + 1.ToString());

				// If the creator's record is missing, inactive or deleted, no exception is raised
				// and the stored row is returned.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					var dt = await GetDTAsync("SELECT dbo.fnCanUpdateRecordOf(" + i.UpdatedBy.Value.ToString() + ", " + gC.CreatedBy.Value.ToString() + ")", false, "", "");

					// fnCanUpdateRecordOf receives the updater and then the creator. A null table,
					// no rows or a result of "0" refuses the change.
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
					{
						throw new Exception("You do not have permission to modify this record");
					}
				}
			}

			return gC;
		}

		public static async Task<List<CorporateIdentification>> Update(CorporateIdentification i)
		{
			try
			{
				// Validation runs before Get, and Get before any SQL is built, so records that are
				// stale or refused never reach K.
				await BusinessLogic.ValidateBeforePost(i, CrudAction.Edit);

				//Get before update
				var gC = await Get(i);

				//check if record is being updated my another user

				var SQL = "";
				string SQLp = "";

				string v1 = ""; string v2 = "";

				// SQLp holds the match condition, and its leading " AND " is cut off by
				// Substring(5) below.
				SQLp += " AND [EntryID] = " + valNull(i.EntryID.ToString(CultureInfo.InvariantCulture), true);

				// Each pair formats the submitted and stored values the same way, and the column
				// joins the SET list only when the texts differ. CreatedBy, CreatedOn and
				// SysRowVersion are never written.
				v1 = valNull(i.CorporateFK.ToString(CultureInfo.InvariantCulture), true); v2 = valNull(gC.CorporateFK.ToString(CultureInfo.InvariantCulture), true);
				if (v1 != v2) SQL += ", [CorporateFK] = " + v1;

				v1 = valNull(i.IdentificationTypeFK.ToString(CultureInfo.InvariantCulture), true); v2 = valNull(gC.IdentificationTypeFK.ToString(CultureInfo.InvariantCulture), true);
				if (v1 != v2) SQL += ", [IdentificationTypeFK] = " + v1;

				v1 = valNull(i.IssuedBy.ToString(), true); v2 = valNull(gC.IssuedBy.ToString(), true);
				if (v1 != v2) SQL += ", [IssuedBy] = " + v1;

				// RefCode and the date fields call valNull without the true argument that the
				// numeric and flag fields pass.
				v1 = valNull(i.RefCode); v2 = valNull(gC.RefCode);
				if (v1 != v2) SQL += ", [RefCode] = " + v1;

				v1 = valNull(MyCode.Utils.ToDateString(i.IssuedDate)); v2 = valNull(MyCode.Utils.ToDateString(gC.IssuedDate));
				if (v1 != v2) SQL += ", [IssuedDate] = " + v1;

				v1 = valNull(MyCode.Utils.ToDateString(i.ExpiryDate)); v2 = valNull(MyCode.Utils.ToDateString(gC.ExpiryDate));
				if (v1 != v2) SQL += ", [ExpiryDate] = " + v1;

				v1 = valNull(i.StateOfIssue.ToString(), true); v2 = valNull(gC.StateOfIssue.ToString(), true);
				if (v1 != v2) SQL += ", [StateOfIssue] = " + v1;

				v1 = valNull(i.UpdatedBy.ToString(), true); v2 = valNull(gC.UpdatedBy.ToString(), true);
				if (v1 != v2) SQL += ", [UpdatedBy] = " + v1;

				v1 = valNull(MyCode.Utils.ToDateString(i.UpdatedOn)); v2 = valNull(MyCode.Utils.ToDateString(gC.UpdatedOn));
				if (v1 != v2) SQL += ", [UpdatedOn] = " + v1;

				v1 = valNull(i.IsDeleted.ToString(CultureInfo.InvariantCulture), true); v2 = valNull(gC.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
				if (v1 != v2) SQL += ", [IsDeleted] = " + v1;

				// With no changed column the method returns null rather than an empty list, and K
				// is not called.
				if (SQL == "") return null;

				// Substring(2) drops the first ", ", and in the condition any quoted 'NULL' is
				// replaced by bare NULL.
				var rdr = await K("CorporateIdentification", SQL.Substring(2), SQLp.Substring(5).Replace("'NULL'", "NULL"));

				var dtoVal = DTO.CorporateIdentification(rdr);

				return dtoVal;
			}
			catch (Exception exception)
			{
				throw;
			}
		}

		public static async Task<int> Delete(CorporateIdentification i)
		{
			try
			{
				// Validation and Get must both succeed before M is called, and its int result is
				// returned as is.
				await BusinessLogic.ValidateBeforePost(i, CrudAction.Delete);

				//Get before delete
				var gC = await Get(i);

				//check if record is being updated my another user

				var SQL = "";
				string SQLp = "";

				SQLp = i.EntryID.ToString(CultureInfo.InvariantCulture);

				if (string.IsNullOrEmpty(SQLp)) SQLp = "null";
				SQL += " AND [EntryID] = " + SQLp;

				// Substring(5) removes the leading " AND ", so the condition passed to M is
				// "[EntryID] = n".
				int result = await M("CorporateIdentification", SQL.Substring(5).Replace("'NULL'", "NULL"));

				return result;
			}
			catch (Exception exception)
			{
				throw;
			}
		}
	}
}
