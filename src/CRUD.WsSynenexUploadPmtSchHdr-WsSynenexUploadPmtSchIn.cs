/*
 * Loads, checks and writes WsSynenexUploadPmtSchHdr and WsSynenexUploadPmtSchIn rows. It builds
 * SQL text by concatenation and passes each awaited result from Utils.V or Utils.I to the matching
 * DTO method, which turns it into a list. PutWsSynenexUploadPmtSchHdr uses the EntryID read
 * overload to fetch the stored row and compares it with the caller's copy. Every read overload
 * starts from SQLs.Start or from the model's ALL builder and then appends a condition.
 * PostWsSynenexUploadPmtSchIn validates through BusinessLogic first, then fills four parallel
 * strings in one fixed column order and passes them to Utils.I in a single call.
 */
using ErpWeb.Services.MyCode;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

		/// <summary>
		/// Writes nothing itself. It returns the stored row, never the argument, both when the
		/// checks pass and when they are skipped. It throws when the key does not resolve to a
		/// single row, when the row versions differ, or when the final name lookup fails.
		/// </summary>
		public static async System.Threading.Tasks.Task<WsSynenexUploadPmtSchHdr> PutWsSynenexUploadPmtSchHdr(WsSynenexUploadPmtSchHdr WsSynenexUploadPmtSchHdr)
		{
            List<WsSynenexUploadPmtSchHdr> Existing = await CRUD.WsSynenexUploadPmtSchHdr(WsSynenexUploadPmtSchHdr.EntryID);

            // Zero rows and several rows are both rejected, because the code below reads only
            // element 0 and must be sure it is the only match.
            if(Existing == null || Existing.Count != 1)
                throw new Exception($"Data corrupted, update failed");

            var CurrentUserData = Existing[0];
            

            // Optimistic concurrency check. If another save changed the row after the caller
            // loaded it, the stored SysRowVersion no longer equals the caller's, and the update is
            // refused before any permission lookup runs.
            if (CurrentUserData.SysRowVersion != WsSynenexUploadPmtSchHdr.SysRowVersion)
                throw new Exception($"New Changed has been made to this record, reload and try again");

            // The ownership checks run only when UpdatedBy and the stored CreatedBy are both set
            // and differ. A user editing their own record, or a record with no creator, goes
            // straight to the final return of the stored row.
            if (WsSynenexUploadPmtSchHdr.UpdatedBy != null && CurrentUserData.CreatedBy != null && CurrentUserData.CreatedBy.Value != WsSynenexUploadPmtSchHdr.UpdatedBy.Value)
            {
                //Check if the current user has right to update record
                var Config = await DTO.Config($"SELECT * FROM Config WHERE PermissionTypeFK = {WsSynenexUploadPmtSchHdr.UpdatedBy.Value.ToString()} AND SpecialValue1 = 'NameLoss' AND IsActive = 1 AND IsDeleted = 0");

                // Any Config row returned for the updating user's id ends the checks early. The
                // stored row is returned without the UserData and name lookups.
                if (Config != null && Config.Count > 0)
                {
                    return CurrentUserData;

                }

                // Looks up the record creator's UserData row, joined through HumanResource and
                // Employee. The lookup is limited to the session's employee id and session id,
                // each read with "0" passed as the fallback argument to Utils.GetSessionValue.
                var CompanyStructure = await DTO.UserData($"SELECT UserData.* FROM UserData " +
                   $"LEFT JOIN HumanResource ON UserData.EntryID = HumanResource.UserDataFK " +
                   $"LEFT JOIN Employee ON HumanResource.EntryID = Employee.HumanResourceFK " +
                   $"WHERE Employee.EntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "0")} AND UserType = 'Employee' " +
                   $"AND SessionID = '{Utils.GetSessionValue(Sessions.SessionID, "0")}' AND UserData.EntryID = {CurrentUserData.CreatedBy.Value.ToString()} " +
                   $"AND DeptCategoryFK = {1.ToString()} AND SubDeptCategoryFK = {1.ToString()}");

                // The name lookup runs only when the first matched row is active and not deleted.
                // Otherwise control falls through and the stored row is returned.
                if (CompanyStructure != null && CompanyStructure.Count > 0 && CompanyStructure[0].IsActive && !CompanyStructure[0].IsDeleted)
                {
                    // Both user ids go into one IN list, so the result can hold up to two rows.
                    // Only the first cell of the first row is examined below.
                    var UpdatedBy = await Utils.GetDTAsync($"Select (FirstName + ' ' + LastName) AS Name FROM Security.Users WHERE EntryID IN ({WsSynenexUploadPmtSchHdr.UpdatedBy.Value.ToString()}, {CurrentUserData.CreatedBy.Value.ToString()})");
                    // Throws when no table or no rows come back, or when the first cell equals the
                    // literal text compared here.
                    if (UpdatedBy == null || UpdatedBy.Rows.Count == 0 || UpdatedBy.Rows[0][0].ToString() == "Index out of range")
                    {
                        throw new Exception($"Record cannot be updated for confideltiality purposes");

                    }

                    UpdatedBy = null;


                }
            }

            return CurrentUserData;
       
        }

		/// <summary>
		/// Unfiltered read of the first page, using the page number and page size defaults from
		/// Utils.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<WsSynenexUploadPmtSchHdr>> GetWsSynenexUploadPmtSchHdr()
		{
			return DTO.WsSynenexUploadPmtSchHdr(await Utils.V(ErpWeb.Services.Models.WsSynenexUploadPmtSchHdr.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}

		/// <summary>
		/// Key lookup used by PutWsSynenexUploadPmtSchHdr. EntryID is formatted with the invariant
		/// culture, so only digits and a minus sign are appended to SQLs.Start, whatever the server
		/// culture.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<WsSynenexUploadPmtSchHdr>> WsSynenexUploadPmtSchHdr(int EntryID)
		{
			return DTO.WsSynenexUploadPmtSchHdr(await Utils.V(SQLs.Start + " EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// None of the three strings may be null, because ToLower is called on each. A value of "0"
		/// skips its own check but is still spliced into the condition, e.g. CompanyStructureFK "0"
		/// yields "CompanyStructureFK = 0". The value "12a" throws.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<WsSynenexUploadPmtSchHdr>> WsSynenexUploadPmtSchHdr(string CompanyStructureFK, string Status, string EmploymentStatusFK)
		{
			int ParsedValue;
			if (CompanyStructureFK.ToLower() != "0" && !int.TryParse(CompanyStructureFK, out ParsedValue))
			{
				throw new Exception("CompanyStructureFK must be a number!");
			}

			// The 50-character limit applies only when Status is not "0". A 51-character value
			// throws before any query is built.
			if (Status.ToLower() != "0" && Status.Length > 50)
			{
				throw new Exception("Status cannot be longer than 50 characters!");
			}

			if (EmploymentStatusFK.ToLower() != "0" && !int.TryParse(EmploymentStatusFK, out ParsedValue))
			{
				throw new Exception("EmploymentStatusFK must be a number!");
			}

			// The three conditions are joined with AND, so a row must match all of them. Status is
			// wrapped by Utils.SingleQuotesExceptNull, while the two FK strings are appended as
			// they were given.
			return DTO.WsSynenexUploadPmtSchHdr(await Utils.V(SQLs.Start + " CompanyStructureFK = " + CompanyStructureFK
			+ " AND Status = " + Utils.SingleQuotesExceptNull(Status)
			+ " AND EmploymentStatusFK = " + EmploymentStatusFK));
		}

		/// <summary>
		/// Paged read with caller filters passed unchanged to the model's ALL builder.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<WsSynenexUploadPmtSchHdr>> WsSynenexUploadPmtSchHdr(string Filters, int PageNumber, int PageSize)
		{
			return DTO.WsSynenexUploadPmtSchHdr(await Utils.V(ErpWeb.Services.Models.WsSynenexUploadPmtSchHdr.ALL(Filters, PageNumber, PageSize)));
		}

		/// <summary>
		/// FieldName must pass IsColumnName before it is spliced in. FieldValue is an int, so only
		/// digits and a sign follow. Example: FieldName "EmploymentStatusFK" with FieldValue 7
		/// appends " AND EmploymentStatusFK = 7" after the ALL text.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<WsSynenexUploadPmtSchHdr>> WsSynenexUploadPmtSchHdr(string Filters, string FieldName, int FieldValue, int PageNumber, int PageSize)
		{
			if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
			string ExtraQuery = " AND " + FieldName
			+ " = " + FieldValue.ToString(CultureInfo.InvariantCulture);
			return DTO.WsSynenexUploadPmtSchHdr(await Utils.V(ErpWeb.Services.Models.WsSynenexUploadPmtSchHdr.ALL(Filters, PageNumber, PageSize) + ExtraQuery));
		}

		public static async System.Threading.Tasks.Task<List<WsSynenexUploadPmtSchHdr>> WsSynenexUploadPmtSchHdr(string Filters, int PageNumber, int PageSize, string ExtraQuery)
		{
			// ExtraQuery is appended unchanged after the ALL text, with no separator, so the
			// caller supplies any leading space or keyword. Text that fails IsFilterCondition
			// throws.
			if (!IsFilterCondition(ExtraQuery)) throw new Exception("Invalid filter");
			return DTO.WsSynenexUploadPmtSchHdr(await Utils.V(ErpWeb.Services.Models.WsSynenexUploadPmtSchHdr.ALL(Filters, PageNumber, PageSize) + ExtraQuery));
		}

		/// <summary>
		/// BusinessLogic validation for CrudAction.Create runs before any text is built, so a
		/// rejected row produces no SQL.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<WsSynenexUploadPmtSchIn>> PostWsSynenexUploadPmtSchIn(WsSynenexUploadPmtSchIn WsSynenexUploadPmtSchIn)
		{
			await BusinessLogic.ValidateBeforePost(WsSynenexUploadPmtSchIn, Utils.CrudAction.Create);

			// Four accumulators grow in step. AsField holds column names, AsValue the values in
			// the same order, AsFieldValue column=value pairs, and UniqueFields the AND-joined
			// match condition. Each piece starts with a separator that is stripped at the end.
			string AsField = "";
			string UniqueFields = "";
			string tmpValue = "";
			string AsValue = "";
			string AsFieldValue = "";

			// Numeric fields pass true as the second valNull argument and text fields omit it. The
			// same tmpValue feeds every accumulator, so columns, values and pairs stay aligned.
			tmpValue = Utils.valNull(WsSynenexUploadPmtSchIn.WsSynenexUploadPmtSchHdrFK.ToString(CultureInfo.InvariantCulture), true);
			// Only WsSynenexUploadPmtSchHdrFK, AccountNumber, SortCode and Narration are added to
			// UniqueFields. The other columns are written but take no part in the match condition.
			UniqueFields += " AND WsSynenexUploadPmtSchHdrFK = " + tmpValue;
			AsValue += ", " + tmpValue;
			AsField += ", WsSynenexUploadPmtSchHdrFK";
			AsFieldValue += ", WsSynenexUploadPmtSchHdrFK=" + tmpValue;

			tmpValue = Utils.valNull(WsSynenexUploadPmtSchIn.Beneficiary);
			AsValue += ", " + tmpValue;
			AsField += ", Beneficiary";
			AsFieldValue += ", Beneficiary=" + tmpValue;

			tmpValue = Utils.valNull(WsSynenexUploadPmtSchIn.Amount.ToString(CultureInfo.InvariantCulture), true);
			AsValue += ", " + tmpValue;
			AsField += ", Amount";
			AsFieldValue += ", Amount=" + tmpValue;

			tmpValue = Utils.valNull(WsSynenexUploadPmtSchIn.AccountNumber);
			UniqueFields += " AND AccountNumber = " + tmpValue;
			AsValue += ", " + tmpValue;
			AsField += ", AccountNumber";
			AsFieldValue += ", AccountNumber=" + tmpValue;

			tmpValue = Utils.valNull(WsSynenexUploadPmtSchIn.SortCode);
			UniqueFields += " AND SortCode = " + tmpValue;
			AsValue += ", " + tmpValue;
			AsField += ", SortCode";
			AsFieldValue += ", SortCode=" + tmpValue;

			tmpValue = Utils.valNull(WsSynenexUploadPmtSchIn.Narration);
			UniqueFields += " AND Narration = " + tmpValue;
			AsValue += ", " + tmpValue;
			AsField += ", Narration";
			AsFieldValue += ", Narration=" + tmpValue;

			tmpValue = Utils.valNull(WsSynenexUploadPmtSchIn.Status);
			AsValue += ", " + tmpValue;
			AsField += ", Status";
			AsFieldValue += ", Status=" + tmpValue;

			tmpValue = Utils.valNull(WsSynenexUploadPmtSchIn.ErrorReason);
			AsValue += ", " + tmpValue;
			AsField += ", ErrorReason";
			AsFieldValue += ", ErrorReason=" + tmpValue;

			tmpValue = Utils.valNull(WsSynenexUploadPmtSchIn.TransactionId);
			AsValue += ", " + tmpValue;
			AsField += ", TransactionId";
			AsFieldValue += ", TransactionId=" + tmpValue;

			tmpValue = Utils.valNull(WsSynenexUploadPmtSchIn.BeneficiaryFK.ToString(CultureInfo.InvariantCulture), true);
			AsValue += ", " + tmpValue;
			AsField += ", BeneficiaryFK";
			AsFieldValue += ", BeneficiaryFK=" + tmpValue;

			tmpValue = Utils.valNull(WsSynenexUploadPmtSchIn.CreatedBy.ToString(), true);
			AsValue += ", " + tmpValue;
			AsField += ", CreatedBy";
			AsFieldValue += ", CreatedBy=" + tmpValue;

			tmpValue = Utils.valNull(Utils.ToDateString(WsSynenexUploadPmtSchIn.CreatedOn));
			AsValue += ", " + tmpValue;
			AsField += ", CreatedOn";
			AsFieldValue += ", CreatedOn=" + tmpValue;

			// IsActive, IsDeleted and IsLocked are fixed to 1, 0 and 0 on every insert, whatever
			// the argument carries.
			tmpValue = "1";
			AsValue += ", " + tmpValue;
			AsField += ", IsActive";
			AsFieldValue += ", IsActive=" + tmpValue;

			tmpValue = "0";
			AsValue += ", " + tmpValue;
			AsField += ", IsDeleted";
			AsFieldValue += ", IsDeleted=" + tmpValue;

			tmpValue = "0";
			AsValue += ", " + tmpValue;
			AsField += ", IsLocked";
			AsFieldValue += ", IsLocked=" + tmpValue;

			tmpValue = Utils.valNull(WsSynenexUploadPmtSchIn.PayHistoryFK.ToString(), true);
			AsValue += ", " + tmpValue;
			AsField += ", PayHistoryFK";
			AsFieldValue += ", PayHistoryFK=" + tmpValue;

			tmpValue = Utils.valNull(WsSynenexUploadPmtSchIn.EmployeeNetPayFK.ToString(), true);
			AsValue += ", " + tmpValue;
			AsField += ", EmployeeNetPayFK";
			AsFieldValue += ", EmployeeNetPayFK=" + tmpValue;

			tmpValue = Utils.valNull(WsSynenexUploadPmtSchIn.SelectionRowsFK.ToString(), true);
			AsValue += ", " + tmpValue;
			AsField += ", SelectionRowsFK";
			AsFieldValue += ", SelectionRowsFK=" + tmpValue;

			tmpValue = Utils.valNull(WsSynenexUploadPmtSchIn.IcePaymentFK.ToString(), true);
			AsValue += ", " + tmpValue;
			AsField += ", IcePaymentFK";
			AsFieldValue += ", IcePaymentFK=" + tmpValue;

			tmpValue = Utils.valNull(WsSynenexUploadPmtSchIn.Allatia);
			AsValue += ", " + tmpValue;
			AsField += ", Allatia";
			AsFieldValue += ", Allatia=" + tmpValue;

			tmpValue = Utils.valNull(Utils.ToDateString(WsSynenexUploadPmtSchIn.SynenexPostedDate));
			AsValue += ", " + tmpValue;
			AsField += ", SynenexPostedDate";
			AsFieldValue += ", SynenexPostedDate=" + tmpValue;

			tmpValue = Utils.valNull(WsSynenexUploadPmtSchIn.ObjectsFK.ToString(), true);
			AsValue += ", " + tmpValue;
			AsField += ", ObjectsFK";
			AsFieldValue += ", ObjectsFK=" + tmpValue;

			tmpValue = Utils.valNull(WsSynenexUploadPmtSchIn.Eid.ToString(), true);
			AsValue += ", " + tmpValue;
			AsField += ", Eid";
			AsFieldValue += ", Eid=" + tmpValue;

			tmpValue = Utils.valNull(WsSynenexUploadPmtSchIn.AdditionalStatus);
			AsValue += ", " + tmpValue;
			AsField += ", AdditionalStatus";
			AsFieldValue += ", AdditionalStatus=" + tmpValue;

			// Substring(2) removes the leading ", " from the three lists and Substring(5) the
			// leading " AND " from the condition. For example, " AND WsSynenexUploadPmtSchHdrFK =
			// 3 AND ..." becomes "WsSynenexUploadPmtSchHdrFK = 3 AND ...". The Replace then turns
			// every ", " in that condition into ",".
			var ReturnValue = await Utils.I("WsSynenexUploadPmtSchIn", AsField.Substring(2), AsValue.Substring(2), AsFieldValue.Substring(2), UniqueFields.Substring(5).Replace(", ", ","));

            // The result is mapped to a list, so callers get a list rather than a single posted
            // row.
            return DTO.WsSynenexUploadPmtSchIn(ReturnValue);

        }
    }
}
