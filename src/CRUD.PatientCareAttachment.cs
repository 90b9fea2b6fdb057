/*
 * Reads, updates and deletes patient care attachment rows by building SQL text, passing it to
 * Utils helpers, and mapping the returned reader through DTO.PatientCareAttachment. Post and
 * Delete both run BusinessLogic.ValidateBeforePost first and then GetDataInDB. GetDataInDB reloads
 * the stored row by EntryID, requires a single match with the same SysRowVersion, and applies a
 * permission check when the updating user is not the creator, so either method can throw before
 * any write. Post compares each column of the incoming object with the stored copy and sends only
 * the changed ones. The PatientCareAttachment overloads are the read paths and differ in how
 * paging, sort and filter text is added.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		#region ~

		/// <summary>
		/// Validates the object as an edit, then loads the stored row through GetDataInDB. That
		/// call throws on a missing row, a SysRowVersion mismatch or a refused permission check.
		/// The method then builds two strings: ColList holds the EntryID key, and StrDiff collects
		/// one piece for each column whose new text differs from the stored text. It returns null
		/// when nothing differs, so callers must treat null as no change rather than as a failure.
		/// </summary>
		public static async Task<List<PatientCareAttachment>> Post(PatientCareAttachment _Param)
		{
			await BusinessLogic.ValidateBeforePost(_Param, Utils.CrudAction.Edit);

			String StrDiff = "";
			String ColList = "";
			String NewVal = "";
			String OldVal = "";

			PatientCareAttachment loDataInDB = await GetDataInDB(_Param);

			// EntryID goes only into ColList as the row key and is never compared, so this method
			// cannot change it.
			NewVal = valNull(_Param.EntryID.ToString(CultureInfo.InvariantCulture), true);
			ColList = ColList + global::A.OTWB.B(1492638) + NewVal;

			// Each pair below converts the new and stored values the same way before comparing
			// them, so a change shows up as a text difference. For example, a PatientCareFK going
			// from 12 to 15 gives different texts and appends the new value to StrDiff, while an
			// unchanged field adds nothing.
			NewVal = valNull(_Param.PatientCareFK.ToString(CultureInfo.InvariantCulture), true);
			OldVal = valNull(loDataInDB.PatientCareFK.ToString(CultureInfo.InvariantCulture), true);
			if (NewVal != OldVal) StrDiff = StrDiff + global::A.OTWB.B(1680704) + NewVal;
			NewVal = valNull(_Param.Filename);
			OldVal = valNull(loDataInDB.Filename);
			if (NewVal != OldVal) StrDiff = StrDiff + global::A.OTWB.B(1510240) + NewVal;
			NewVal = valNull(_Param.FileSize.ToString(), true);
			OldVal = valNull(loDataInDB.FileSize.ToString(), true);
			if (NewVal != OldVal) StrDiff = StrDiff + global::A.OTWB.B(1510288) + NewVal;
			NewVal = valNull(_Param.MimeType);
			OldVal = valNull(loDataInDB.MimeType);
			if (NewVal != OldVal) StrDiff = StrDiff + global::A.OTWB.B(1510336) + NewVal;
			NewVal = valNull(_Param.Notes);
			OldVal = valNull(loDataInDB.Notes);
			if (NewVal != OldVal) StrDiff = StrDiff + global::A.OTWB.B(1493964) + NewVal;
			NewVal = valNull(_Param.AttachmentType.ToString(), true);
			OldVal = valNull(loDataInDB.AttachmentType.ToString(), true);
			if (NewVal != OldVal) StrDiff = StrDiff + global::A.OTWB.B(1510396) + NewVal;
			// CreatedBy and CreatedOn are not among the compared columns, so this method never
			// rewrites them.
			NewVal = valNull(_Param.UpdatedBy.ToString(), true);
			OldVal = valNull(loDataInDB.UpdatedBy.ToString(), true);
			if (NewVal != OldVal) StrDiff = StrDiff + global::A.OTWB.B(1492412) + NewVal;
			// Dates are compared through ToDateString, so two values that format to the same text
			// count as unchanged.
			NewVal = valNull(ToDateString(_Param.UpdatedOn));
			OldVal = valNull(ToDateString(loDataInDB.UpdatedOn));
			if (NewVal != OldVal) StrDiff = StrDiff + global::A.OTWB.B(1492464) + NewVal;
			NewVal = valNull(_Param.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			OldVal = valNull(loDataInDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (NewVal != OldVal) StrDiff = StrDiff + global::A.OTWB.B(1492516) + NewVal;

			// With no differing column there is nothing to send, so Utils.K is skipped and null is
			// returned.
			if (StrDiff == "") return null;
			// Substring(2) and Substring(5) trim a fixed count of leading characters from StrDiff
			// and ColList before they go to Utils.K with a fixed table text. The Replace swaps one
			// fixed text for another in the key text.
			SqlDataReader mfSdr = (await Utils.K(global::A.OTWB.B(1680741), StrDiff.Substring(2), ColList.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
			return DTO.PatientCareAttachment(mfSdr);
		}

		/// <summary>
		/// Validates the object as a delete and awaits GetDataInDB, so a missing row, a stale
		/// SysRowVersion or a refused permission check throws before Utils.M runs. The delete
		/// condition is built from _Param.EntryID alone, and the method returns the int that
		/// Utils.M gives back.
		/// </summary>
		public static async Task<int> Delete(PatientCareAttachment _Param)
		{
			await BusinessLogic.ValidateBeforePost(_Param, Utils.CrudAction.Delete);

			String StrWhere = "";
			String EntryID = "";

			PatientCareAttachment loDataInDB = await GetDataInDB(_Param);

			EntryID = _Param.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(EntryID)) EntryID = global::A.OTWB.B(1525);
			StrWhere = StrWhere + global::A.OTWB.B(1492638) + EntryID;

			int liAffectedRows = (await Utils.M(global::A.OTWB.B(1680741), StrWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))));
			return liAffectedRows;
		}

		/// <summary>
		/// Reloads the row by _Param.EntryID and returns the stored copy for comparison. It throws
		/// unless exactly one row comes back, so zero and duplicate matches are both errors. It
		/// also throws when SysRowVersion differs, which stops a write based on an outdated read.
		/// </summary>
		public static async Task<PatientCareAttachment> GetDataInDB(PatientCareAttachment _Param)
		{
			List<PatientCareAttachment> loDataInDB;
			loDataInDB = await PatientCareAttachment(_Param.EntryID);
			if (loDataInDB is null || loDataInDB.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
			var lo = loDataInDB[0];
			if (lo.SysRowVersion != _Param.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

			// Security Filter
			if (_Param.UpdatedBy != null && lo.CreatedBy != null && lo.CreatedBy.Value != _Param.UpdatedBy.Value)
			{
				// The permission check runs only when both UpdatedBy and CreatedBy are set and
				// differ. A non-empty result from this DTO.Config query, built around the updating
				// user's id, ends the check and returns the row.
				var loConfig = await DTO.Config(global::A.OTWB.B(14533) + _Param.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
				if (loConfig != null && loConfig.Count > 0) return lo;

				// Otherwise the creator's user record is loaded. The query uses the session's user
				// and session ids (with a fixed fallback when absent), the creator id, and the
				// PeerToPeer and DirectReporting enum values.
				var loUser = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + lo.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + ((int)Enums.Relationship.PeerToPeer).ToString() + global::A.OTWB.B(16477) + ((int)Enums.ReportingType.DirectReporting).ToString());

				// The final query runs only for an active, undeleted creator. If the creator
				// lookup is empty, or the creator is inactive or deleted, the method returns the
				// row without that check.
				if (loUser != null && loUser.Count > 0 && loUser[0].IsActive && !loUser[0].IsDeleted)
				{
					var loAuthorizedUpdate = (await GetDTAsync(global::A.OTWB.B(1492892) + _Param.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + lo.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false));

					// The edit is refused when the query returns no table, no rows, or a first
					// cell equal to a fixed text.
					if (loAuthorizedUpdate is null || loAuthorizedUpdate.Rows.Count == 0 || loAuthorizedUpdate.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
				}
			}

			return lo;
		}

		/// <summary>
		/// Returns the first page of rows, with an empty filter and the page number and size
		/// defaults from Utils.
		/// </summary>
		public static async Task<List<PatientCareAttachment>> PatientCareAttachment()
		{
			SqlDataReader mfSdr = (await Utils.V(ErpWeb.Services.Models.PatientCareAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
			return DTO.PatientCareAttachment(mfSdr);
		}

		public static async Task<List<PatientCareAttachment>> PatientCareAttachment(String Filter, int PageNo, int PageSize)
		{
			SqlDataReader mfSdr = (await Utils.V(ErpWeb.Services.Models.PatientCareAttachment.ALL(Filter, PageNo, PageSize)));
			return DTO.PatientCareAttachment(mfSdr);
		}

		/// <summary>
		/// Filter must either equal a fixed text (the input is lowered first) or parse as an
		/// integer; for example, "42" passes and "4a" throws. PatientCareFK, unless it equals that
		/// text, may be at most 250 characters, and it goes through SingleQuotesExceptNull before
		/// being appended.
		/// </summary>
		public static async Task<List<PatientCareAttachment>> PatientCareAttachment(string Filter, string PatientCareFK)
		{
			if (Filter.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(Filter, out int _)) throw new Exception(global::A.OTWB.B(1680926));
			if (PatientCareFK.ToLower() != global::A.OTWB.B(1525)) if (PatientCareFK.Length > 250) throw new Exception(global::A.OTWB.B(1510688));

			SqlDataReader mfSdr = (await Utils.V(global::A.OTWB.B(1681013) + Filter + global::A.OTWB.B(1510186) + SingleQuotesExceptNull(PatientCareFK)));
			return DTO.PatientCareAttachment(mfSdr);
		}

		public static async Task<List<PatientCareAttachment>> PatientCareAttachment(string Filter, string OrderBy, int PatientCareFK, int PageNo, int PageSize)
		{
			// An empty OrderBy skips this check. Otherwise the text must be an optional "order by"
			// followed by comma-separated names made of word characters, dots and brackets, each
			// with an optional asc or desc. "Filename desc, [EntryID] asc" passes, while "Filename
			// + 1" throws because '+' is not allowed.
			if (!string.IsNullOrEmpty(OrderBy) && !Regex.IsMatch(OrderBy, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase)) throw new ArgumentException("Invalid sort expression.");

			// OrderBy and PatientCareFK are placed between fixed strings after the ALL query text.
			// PatientCareFK is formatted with the invariant culture so its digits do not depend on
			// the server locale.
			SqlDataReader mfSdr = (await Utils.V(ErpWeb.Services.Models.PatientCareAttachment.ALL(Filter, PageNo, PageSize) + global::A.OTWB.B(1493668) + OrderBy + global::A.OTWB.B(1493675) + PatientCareFK.ToString(CultureInfo.InvariantCulture)));
			return DTO.PatientCareAttachment(mfSdr);
		}

		internal static async Task<List<PatientCareAttachment>> PatientCareAttachment(string Filter, int PageNo, int PageSize, string Where)
		{
			// Where is appended unchanged after the ALL text, so it is accepted only when
			// IsFilterCondition approves it.
			if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
			SqlDataReader mfSdr = (await Utils.V(ErpWeb.Services.Models.PatientCareAttachment.ALL(Filter, PageNo, PageSize) + Where));
			return DTO.PatientCareAttachment(mfSdr);
		}

		public static async Task<List<PatientCareAttachment>> PatientCareAttachment(int EntryID)
		{
			// Looks up rows by key; GetDataInDB expects exactly one row from this call.
			SqlDataReader mfSdr = (await Utils.V(global::A.OTWB.B(1680796) + EntryID.ToString(CultureInfo.InvariantCulture)));
			return DTO.PatientCareAttachment(mfSdr);
		}
		#endregion
	}
}
