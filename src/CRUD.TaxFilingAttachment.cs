/*
 * Reads TaxFilingAttachment rows, checks a TaxFilingAttachment before it is updated, and inserts
 * and updates TaxFilingAttachmentType rows. Each read overload builds SQL text, hands it to
 * Utils.V and maps the result to a list through DTO.TaxFilingAttachment.
 * ValidateTaxFilingAttachmentPut loads the stored row by EntryID and compares SysRowVersion. When
 * the editor is not the creator, it also consults config, the creator's user data and an approver
 * query. The type writers build parallel column, value and assignment strings.
 * PutTaxFilingAttachmentType uses CheckTaxFilingAttachmentType from this partial class for the
 * same kind of gate and then sends only the columns that changed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Web.Hosting;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Globalization;
using static ErpWeb.Services.MyCode.Utils;
using System.Security.Cryptography;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

		/// <summary>
		/// Returns the default page of all rows: an empty column list plus Utils.PageNumberDefault
		/// and Utils.PageSizeDefault are passed to TaxFilingAttachment.ALL, and no extra filter is
		/// added.
		/// </summary>
		async public static Task<List<TaxFilingAttachment>> TaxFilingAttachment()
		{
			try
			{
				return DTO.TaxFilingAttachment(await Utils.V(Models.TaxFilingAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
			}
			catch (Exception exc)
			{
				// The catch only rethrows with a bare throw, so callers get the original exception
				// and stack trace unchanged; the other methods here follow the same pattern.
				throw;
			}
		}

		/// <summary>
		/// Fetches the non-deleted rows with this EntryID. ValidateTaxFilingAttachmentPut treats
		/// any result other than exactly one row as an error.
		/// </summary>
		async public static Task<List<TaxFilingAttachment>> TaxFilingAttachment(int entryID)
		{
			try
			{
				// The int is formatted with the invariant culture, so the SQL gets plain digits
				// whatever the thread culture is.
				return DTO.TaxFilingAttachment(await Utils.V(@"
SELECT * 
FROM TaxFilingAttachment 
WHERE IsDeleted = 0 AND EntryID = " + entryID.ToString(CultureInfo.InvariantCulture)));
			}
			catch (Exception exc)
			{
				throw;
			}
		}

		/// <summary>
		/// Both arguments accept the literal text "null" in any letter case. For taxFilingID it
		/// skips the integer check; for typeName it switches the comparison to IS NULL.
		/// </summary>
		async public static Task<List<TaxFilingAttachment>> TaxFilingAttachment(string taxFilingID, string typeName)
		{
			try
			{
				// A non-"null" ID must parse as Int32 before it is spliced into the SQL: "12"
				// passes, while "12a" throws an exception whose message is "500".
				if (taxFilingID.ToLower() != "null" && !Int32.TryParse(taxFilingID, out int parsedID)) throw new Exception("500");
				// A type name longer than 250 characters throws "501"; "null" is exempt because it
				// never becomes a literal.
				if (typeName.ToLower() != "null" && typeName.Length > 250) throw new Exception("501");
				// For example, taxFilingID "7" with typeName "NULL" yields "TaxFilingID = 7 AND
				// TaxFilingAttachmentTypeName IS NULL". Any other name is passed through
				// Utils.SingleQuotesExceptNull and appended after " = ".
				return DTO.TaxFilingAttachment(await Utils.V(@"
SELECT * 
FROM TaxFilingAttachment 
WHERE IsDeleted = 0 AND TaxFilingID = " + taxFilingID + " AND TaxFilingAttachmentTypeName" + (typeName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(typeName))));
			}
			catch (Exception exc)
			{
				throw;
			}
		}

		/// <summary>
		/// Passes the column list and paging arguments straight to ALL, with no filter appended.
		/// </summary>
		async public static Task<List<TaxFilingAttachment>> TaxFilingAttachment(string columns, int page, int pageSize)
		{
			try
			{
				return DTO.TaxFilingAttachment(await Utils.V(Models.TaxFilingAttachment.ALL(columns, page, pageSize)));
			}
			catch (Exception exc)
			{
				throw;
			}
		}

		/// <summary>
		/// Appends a substring match on the type name to ALL's text. Single quotes are doubled so
		/// the name stays inside the literal: O'Brien becomes '%O''Brien%'. A null typeName becomes
		/// '%%', which matches any non-null name.
		/// </summary>
		async public static Task<List<TaxFilingAttachment>> TaxFilingAttachment(string columns, string typeName, int taxFilingID, int page, int pageSize)
		{
			try
			{
				return DTO.TaxFilingAttachment(await Utils.V(Models.TaxFilingAttachment.ALL(columns, page, pageSize) + @" WHERE IsDeleted = 0 AND TaxFilingAttachmentTypeName LIKE '%" + (typeName ?? "").Replace("'", "''") + @"%' AND TaxFilingID = " + taxFilingID.ToString(CultureInfo.InvariantCulture)));
			}
			catch (Exception exc)
			{
				throw;
			}
		}

		async public static Task<List<TaxFilingAttachment>> TaxFilingAttachment(string columns, int page, int pageSize, string filter)
		{
			// This check runs before the try, so a filter rejected by IsFilterCondition throws
			// "Invalid filter" before any SQL is built; an accepted filter is appended verbatim
			// after ALL's text.
			if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
			try
			{
				return DTO.TaxFilingAttachment(await Utils.V(Models.TaxFilingAttachment.ALL(columns, page, pageSize) + filter));
			}
			catch (Exception exc)
			{
				throw;
			}
		}

		/// <summary>
		/// Returns the stored row when the update may go ahead. It throws "300" when the lookup by
		/// EntryID does not yield exactly one row, "302" when SysRowVersion differs from the
		/// client's copy, and "307" when the approver check fails.
		/// </summary>
		public static async Task<TaxFilingAttachment> ValidateTaxFilingAttachmentPut(TaxFilingAttachment item) //PUT
		{
			try
			{
				List<TaxFilingAttachment> existingList = await CRUD.TaxFilingAttachment(item.EntryID);

				if (existingList is null || existingList.Count != 1) throw new Exception("300");

				TaxFilingAttachment existing = existingList[0];

				// Optimistic concurrency: a row changed since the client read it carries a
				// different SysRowVersion, so the client's edit would overwrite newer data.
				if (existing.SysRowVersion != item.SysRowVersion) throw new Exception("302");

				// The approval path runs only when both UpdatedBy and CreatedBy are set and
				// differ. Editing your own row, or a row with either ID missing, goes straight to
				// the return.
				if (item.UpdatedBy.HasValue && existing.CreatedBy.HasValue && existing.CreatedBy.Value != item.UpdatedBy.Value)
				{

				// A non-empty config result for the updating user ends the check with no approver
				// query, and the edit is allowed.
				var impersonation = await DTO.Config("Impersonate " + (item.UpdatedBy.Value).ToString() + @" IsImpersonated");
				
				if (impersonation is null || impersonation.Count == 0)
				{
					
				// Loads the creator's user data in the context of the current session user and
				// session ID. Only an active, non-deleted creator leads to the approver query;
				// otherwise the edit falls through and is allowed.
				var creatorData = await DTO.UserData(@"P_UserData @CurrentUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + @", @Filters=N' AND UserData.UserID=" + (existing.CreatedBy.Value).ToString() + @" ', @RequiredUserData=1, @GetBudgetPosition=1");
				
				if (creatorData != null && creatorData.Count > 0 && creatorData[0].IsActive && !creatorData[0].IsDeleted)
				{
					
				// Builds two comma lists: users whose ApprovingAuthority or SecondaryApprover is
				// the updater, plus the updater; and the same for the creator. It returns '1' when
				// the creator is in the updater's list or the updater is in the creator's list.
				// Example: updater 5, creator 9, and ErpUser row 9 has ApprovingAuthority 5, so 9
				// is in the updater's list and the result is '1'.
				var approvalCheck = await Utils.GetDTAsync(@"

DECLARE @UpdatedBy INT, @CreatedBy INT
SELECT @UpdatedBy = UpdatedBy, @CreatedBy = CreatedBy FROM (VALUES (" + (item.UpdatedBy.Value).ToString() + @", " + (existing.CreatedBy.Value).ToString() + @")) v(UpdatedBy, CreatedBy)

DECLARE @ApproverIDs NVARCHAR(MAX)
SELECT  @ApproverIDs=ISNULL(REPLACE(@ApproverIDs,' ','') + ',', '') + REPLACE(REPLACE(REPLACE(code, ':', ''), '{', ''), '}', '')
        FROM 
		(
		SELECT CONVERT(VARCHAR(100), ID, 1) as [code] From [ErpUser] WITH(NOLOCK) WHERE ApprovingAuthority= @UpdatedBy OR SecondaryApprover= @UpdatedBy
        	UNION ALL
		SELECT CONVERT(VARCHAR(100), @UpdatedBy, 1) [code]
		) q

DECLARE @CreatedByIDs NVARCHAR(MAX)
SELECT  @CreatedByIDs=ISNULL(REPLACE(@CreatedByIDs,' ','') + ',', '') + REPLACE(REPLACE(REPLACE(code, ':', ''), '{', ''), '}', '')
        FROM 
		(
		SELECT CONVERT(VARCHAR(100), ID, 1) as [code] From [ErpUser] WITH(NOLOCK) WHERE ApprovingAuthority= @CreatedBy OR SecondaryApprover= @CreatedBy
        	UNION ALL
		SELECT CONVERT(VARCHAR(100), @CreatedBy, 1) [code]
		) q

SELECT CASE WHEN COUNT(1) > 0 THEN '1' ELSE '0' END AS RecordCount 
FROM
	(
		SELECT 1[dummy]
		WHERE @CreatedBy IN (SELECT value FROM dbo.SplitComma(@ApproverIDs))
		UNION 
		SELECT 1[dummy]
		WHERE @UpdatedBy IN (SELECT value FROM dbo.SplitComma(@CreatedByIDs))
    ) q ");
						
				// An empty result, or a first cell of "0", rejects the edit with "307".
				if (!(approvalCheck != null && approvalCheck.Rows.Count != 0) || approvalCheck.Rows[0][0].ToString() == "0")
				{
					throw new Exception("307");
				}
				
				}

				}
				}

				// Returns the stored row, not the incoming item, so the caller holds the database
				// values.
				return existing;
			}
			catch (Exception exc)
			{
				throw;
			}
		}
		/// <summary>
		/// Runs BusinessLogic.ValidateBeforePost with Create first, then grows four strings in
		/// step. Only the type name is added to where, so it is the single match condition passed
		/// to Utils.I with the lists.
		/// </summary>
		async public static Task<List<TaxFilingAttachmentType>> PostTaxFilingAttachmentType(TaxFilingAttachmentType item) //POST
		{
			try
			{

				string columns;
				string where, value, values, assignments;
				await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

				// All four strings start empty, so each appended piece carries its own leading ",
				// " or " AND " separator, which is cut off before the call.
				columns = where = value = values = assignments = "";

				{
					value = Utils.valNull(item.TaxFilingAttachmentTypeName);

					where += " AND TaxFilingAttachmentTypeName = " + value + "";

					values += ", " + value + "";

					columns += ", TaxFilingAttachmentTypeName";

					assignments += ", TaxFilingAttachmentTypeName = " + value + "";
				}
				{
					value = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);

					values += ", " + value + "";

					columns += ", IsRequired";

					assignments += ", IsRequired = " + value + "";
				}
				{
					value = Utils.valNull(item.CreatedBy.ToString(), true);

					values += ", " + value + "";

					columns += ", CreatedBy";

					assignments += ", CreatedBy = " + value + "";
				}
				{
					value = Utils.valNull(Utils.ToDateString(item.CreatedOn));

					values += ", " + value + "";

					columns += ", CreatedOn";

					assignments += ", CreatedOn = " + value + "";
				}
				{
					// A new row has no update information: UpdatedBy and UpdatedOn are written as
					// null whatever the item holds.
					value = "null";

					values += ", " + value + "";

					columns += ", UpdatedBy";

					assignments += ", UpdatedBy = " + value + "";
				}
				{
					value = "null";

					values += ", " + value + "";

					columns += ", UpdatedOn";

					assignments += ", UpdatedOn = " + value + "";
				}
				{
					// A new row is written with IsDeleted 0.
					value = "0";

					values += ", " + value + "";

					columns += ", IsDeleted";

					assignments += ", IsDeleted = " + value + "";
				}
				// Substring(2) drops the leading ", ": ", TaxFilingAttachmentTypeName, IsRequired,
				// ..." becomes "TaxFilingAttachmentTypeName, IsRequired, ...". Substring(5) drops
				// the leading " AND ", and where always has the name clause, so there is text to
				// cut.
				return DTO.TaxFilingAttachmentType(await Utils.I("TaxFilingAttachmentType", columns.Substring(2), values.Substring(2), assignments.Substring(2), where.Substring(5).Replace("TaxFilingAttachmentType Set ", "")));

			}
			catch (Exception exc)
			{
				throw;
			}
		}

		/// <summary>
		/// Validates with Edit, then CheckTaxFilingAttachmentType throws on a missing row, a stale
		/// SysRowVersion or an unapproved editor. Each editable column's formatted new and old
		/// values are then compared. EntryID only forms the key, and CreatedBy and CreatedOn are
		/// never compared, so this path never changes them.
		/// </summary>
		async public static Task<List<TaxFilingAttachmentType>> PutTaxFilingAttachmentType(TaxFilingAttachmentType item) //PUT
		{
			try
			{

				string changes = "", where = "", newValue = "", oldValue = "";
				await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

				TaxFilingAttachmentType existing = await CRUD.CheckTaxFilingAttachmentType(item);

				{
					newValue = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
					where += " AND EntryID = " + newValue + "";
				}
				{
					newValue = Utils.valNull(item.TaxFilingAttachmentTypeName);
					oldValue = Utils.valNull(existing.TaxFilingAttachmentTypeName);
					// Values are compared as the formatted SQL text, so values that format the
					// same count as unchanged.
					if (newValue != oldValue) changes += ", TaxFilingAttachmentTypeName = " + newValue + "";
				}
				{
					newValue = Utils.valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true);
					oldValue = Utils.valNull(existing.IsRequired.ToString(CultureInfo.InvariantCulture), true);
					if (newValue != oldValue) changes += ", IsRequired = " + newValue + "";
				}
				{
					newValue = Utils.valNull(item.UpdatedBy.ToString(), true);
					oldValue = Utils.valNull(existing.UpdatedBy.ToString(), true);
					if (newValue != oldValue) changes += ", UpdatedBy = " + newValue + "";
				}
				{
					newValue = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
					oldValue = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
					if (newValue != oldValue) changes += ", UpdatedOn = " + newValue + "";
				}
				{
					newValue = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
					oldValue = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
					if (newValue != oldValue) changes += ", IsDeleted = " + newValue + "";
				}
				// Nothing differs, so Utils.K is not called and callers receive null instead of a
				// list.
				if (changes == "") return null;
				// Substring(2) strips the first ", " from changes, and Substring(5) strips the "
				// AND " before "EntryID = ...".
				return DTO.TaxFilingAttachmentType(await Utils.K("TaxFilingAttachmentType", changes.Substring(2), where.Substring(5).Replace("TaxFilingAttachmentType Set ", "")));

			}

			catch (Exception exc)
			{
				throw;
			}
		}

	}}
