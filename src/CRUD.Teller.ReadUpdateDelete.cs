/*
 * Edits, deletes and reads Teller rows. Update and Delete both run business validation first, then
 * ValidateBeforeChange. That method reloads the stored row by EntryID, rejects a stale
 * SysRowVersion and applies a creator/administrator check before anything is written. Update
 * compares each sent field with the stored one and builds a comma-separated list of only the
 * changed columns, which it hands to Utils.K with an EntryID condition; Delete hands Utils.M only
 * that condition. The Teller overloads build SELECT text for Utils.V and map the reader through
 * DTO.Teller, and SafeSqlFragment screens ordering text character by character.
 */
namespace ErpWeb.Services.Models {
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Threading.Tasks;

    using ErpWeb.Services.MyCode;

    using static ErpWeb.Services.MyCode.Utils;

    public partial class CRUD {

	/// <summary>
	/// Returns null when no field differs from the stored row, so callers must read null as
	/// "nothing to save" rather than as a failure. Example: if only IsAdmin changed, sqMessage ends
	/// up as ",IsAdmin=&lt;sent value&gt;" and the leading comma is cut before the call.
	/// </summary>
	public static async Task<List<Teller>> Update(
	    Teller SenderBL
	) {
	    // Any exception from business validation stops the update before the stored row is even
	    // read.
	    await BusinessLogic.ValidateBeforePost(SenderBL, CrudAction.Edit);

	    // save changes started

	    string sqMessage = "";
	    string sqColumns = "";
	    string senderValue = "";
	    string actualValue = "";

	    // The stored row is the baseline for every comparison below; this call also throws when
	    // the row is missing, when its row version differs or when the ownership check fails.
	    Teller updatedDataRow =
		await ValidateBeforeChange(SenderBL);

	    // EntryID is never compared; it only forms the key condition passed as the third argument
	    // to Utils.K.
	    senderValue = valNull(SenderBL.EntryID.ToString(CultureInfo.InvariantCulture), true);
	    sqColumns += "[EntryID]=" + senderValue;
	    senderValue = valNull(SenderBL.BankFK.ToString(CultureInfo.InvariantCulture), true);
	    actualValue = valNull(updatedDataRow.BankFK.ToString(CultureInfo.InvariantCulture), true);
	    // Both sides go through the same valNull call and invariant-culture formatting, so equal
	    // values give equal strings and no unchanged column is written.
	    if (senderValue != actualValue)
		sqMessage += ",BankFK=" + senderValue;
	    senderValue = valNull(SenderBL.TellerFK.ToString(CultureInfo.InvariantCulture), true);
	    actualValue = valNull(updatedDataRow.TellerFK.ToString(CultureInfo.InvariantCulture), true);
	    if (senderValue != actualValue)
		sqMessage += ",TellerFK=" + senderValue;
	    // Dates are compared as their ToDateString text, so two values whose formatted text
	    // matches count as unchanged.
	    senderValue = valNull( ToDateString( SenderBL.DateStarted ) );
	    actualValue = valNull( ToDateString( updatedDataRow.DateStarted ) );
	    if (senderValue != actualValue)
		sqMessage += ",DateStarted=" + senderValue;
	    senderValue = valNull( ToDateString( SenderBL.DateStopped ) );
	    actualValue = valNull( ToDateString( updatedDataRow.DateStopped ) );
	    if (senderValue != actualValue)
		sqMessage += ",DateStopped=" + senderValue;
	    senderValue = valNull(SenderBL.IsAdmin.ToString(CultureInfo.InvariantCulture), true);
	    actualValue = valNull(updatedDataRow.IsAdmin.ToString(CultureInfo.InvariantCulture), true);
	    if (senderValue != actualValue)
		sqMessage += ",IsAdmin=" + senderValue;
	    senderValue = valNull(SenderBL.UpdatedBy.ToString(), true);
	    actualValue = valNull(updatedDataRow.UpdatedBy.ToString(), true);
	    if (senderValue != actualValue)
		sqMessage += ",UpdatedBy=" + senderValue;
	    senderValue = valNull( ToDateString( SenderBL.UpdatedOn ) );
	    actualValue = valNull( ToDateString( updatedDataRow.UpdatedOn ) );
	    if (senderValue != actualValue)
		sqMessage += ",UpdatedOn=" + senderValue;
	    senderValue = valNull(SenderBL.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
	    actualValue = valNull(updatedDataRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
	    if (senderValue != actualValue)
		sqMessage += ",IsDeleted=" + senderValue;

	    // An empty list means no field differs; returning here skips the database call entirely.
	    if (sqMessage == "")
		return null;

	    // Substring(1) drops the comma placed before the first changed column.
	    return DTO.Teller(
	       await Utils.K(
		  "Teller",
		  sqMessage.Substring(1),
		  sqColumns.Substring(0).Replace(" and ", " and (")
	       )
	    );

	    // save changes completed
	}





	/// <summary>
	/// Returns whatever Utils.M yields. The condition is built only from EntryID, and the reloaded
	/// row serves only for the checks in ValidateBeforeChange.
	/// </summary>
	public static async Task<int> Delete(
		Teller SenderBL
	) {
		await BusinessLogic.ValidateBeforePost(SenderBL, CrudAction.Delete);

		// delete teller started

		string sqMessage = "";
		string sqColumns = "";

		// This call acts as a gate: its exceptions abort the delete on a missing row, a stale row
		// version or a refused ownership check.
		Teller updatedDataRow =
		    await ValidateBeforeChange(SenderBL);

		// The key value uses the invariant culture, so its digits do not depend on the server
		// locale.
		sqColumns = SenderBL.EntryID.ToString(CultureInfo.InvariantCulture);
		if (string.IsNullOrEmpty(sqColumns))
		    sqColumns = "null";

		sqMessage += "[EntryID]=" + sqColumns;

		return await Utils.M(
		   "Teller",
		   sqMessage.Substring(0).Replace(" and ", " and (")
		);

		// delete teller completed
	}





	/// <summary>
	/// Shared guard for Update and Delete: returns the stored row only when exactly one row matches
	/// EntryID and its SysRowVersion equals the sender's. When the sender's UpdatedBy differs from
	/// the stored CreatedBy, an administrator lookup for the updater is tried first. If that finds
	/// nothing and the creator's co-auth record is active and undeleted, a Config query over both
	/// users decides, and an empty result or a first value of "1" throws.
	/// </summary>
	public static async Task<Teller> ValidateBeforeChange(
	    Teller SenderBL
	) {
	    // validation before change started

	    List<Teller> rowSender =
		await CRUD.Teller(
		    SenderBL.EntryID
		);

	    // Zero rows and duplicate rows both fail, so an ambiguous key is never edited.
	    if (rowSender == null || rowSender.Count != 1)
		throw new System.Exception("Not found on database!");

	    Teller resultTeller = rowSender[0];
	    // Optimistic concurrency: the caller must send the row version it read; any write in
	    // between changes it and the change is refused.
	    if (resultTeller.SysRowVersion != SenderBL.SysRowVersion)
		throw new System.Exception("This teller was being modified! Alert IT!");

	    // The ownership path runs only when both ids are present and differ; a user acting on
	    // their own row, or a missing id, goes straight to the return.
	    if (
		SenderBL.UpdatedBy.HasValue &&
		resultTeller.CreatedBy.HasValue &&
		resultTeller.CreatedBy.Value != SenderBL.UpdatedBy.Value
	    ) {
		List<Config> listConfig =
		    await DTO.Config("AM_ForGet_Integer32_By_ConfigProperty 'Administrator', " + SenderBL.UpdatedBy.Value.ToString() + "");

		// A non-empty administrator result ends the check with no further queries, and the row is
		// returned.
		if (listConfig == null || listConfig.Count == 0) {
		    List<UserData> userDataList =
			await DTO.UserData("dbo.ErpGet " +
					   "@ForColumns=N'" + GetSessionValue(Sessions.UserEntryID, "null") + "'" +
					   ",@ForTable=N'tblCoAuth'" +
					   ",@ForRowState=N'" + GetSessionValue(Sessions.SessionID, "null") + "'" +
					   ",@ForRelatedPK=N'" + resultTeller.CreatedBy.Value.ToString() + "'" +
					   ",@MaxRows=N'" + 1.ToString() + "'" +
					   ",@PageNumber=N'" + 1.ToString());

		    // If the creator's record is missing, inactive or deleted, no further check is made
		    // and the change goes ahead.
		    if (
			userDataList != null &&
			userDataList.Count > 0 &&
			userDataList[0].IsActive &&
			!userDataList[0].IsDeleted
		    ) {
			DataTable dt =
			    await GetDTAsync(
				"select [FriendlyDescription] from [Config] where [IsActive]=1 and [IsDeleted]=0 and (convert(nvarchar, [FK]) in (N'" +
				SenderBL.UpdatedBy.Value.ToString() +
				"',N'" +
				resultTeller.CreatedBy.Value.ToString() +
				"')) and (lower([KeyName])=lower(N'Administrator'))",
				false,
				"",
				""
			    );

			// Only the first row's first column is read, although the query can match both users.
			// A null or empty table counts as a refusal.
			if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
			    throw new System.Exception("You cannot delete someone else's teller!");
		    }
		}
	    }

	    return resultTeller;

	    // validation before change completed
	}





	/// <summary>
	/// Unfiltered first page at the default page size.
	/// </summary>
	public static async Task<List<Teller>> Teller() =>
	    DTO.Teller(
		await Utils.V(ErpWeb.Services.Models.Teller.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))
	    );

	/// <summary>
	/// The id is formatted with the invariant culture and joined into the WHERE clause; no match
	/// yields an empty list, which ValidateBeforeChange treats as not found.
	/// </summary>
	public static async Task<List<Teller>> Teller(int SenderEntryID) =>
	    DTO.Teller(
		await Utils.V(
		    @"
		    select * from [Teller]
		    where EntryID=" + SenderEntryID.ToString(CultureInfo.InvariantCulture)
		)
	    );

	/// <summary>
	/// Each argument is either the literal "null" in any case or must parse as its type: integers
	/// for the first two, a date for the third. Bank is always compared as a quoted value, while
	/// Teller and BusinessDate switch to an IS NULL test when their argument is "null".
	/// </summary>
	public static async Task<List<Teller>> Teller(
	    string SenderUser,
	    string SenderPass,
	    string SenderSSOKey
	) {
	    // The parsed values are discarded; parsing only gates the input, and the original text
	    // goes into the query.
	    if (SenderUser.ToLower() != "null" && !int.TryParse(SenderUser, out var iBank))
		throw new System.Exception("SenderUser value is invalid data!");
	    if (SenderPass.ToLower() != "null" && !int.TryParse(SenderPass, out var iTeller))
		throw new System.Exception("SenderPass value is invalid data!");
	    // DateTime.TryParse uses the current culture, so which date texts pass depends on the
	    // server settings.
	    if (SenderSSOKey.ToLower() != "null" && !System.DateTime.TryParse(SenderSSOKey, out var dBusinessDate))
		throw new System.Exception("SenderSSOKey value is invalid data!");

	    return DTO.Teller(
		await Utils.V(
		    @"
		    select * from [Teller] 
		    where Bank = '" +
			SenderUser +
			@"' and Teller" +
			(SenderPass.ToLower() == "null" ? " IS NULL" : " = " + SenderPass) +
			@" and BusinessDate" +
			(SenderSSOKey.ToLower() == "null" ? " IS NULL" : " = '" + SenderSSOKey + "'")
		)
	    );
	}

	public static async Task<List<Teller>> Teller(
	    string SenderText,
	    int SenderPage,
	    int SenderMaxRows
	) =>
	    DTO.Teller(
		await Utils.V(
		    ErpWeb.Services.Models.Teller.ALL(SenderText, SenderPage, SenderMaxRows)
		)
	    );

	/// <summary>
	/// The order text is appended after the query that ALL returns, and only once it passes
	/// SafeSqlFragment.
	/// </summary>
	public static async Task<List<Teller>> SearchOrdered(
	    string SenderText,
	    int SenderPage,
	    int SenderMaxRows,
	    string SenderOrderBy
	) =>
	    DTO.Teller(
		await Utils.V(
		    ErpWeb.Services.Models.Teller.ALL(SenderText, SenderPage, SenderMaxRows) + SafeSqlFragment(SenderOrderBy)
		)
	    );

	/// <summary>
	/// SenderBusinessChainID is matched against TellerID and appended after the screened ordering
	/// fragment.
	/// </summary>
	public static async Task<List<Teller>> SearchFiltered(
	    string SenderText,
	    string SenderOrderBy,
	    int SenderBusinessChainID,
	    int SenderPage,
	    int SenderMaxRows
	) =>
	    DTO.Teller(
		await Utils.V(
		    ErpWeb.Services.Models.Teller.ALL(SenderText, SenderPage, SenderMaxRows) + SafeSqlFragment(SenderOrderBy) + " and TellerID=" + SenderBusinessChainID.ToString(CultureInfo.InvariantCulture)
		)
	    );

	/// <summary>
	/// Null or empty input is returned unchanged. Otherwise every character must be a letter,
	/// digit, whitespace or one of [ ] , . _ ( ), and the first other character throws. Example:
	/// "BankFK desc" passes, and "BankFK;" throws on the semicolon.
	/// </summary>
	private static string SafeSqlFragment(string SenderValue) {
	    if (string.IsNullOrEmpty(SenderValue))
		return SenderValue;

	    foreach (char c in SenderValue)
		if (!(char.IsLetterOrDigit(c) || char.IsWhiteSpace(c) || "[],._()".IndexOf(c) >= 0))
		    throw new System.Exception("SenderOrderBy value is invalid data!");

	    return SenderValue;
	}

    }

}
