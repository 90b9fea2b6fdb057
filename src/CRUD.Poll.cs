/*
 * Reads Poll rows by building SQL text for Utils.V and mapping the results with DTO.Poll. PollAdd
 * checks its string inputs before calling a stored procedure. PollValidateEdit loads the stored
 * row through Poll(int), then enforces the row version and a check on who may edit another user's
 * record. PollAnswerAdd and PollAnswerEdit build insert strings, and update strings holding only
 * the changed fields, for the PollAnswer table. PollAnswerEdit relies on GetPreviousData for its
 * pre-checks.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
public partial class CRUD
{
	public static async Task<List<Poll>> PollList() { return DTO.Poll(await Utils.V(ErpWeb.Services.Models.Poll.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))); }
	public static async Task<List<Poll>> PollAdd(string name, string pollDate) {
		// The literal text "null", in any letter case, skips the length check so a caller can send
		// an SQL null. For example, "NULL" becomes "null" and passes. Any other name over 150
		// characters throws.
		if (name.ToLower() != "null" && name.Length > 150) throw new Exception("Name should not contian more than 150 charector."); //Name
		// DateTime.TryParse uses the current culture and the parsed value is discarded. Only the
		// original string is sent to the procedure, so this step just rejects text that does not
		// parse.
		if (pollDate.ToLower() != "null" && !DateTime.TryParse(pollDate, out var parsedDate)) throw new Exception("Invalid date supplied."); //PollDate
		return DTO.Poll(await Utils.V("EXECUTE dbo.PollAdd @p1=" + Utils.SingleQuotesExceptNull(name) + ", @p2= " + Utils.SingleQuotesExceptNull(pollDate)));
	}

	/// <summary>
	/// Only rows whose IsDeleted is null are returned, so a row with IsDeleted set to any value is
	/// not found here.
	/// </summary>
	public static async Task<List<Poll>> PollGet(int entryId) { return DTO.Poll(await Utils.V("select * from [Poll] where [IsDeleted] is null and EntryID = " + entryId.ToString(CultureInfo.InvariantCulture))); }

	public static async Task<List<Poll>> PollSearch(string filter, int page, int pageSize) { return DTO.Poll(await Utils.V(ErpWeb.Services.Models.Poll.ALL(filter, page, pageSize))); }
	public static async Task<List<Poll>> PollPage(string filter, string offset, int count, int page, int pageSize) {
		// offset arrives as text and must parse as an invariant-culture integer. For example, "20"
		// gives 20, while "2a" throws before any query is built.
		if (!int.TryParse(offset, NumberStyles.Integer, CultureInfo.InvariantCulture, out var offsetValue)) throw new Exception("Invalid offset supplied.");
		// The offset and count are appended after the ALL query as " LIMIT 20, 10" for offset 20
		// and count 10.
		return DTO.Poll(await Utils.V(ErpWeb.Services.Models.Poll.ALL(filter, page, pageSize) + " LIMIT " + offsetValue.ToString(CultureInfo.InvariantCulture) + ", " + count.ToString(CultureInfo.InvariantCulture)));
	}
	/// <summary>
	/// The throw expression inside the conditional rejects the condition before Utils.V is called.
	/// A valid condition is appended unchanged.
	/// </summary>
	public static async Task<List<Poll>> PollSearchWhere(string filter, int page, int pageSize, string condition) { return DTO.Poll(await Utils.V(ErpWeb.Services.Models.Poll.ALL(filter, page, pageSize) + (IsFilterCondition(condition) ? condition : throw new Exception("Invalid filter")))); }

	public static async Task<Poll> PollValidateEdit(Poll item)
	{
		//Validations
		var found = await Poll(item.EntryID);
		// Exactly one stored row is required. Both zero rows and duplicate rows for the EntryID
		// throw the same "Record not found." error.
		if (found == null || found.Count != 1) throw new Exception("Record not found.");
		var current = found[0];
		// A different SysRowVersion means the row changed after the caller read it, so the stale
		// edit is rejected.
		if (current.SysRowVersion != item.SysRowVersion) throw new Exception("This error occurs. Follow these steps: Press F5 to refresh the page → Document Setup → locate the individual record → Edit → Save.");
		// The permission check runs only when both ids are present and differ. An edit by the
		// creator, or with either id missing, skips it.
		if (item.UpdatedBy != null && current.CreatedBy != null && current.CreatedBy != item.UpdatedBy)
		{
			// When a Config row has a DefaultValue equal to the editor's id, the rest of the
			// checks are skipped.
			var configs = await DTO.Config("select * from config where [DefaultValue]=" + item.UpdatedBy.Value.ToString());
			if (configs == null || configs.Count == 0)
			{
				// The session user id and session id fall back to the text "null" when absent. The
				// lookup also requires the creator's profile, CanEdit = 1 and Synced = 1.
				var users = await DTO.UserData("select * from UserData where [EntryID]=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " And SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' and UserProfileFK=" + current.CreatedBy.Value.ToString() + " and CanEdit=" + 1.ToString() + " and Synced=" + 1.ToString());
				// The rights query runs only when the first matching user row is active and not
				// deleted. Otherwise the check ends without throwing.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					// ISNULL yields '1' when the editor's RULECHECK contains the creator id in
					// square brackets, and '1234' otherwise. [[] and []] match literal brackets,
					// so for creator 7 the pattern '%[[]7[]]%' matches text containing "[7]".
					var rights = await Utils.GetDTAsync("SELECT ISNULL((SELECT TOP 1 '1' FROM USERDATA WHERE EntryID=" + item.UpdatedBy.Value.ToString() + " AND RULECHECK LIKE '%[[]" + current.CreatedBy.Value.ToString() + "[]]%'), '1234')");
					if (rights == null || rights.Rows.Count == 0 || rights.Rows[0][0].ToString() == "1234") throw new Exception("You do not have permission to edit others record.");
				}
			}
		}

		// Returns the stored row, not the incoming item, so callers compare against database
		// values.
		return current;
	}

	static async Task<List<PollAnswer>> PollAnswerAdd(PollAnswer item)
	{
		await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
		var columns = ""; var where = ""; var values = ""; var assignments = "";
		string value = "";

		//Stringify
		value = Utils.valNull(item.PollAnswerOptionFK.ToString(CultureInfo.InvariantCulture), true);
		where += " AND [PollAnswerOptionFK] = " + value;
		values += ", " + value;
		columns += ", [PollAnswerOptionFK]";
		assignments += ", [PollAnswerOptionFK] = " + value;

		value = Utils.valNull(item.ipAddress);
		where += " AND [ipAddress] = " + value;
		values += ", " + value;
		columns += ", [ipAddress]";
		assignments += ", [ipAddress] = " + value;

		value = Utils.valNull(item.NonCorporateFK.ToString(), true);
		values += ", " + value;
		columns += ", [NonCorporateFK]";
		assignments += ", [NonCorporateFK] = " + value;

		value = Utils.valNull(item.Notes);
		values += ", " + value;
		columns += ", [Notes]";
		assignments += ", [Notes] = " + value;

		value = Utils.valNull(item.CreatedBy.ToString(), true);
		values += ", " + value;
		columns += ", [CreatedBy]";
		assignments += ", [CreatedBy] = " + value;

		value = Utils.valNull(Utils.ToDateString(item.CreatedOn));
		values += ", " + value;
		columns += ", [CreatedOn]";
		assignments += ", [CreatedOn] = " + value;

		// New rows always get null Updated fields and IsDeleted 0, whatever the item holds.
		value = "null";
		values += ", " + value;
		columns += ", [UpdatedBy]";
		assignments += ", [UpdatedBy] = " + value;

		value = "null";
		values += ", " + value;
		columns += ", [UpdatedOn]";
		assignments += ", [UpdatedOn] = " + value;

		value = "0";
		values += ", " + value;
		columns += ", [IsDeleted]";
		assignments += ", [IsDeleted] = " + value;

		// Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
		// example, " AND [PollAnswerOptionFK] = 3 AND ..." becomes "[PollAnswerOptionFK] = 3 AND
		// ...".
		return DTO.PollAnswer(await Utils.I("[PollAnswer]", columns.Substring(2), values.Substring(2), assignments.Substring(2), where.Substring(5).Replace("  ", " ")));
	}
	static async Task<List<PollAnswer>> PollAnswerEdit(PollAnswer item)
	{
		await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);
		var assignments = ""; var where = "";
		string value = "", oldValue = "";
		// GetPreviousData throws on a missing row, a version mismatch or a denied permission, so a
		// failed check stops the edit before any SQL is built.
		var original = await CRUD.GetPreviousData(item);

		//Stringify
		value = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
		where += " AND [EntryID] = " + value;
		// Each field is added to assignments only when its formatted value differs from the stored
		// one.
		value = Utils.valNull(item.PollAnswerOptionFK.ToString(CultureInfo.InvariantCulture), true);
		oldValue = Utils.valNull(original.PollAnswerOptionFK.ToString(CultureInfo.InvariantCulture), true);
		if (value != oldValue) assignments += ", [PollAnswerOptionFK] = " + value;

		value = Utils.valNull(item.ipAddress);
		oldValue = Utils.valNull(original.ipAddress);
		if (value != oldValue) assignments += ", [ipAddress] = " + value;

		value = Utils.valNull(item.NonCorporateFK.ToString(), true);
		oldValue = Utils.valNull(original.NonCorporateFK.ToString(), true);
		if (value != oldValue) assignments += ", [NonCorporateFK] = " + value;

		value = Utils.valNull(item.Notes);
		oldValue = Utils.valNull(original.Notes);
		if (value != oldValue) assignments += ", [Notes] = " + value;

		value = Utils.valNull(item.UpdatedBy.ToString(), true);
		oldValue = Utils.valNull(original.UpdatedBy.ToString(), true);
		if (value != oldValue) assignments += ", [UpdatedBy] = " + value;

		value = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
		oldValue = Utils.valNull(Utils.ToDateString(original.UpdatedOn));
		if (value != oldValue) assignments += ", [UpdatedOn] = " + value;

		value = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
		oldValue = Utils.valNull(original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
		if (value != oldValue) assignments += ", [IsDeleted] = " + value;

		// When nothing changed, the method returns null and no update is sent.
		if (assignments == "") return null;
		return DTO.PollAnswer(await Utils.K("[PollAnswer]", assignments.Substring(2), where.Substring(5).Replace("  ", " ")));
	}

	public static async Task<List<Poll>> Poll(int EntryID)
	{
		// EntryID is passed as a SqlParameter rather than concatenated. PollValidateEdit relies on
		// this lookup for its single-row check.
		return DTO.Poll(await Utils.V("SELECT * FROM [dbo].[tbPoll] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
	}
}
}
