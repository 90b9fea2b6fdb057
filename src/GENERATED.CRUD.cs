/*
 * Creates, reads, edits and deletes MobileAppRating rows by building SQL text. Reads either build
 * a SELECT directly or get paged SQL from MobileAppRating.ALL, pass it to Utils.V, and return the
 * list that DTO.MobileAppRating builds from the result. Create, edit and delete first await
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Edit and delete then call
 * CheckMobileAppRatingBeforeChange, which reloads the stored row and checks its version and the
 * editor's rights, before the statement pieces go to Utils.I, Utils.K or Utils.M.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Data.Common;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public async static System.Threading.Tasks.Task<List<MobileAppRating>> MobileAppRatingByEntryID(System.Int32 entryID)
		{
			// Invariant culture keeps the number's text plain, e.g. 42 or -3, whatever the server
			// culture is.
			var myReader = await Utils.V("SELECT * FROM [MobileAppRating] WHERE [EntryID] = " + entryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return DTO.MobileAppRating(myReader);
		}
		public async static System.Threading.Tasks.Task<List<MobileAppRating>> MobileAppRating(string sqlWhereClause, int fetchFirst, int fetchLast)
		{
			var myReader = await Utils.V(Models.MobileAppRating.ALL(sqlWhereClause, fetchFirst, fetchLast));
			return DTO.MobileAppRating(myReader);
		}
		public async static System.Threading.Tasks.Task<List<MobileAppRating>> MobileAppRating(string mobileAppFK, string ratedBy)
		{
			int parsedValue;
			// Both keys arrive as strings so a caller can pass the word null, in any case, to
			// match NULL columns. Any other text must parse as an int or the method throws before
			// SQL is built. Example: ("7", "NULL") gives WHERE [MobileAppFK] = 7 AND [RatedBy] IS
			// NULL.
			if (mobileAppFK.ToLower() != "null" && !int.TryParse(mobileAppFK, out parsedValue))
				throw new Exception("INVALID VALUE FOR MOBILEAPPFK.");
			if (ratedBy.ToLower() != "null" && !int.TryParse(ratedBy, out parsedValue))
				throw new Exception("INVALID VALUE FOR RATEDBY.");
			// The caller's text, not the parsed number, goes into the query, so text that
			// int.TryParse accepts, such as " 7", is inserted as written.
			var myReader = await Utils.V("SELECT * FROM [MobileAppRating] WHERE [MobileAppFK]" + (mobileAppFK.ToLower() == "null" ? " IS NULL" : " = " + mobileAppFK) + " AND [RatedBy]" + (ratedBy.ToLower() == "null" ? " IS NULL" : " = " + ratedBy));
			return DTO.MobileAppRating(myReader);
		}
		public async static System.Threading.Tasks.Task<List<MobileAppRating>> MobileAppRating(System.Int32 entryID = 0)
		{
			// An entryID of 0 means no id: the method then returns the default page, with no
			// filter, built from PageNumberDefault and PageSizeDefault.
			if (entryID != 0)
				return await MobileAppRatingByEntryID(entryID);
			var myReader = await Utils.V(Models.MobileAppRating.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return  DTO.MobileAppRating(myReader);
		}
		public async static System.Threading.Tasks.Task<List<MobileAppRating>> CreateMobileAppRating(MobileAppRating mobileAppRating)
		{
			await BusinessLogic.ValidateBeforePost(mobileAppRating, Utils.CrudAction.Create);

			#region Build SQLInsertSTMT to Post ...

			// Every piece is appended with a leading ", " or " AND ", and Substring(2) or
			// Substring(5) at the call removes the first separator. MobileAppFK and RatedBy always
			// add to all four strings, so that Substring cannot run past an empty string.
			string SQLPostSTMTCols = "";
			string SQLWHERESTMT = "";
			string valueFK = "";
			string SQLPostSTMTvals = "";
			string SQLSETSTMT = "";

			valueFK = Utils.valNull(mobileAppRating.MobileAppFK.ToString(CultureInfo.InvariantCulture), true);
			// Only MobileAppFK and RatedBy are written into the WHERE text, so this pair is the
			// condition passed to Utils.I.
			SQLWHERESTMT += " AND [MobileAppFK] = " + valueFK;
			SQLPostSTMTvals += ", " + valueFK;
			SQLPostSTMTCols += ", [MobileAppFK]";
			SQLSETSTMT += ", [MobileAppFK] = " + valueFK;

			valueFK = Utils.valNull(mobileAppRating.RatedBy.ToString(CultureInfo.InvariantCulture), true);
			SQLWHERESTMT += " AND [RatedBy] = " + valueFK;
			SQLPostSTMTvals += ", " + valueFK;
			SQLPostSTMTCols += ", [RatedBy]";
			SQLSETSTMT += ", [RatedBy] = " + valueFK;

			valueFK = Utils.valNull(mobileAppRating.Rating.ToString(CultureInfo.InvariantCulture), true);
			SQLPostSTMTvals += ", " + valueFK;
			SQLPostSTMTCols += ", [Rating]";
			SQLSETSTMT += ", [Rating] = " + valueFK;

			valueFK = Utils.valNull(mobileAppRating.Comments);
			SQLPostSTMTvals += ", " + valueFK;
			SQLPostSTMTCols += ", [Comments]";
			SQLSETSTMT += ", [Comments] = " + valueFK;

			valueFK = Utils.valNull(mobileAppRating.CreatedBy.ToString(), true);
			SQLPostSTMTvals += ", " + valueFK;
			SQLPostSTMTCols += ", [CreatedBy]";
			SQLSETSTMT += ", [CreatedBy] = " + valueFK;

			valueFK = Utils.valNull(Utils.ToDateString(mobileAppRating.CreatedOn));
			SQLPostSTMTvals += ", " + valueFK;
			SQLPostSTMTCols += ", [CreatedOn]";
			SQLSETSTMT += ", [CreatedOn] = " + valueFK;

			// A new row always starts with UpdatedBy and UpdatedOn null and IsDeleted 0, whatever
			// the passed object holds.
			valueFK = "null";
			SQLPostSTMTvals += ", " + valueFK;
			SQLPostSTMTCols += ", [UpdatedBy]";
			SQLSETSTMT += ", [UpdatedBy] = " + valueFK;

			valueFK = "null";
			SQLPostSTMTvals += ", " + valueFK;
			SQLPostSTMTCols += ", [UpdatedOn]";
			SQLSETSTMT += ", [UpdatedOn] = " + valueFK;

			valueFK = "0";
			SQLPostSTMTvals += ", " + valueFK;
			SQLPostSTMTCols += ", [IsDeleted]";
			SQLSETSTMT += ", [IsDeleted] = " + valueFK;

			#endregion
			// The Replace turns a key rendered as null into a valid SQL test, e.g. "[MobileAppFK]
			// = 5 AND [RatedBy] = null" becomes "[MobileAppFK] = 5 AND [RatedBy] IS NULL".
			var myReader = await Utils.I("MobileAppRating", SQLPostSTMTCols.Substring(2), SQLPostSTMTvals.Substring(2), SQLSETSTMT.Substring(2), SQLWHERESTMT.Substring(5).Replace(" = null", " IS NULL"));
			return DTO.MobileAppRating(myReader);
		}
		public async static System.Threading.Tasks.Task<List<MobileAppRating>> PostMobileAppRating(MobileAppRating mobileAppRating)
		{
			await BusinessLogic.ValidateBeforePost(mobileAppRating, Utils.CrudAction.Edit);

			#region Build SQLUpdateSTMT to Post ...

			string SQLSETSTMT = "";
			string SQLWHERESTMT = "";
			string valueFK = "";
			string valueORG = "";

			// The stored row must be loaded before the SET text is built. This call throws if the
			// row is missing, its version differs or the editor lacks rights, and then nothing is
			// sent.
			var entityORG = await CheckMobileAppRatingBeforeChange(mobileAppRating);

			valueFK = Utils.valNull(mobileAppRating.EntryID.ToString(CultureInfo.InvariantCulture), true);
			SQLWHERESTMT += " AND [EntryID] = " + valueFK;

			valueFK = Utils.valNull(mobileAppRating.MobileAppFK.ToString(CultureInfo.InvariantCulture), true);
			valueORG = Utils.valNull(entityORG.MobileAppFK.ToString(CultureInfo.InvariantCulture), true);
			// A column enters SET only if its valNull text differs from the stored row's. For
			// example, Rating 4 against a stored 4 adds nothing.
			if (valueFK != valueORG)
				SQLSETSTMT += ", [MobileAppFK] = " + valueFK;

			valueFK = Utils.valNull(mobileAppRating.RatedBy.ToString(CultureInfo.InvariantCulture), true);
			valueORG = Utils.valNull(entityORG.RatedBy.ToString(CultureInfo.InvariantCulture), true);
			if (valueFK != valueORG)
				SQLSETSTMT += ", [RatedBy] = " + valueFK;

			valueFK = Utils.valNull(mobileAppRating.Rating.ToString(CultureInfo.InvariantCulture), true);
			valueORG = Utils.valNull(entityORG.Rating.ToString(CultureInfo.InvariantCulture), true);
			if (valueFK != valueORG)
				SQLSETSTMT += ", [Rating] = " + valueFK;

			valueFK = Utils.valNull(mobileAppRating.Comments);
			valueORG = Utils.valNull(entityORG.Comments);
			if (valueFK != valueORG)
				SQLSETSTMT += ", [Comments] = " + valueFK;

			valueFK = Utils.valNull(mobileAppRating.UpdatedBy.ToString(), true);
			valueORG = Utils.valNull(entityORG.UpdatedBy.ToString(), true);
			if (valueFK != valueORG)
				SQLSETSTMT += ", [UpdatedBy] = " + valueFK;

			valueFK = Utils.valNull(Utils.ToDateString(mobileAppRating.UpdatedOn));
			valueORG = Utils.valNull(Utils.ToDateString(entityORG.UpdatedOn));
			if (valueFK != valueORG)
				SQLSETSTMT += ", [UpdatedOn] = " + valueFK;

			valueFK = Utils.valNull(mobileAppRating.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			valueORG = Utils.valNull(entityORG.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (valueFK != valueORG)
				SQLSETSTMT += ", [IsDeleted] = " + valueFK;

			// When nothing changed, no statement is sent and null is returned instead of a list,
			// so callers must handle null.
			if (SQLSETSTMT == "")
				return null;

			#endregion

			var myReader = await Utils.K("MobileAppRating", SQLSETSTMT.Substring(2), SQLWHERESTMT.Substring(5).Replace(" = null", " IS NULL"));
			return DTO.MobileAppRating(myReader);
		}
		public async static System.Threading.Tasks.Task<int> DeleteMobileAppRating(MobileAppRating mobileAppRating)
		{
			await BusinessLogic.ValidateBeforePost(mobileAppRating, Utils.CrudAction.Delete);

			string SQLWHERESTMT = "";
			string valueFK = "";

			// The result is discarded. The call is made only for its checks, and any exception
			// they throw stops the delete.
			await CheckMobileAppRatingBeforeChange(mobileAppRating);

			valueFK = mobileAppRating.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(valueFK))
				valueFK = "null";
			SQLWHERESTMT += " AND [EntryID] = " + valueFK;
			return await Utils.M("MobileAppRating", SQLWHERESTMT.Substring(5).Replace(" = null", " IS NULL"));
		}
		private async static System.Threading.Tasks.Task<MobileAppRating> CheckMobileAppRatingBeforeChange(MobileAppRating mobileAppRating)
		{
			var entities = await MobileAppRating(mobileAppRating.EntryID);
			// Any count other than exactly one, zero included, counts as missing. An EntryID of 0
			// loads the default page instead, so it passes only if that page holds exactly one
			// row.
			if (entities == null || entities.Count != 1)
				throw new Exception("ROW COULD NOT BE FOUND. PLEASE RELOAD AND RETRY.");
			var entITY = entities[0];
			// The caller must send the SysRowVersion it loaded. A mismatch means the row changed
			// since then, and the update is refused.
			if (entITY.SysRowVersion != mobileAppRating.SysRowVersion)
			{
				throw new Exception("ROW HAS BEEN UPDATED BY ANOTHER USER SINCE YOU LOADED THIS EDITOR. PLEASE CLOSE OTHER USERS EDITOR FOR THIS ROW AND RETRY UPDATING.");
			}

			// The ownership check runs only when UpdatedBy and the stored CreatedBy are both set
			// and differ. A same-user edit, or a missing value, returns the row unchecked.
			if (mobileAppRating.UpdatedBy.HasValue && entITY.CreatedBy.HasValue && entITY.CreatedBy.Value != mobileAppRating.UpdatedBy.Value)
			{
				// An updater with a Config row where IsAdmin = 1 skips every later check.
				var configs = await DTO.Config("[UserFK] = " + mobileAppRating.UpdatedBy.Value.ToString() + " AND [IsAdmin] = 1");
				if (configs != null && configs.Count > 0)
					return entITY;

				// Loads one record for the row's creator, sending the session's UserEntryID and
				// SessionID, or the text null when either is absent.
				var users = await DTO.UserData("UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + "&EntryID=" + entITY.CreatedBy.Value.ToString() + "&FetchFirst=" + 1.ToString() + "&FetchLast=" + 1.ToString());
				// Only an active, undeleted creator leads to the CanEditRowsOfUser check. If the
				// creator is not found, inactive or deleted, the change is allowed.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					var permission = await Utils.GetDTAsync("SELECT dbo.CanEditRowsOfUser(" + mobileAppRating.UpdatedBy.Value.ToString() + ", " + entITY.CreatedBy.Value.ToString() + ")", false, "", "");
					// The change is denied when the function returns no row or the value 0. Any
					// other value allows it.
					if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0")
						throw new Exception("YOU ARE NOT ALLOWED TO CHANGE ROWS CREATED BY ANOTHER USER.");
				}
			}
			return entITY;
		}
	}
}
