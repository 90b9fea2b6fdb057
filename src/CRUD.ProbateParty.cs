/*
 * Handles edit, delete and lookups for probate party records through the partial CRUD class. Edit
 * and Delete first run BusinessLogic.ValidateBeforePost, then GetForUpdate, which reloads the
 * stored row by EntryID and throws if it is missing or its SysRowVersion differs from the caller's
 * copy. Edit compares each field as text against the stored row and sends only the changed ones to
 * Utils.K. The lookup overloads build text queries for Utils.V and map the results with
 * DTO.ProbateParty.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<List<ProbateParty>> Edit(ProbateParty obj)
		{
			// Validation runs before the stored row is read, so a failed validation throws before
			// any lookup or write happens.
			await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);
			string errStr = "";
			string colOnlyInEntity = "";
			string newVal = "";
			string colOnlyInDB = "";

			ProbateParty dbObj = await GetForUpdate(obj);
			// EntryID is never compared; it only keys the record in the log text passed to
			// Utils.K.
			newVal = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
			colOnlyInEntity += global::A.OTWB.B(1492638) + newVal;

			newVal = Utils.valNull(obj.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
			colOnlyInDB = Utils.valNull(dbObj.ProbateFK.ToString(CultureInfo.InvariantCulture), true);
			// Both sides go through the same culture-invariant formatting and Utils.valNull, so
			// only a real value change differs. For example, PartyFK 5 stored and 7 sent adds one
			// piece ending in "7".
			if (newVal != colOnlyInDB) errStr += global::A.OTWB.B(2013279) + newVal;

			newVal = Utils.valNull(obj.PartyFK.ToString(CultureInfo.InvariantCulture), true);
			colOnlyInDB = Utils.valNull(dbObj.PartyFK.ToString(CultureInfo.InvariantCulture), true);
			if (newVal != colOnlyInDB) errStr += global::A.OTWB.B(2013358) + newVal;

			newVal = Utils.valNull(obj.ProbateRoleFK.ToString(CultureInfo.InvariantCulture), true);
			colOnlyInDB = Utils.valNull(dbObj.ProbateRoleFK.ToString(CultureInfo.InvariantCulture), true);
			if (newVal != colOnlyInDB) errStr += global::A.OTWB.B(2013457) + newVal;

			newVal = Utils.valNull(obj.RelationshipToDeceased.ToString(CultureInfo.InvariantCulture), true);
			colOnlyInDB = Utils.valNull(dbObj.RelationshipToDeceased.ToString(CultureInfo.InvariantCulture), true);
			if (newVal != colOnlyInDB) errStr += global::A.OTWB.B(2013543) + newVal;

			// A null BondAmount becomes an empty string before Utils.valNull, so null on both
			// sides counts as unchanged.
			newVal = Utils.valNull(obj.BondAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			colOnlyInDB = Utils.valNull(dbObj.BondAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
			if (newVal != colOnlyInDB) errStr += global::A.OTWB.B(2013623) + newVal;

			newVal = Utils.valNull(obj.BillDetailsFK.ToString(), true);
			colOnlyInDB = Utils.valNull(dbObj.BillDetailsFK.ToString(), true);
			if (newVal != colOnlyInDB) errStr += global::A.OTWB.B(1547192) + newVal;

			newVal = Utils.valNull(obj.UpdatedBy.ToString(), true);
			colOnlyInDB = Utils.valNull(dbObj.UpdatedBy.ToString(), true);
			if (newVal != colOnlyInDB) errStr += global::A.OTWB.B(1492412) + newVal;

			// UpdatedOn is compared through Utils.ToDateString, so both dates are compared only as
			// that method formats them.
			newVal = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
			colOnlyInDB = Utils.valNull(Utils.ToDateString(dbObj.UpdatedOn));
			if (newVal != colOnlyInDB) errStr += global::A.OTWB.B(1492464) + newVal;

			newVal = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			colOnlyInDB = Utils.valNull(dbObj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (newVal != colOnlyInDB) errStr += global::A.OTWB.B(1492516) + newVal;

			if (errStr == "")
			{
				// When no field differs, nothing is sent and the caller gets null instead of a
				// list.
				return null;
			}

			// Substring throws if the text is shorter than the count, so these cuts rely on the
			// length of the first appended piece.
			string newErrStr = errStr.Substring(2);
			string logMsg = colOnlyInEntity.Substring(5);
			List<ProbateParty> list = DTO.ProbateParty(await Utils.K(global::A.OTWB.B(2013654), newErrStr, logMsg.Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
			return list;
		}

		public static async Task<int> Delete(ProbateParty obj)
		{
			await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);
			string errStr = "";
			string logMsg = "";
			ProbateParty dbObj = await GetForUpdate(obj);

			// GetForUpdate's result is not read here; the call matters for its missing-row,
			// row-version and user checks, which throw before Utils.M is called.
			logMsg = obj.EntryID.ToString(CultureInfo.InvariantCulture);

			if (string.IsNullOrEmpty(logMsg))
			{
				logMsg = global::A.OTWB.B(1525);
			}

			errStr = errStr + global::A.OTWB.B(1492638) + logMsg;
			string log = errStr.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621));
			return await Utils.M(global::A.OTWB.B(2013654), log);
		}

		private static async Task<ProbateParty> GetForUpdate(ProbateParty obj)
		{
			List<ProbateParty> list = await ProbateParty(obj.EntryID);
			// Zero rows and several rows both throw, so an update needs exactly one stored row for
			// the EntryID.
			if (list == null || list.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
			ProbateParty dbObj = list[0];
			// A SysRowVersion mismatch means the row changed after the caller read it, and the
			// edit or delete stops here.
			if (dbObj.SysRowVersion != obj.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

			// Further checks run only when both UpdatedBy and CreatedBy are set and differ; a user
			// editing their own record skips them.
			if (obj.UpdatedBy.HasValue && dbObj.CreatedBy.HasValue && dbObj.CreatedBy.Value != obj.UpdatedBy.Value)
			{
				List<Config> config = await DTO.Config(global::A.OTWB.B(14533) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
				// A non-empty config result returns here and skips the user check
				// below.
				if (config != null && config.Count > 0)
				{
					return dbObj;
				}

				// Session values fall back to a fixed text when absent, and the creator's id and
				// the literal 1 values are joined into the query.
				List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + dbObj.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
				// The permission query below runs only when the first returned user is active and
				// not deleted; otherwise the stored row is returned unchecked.
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + obj.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + dbObj.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
					// An empty result, or a first cell equal to a fixed text, throws.
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
					{
						throw new Exception(global::A.OTWB.B(1492988));
					}
				}
			}

			return dbObj;
		}

		public static async Task<List<ProbateParty>> ProbateParty()
		{
			// Uses an empty search and the default page number and size from Utils.
			List<ProbateParty> list = DTO.ProbateParty(await Utils.V(ErpWeb.Services.Models.ProbateParty.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
			return list;
		}

		public static async Task<List<ProbateParty>> ProbateParty(int EntryID)
		{
			List<ProbateParty> list = DTO.ProbateParty(await Utils.V(global::A.OTWB.B(2013691) + EntryID.ToString(CultureInfo.InvariantCulture)));
			return list;
		}

		public static async Task<List<ProbateParty>> ProbatePartyRole(string ProbateFK, string PartyFK, string ProbateRoleFK)
		{
			int id;
			// Each argument must be either a fixed text, compared after lowercasing, or a whole
			// number; a null argument throws at ToLower.
			if (ProbateFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ProbateFK, out id))
			{
				throw new Exception(global::A.OTWB.B(2013802));
			}
			if (PartyFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(PartyFK, out id))
			{
				throw new Exception(global::A.OTWB.B(2013881));
			}
			if (ProbateRoleFK.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ProbateRoleFK, out id))
			{
				throw new Exception(global::A.OTWB.B(2013956));
			}
			// Only values that passed the checks above are concatenated into the query.
			List<ProbateParty> list = DTO.ProbateParty(await Utils.V(global::A.OTWB.B(2014043) + ProbateFK + global::A.OTWB.B(2013308) + PartyFK + global::A.OTWB.B(2013383) + ProbateRoleFK));
			return list;
		}

		public static async Task<List<ProbateParty>> ProbateParty(string Searchtxt, int pageNo, int PageSize)
		{
			List<ProbateParty> list = DTO.ProbateParty(await Utils.V(ErpWeb.Services.Models.ProbateParty.ALL(Searchtxt, pageNo, PageSize)));
			return list;
		}

		public static async Task<List<ProbateParty>> ProbateParty(string Searchtxt, string SortExpression, int SortDir, int pageNo, int PageSize)
		{
			// A null or empty sort expression skips the check; otherwise only word characters,
			// dots, square brackets, commas and spaces are allowed.
			if (!string.IsNullOrEmpty(SortExpression) && !Regex.IsMatch(SortExpression, @"^[\w\.\[\], ]+$"))
			{
				throw new ArgumentException("Invalid sort expression.");
			}
			// The sort text and the invariant-formatted SortDir are appended after the paged query
			// built by ALL.
			List<ProbateParty> list = DTO.ProbateParty(await Utils.V(ErpWeb.Services.Models.ProbateParty.ALL(Searchtxt, pageNo, PageSize) + global::A.OTWB.B(1493668) + SortExpression + global::A.OTWB.B(1493675) + SortDir.ToString(CultureInfo.InvariantCulture)));
			return list;
		}
	}
}
