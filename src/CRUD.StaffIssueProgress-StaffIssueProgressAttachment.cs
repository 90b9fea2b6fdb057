/*
 * Reads StaffIssueProgress rows by filter and StaffIssueProgressAttachment rows by parent key or
 * default page, and creates, updates and deletes attachment rows. Update and delete first call
 * StaffIssueProgressAttachmentCHECK. It reloads the row by EntryID, compares SysRowVersion and,
 * when updater and creator differ, runs a staff lookup and a hierarchy query that can deny the
 * change. Writes build separator-prefixed column, value, pair and match fragments, trim the
 * prefixes with Substring and pass them to Utils.I, K or M. DTO maps each returned reader to a
 * typed list.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<List<StaffIssueProgress>> StaffIssueProgress(string Search_No, int Start, int Limit, string Where)
		{
			// Where is appended right after the ALL(Search_No, Start, Limit) output, so it has to
			// pass IsFilterCondition first.
			if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
			SqlDataReader dataReader = null;
			// The assignment inside the argument only stores the awaited reader in dataReader
			// before DTO maps it.
			return DTO.StaffIssueProgress(
				dataReader = await Utils.V(ErpWeb.Services.Models.StaffIssueProgress.ALL(Search_No, Start, Limit) + Where)
			);
		}

		/// <summary>
		/// Lists attachments for one StaffIssueProgress row: the FK is appended,
		/// invariant-formatted, to a fixed query fragment.
		/// </summary>
		public static async Task<List<StaffIssueProgressAttachment>> StaffIssueProgressAttachment(int StaffIssueProgressFK)
		{
			SqlDataReader dataReader = null;
			return DTO.StaffIssueProgressAttachment(
				dataReader = await Utils.V(global::A.OTWB.B(1945629) + StaffIssueProgressFK.ToString(CultureInfo.InvariantCulture))
			);
		}

		/// <summary>
		/// Uses an empty filter with the default page number and size from Utils.
		/// </summary>
		public static async Task<List<StaffIssueProgressAttachment>> StaffIssueProgressAttachment()
		{
			SqlDataReader dataReader = null;
			return DTO.StaffIssueProgressAttachment(
				dataReader = await Utils.V(ErpWeb.Services.Models.StaffIssueProgressAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))
			);
		}

		/// <summary>
		/// Create builds four parallel strings: column list, value list, column-value pairs and
		/// match text. Only StaffIssueProgressFK and Filename go into the match text, the last
		/// argument to Utils.I.
		/// </summary>
		public static async Task<List<StaffIssueProgressAttachment>> StaffIssueProgressAttachmentCREATE(StaffIssueProgressAttachment _DBStaffIssueProgressAttachment)
		{
			await BusinessLogic.ValidateBeforePost(_DBStaffIssueProgressAttachment, Utils.CrudAction.Create);
			string text = "";
			string text2 = "";
			string text3 = "";
			string text4 = "";
			string text5 = "";
			text3 = Utils.valNull(_DBStaffIssueProgressAttachment.StaffIssueProgressFK.ToString(CultureInfo.InvariantCulture), true);
			text2 = text2 + global::A.OTWB.B(1943609) + text3;
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1943666);
			text5 = text5 + global::A.OTWB.B(1943711) + text3;
			text3 = Utils.valNull(_DBStaffIssueProgressAttachment.Filename);
			// Unlike the first pair, this one uses its own joiner from OTWB.B(1510186), which the
			// later Substring(5) does not touch.
			text2 = text2 + global::A.OTWB.B(1510186) + text3;
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1510219);
			text5 = text5 + global::A.OTWB.B(1510240) + text3;
			text3 = Utils.valNull(_DBStaffIssueProgressAttachment.FileSize.ToString(), true);
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1510267);
			text5 = text5 + global::A.OTWB.B(1510288) + text3;
			text3 = Utils.valNull(_DBStaffIssueProgressAttachment.MimeType);
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1510315);
			text5 = text5 + global::A.OTWB.B(1510336) + text3;
			text3 = Utils.valNull(_DBStaffIssueProgressAttachment.Notes);
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1493949);
			text5 = text5 + global::A.OTWB.B(1493964) + text3;
			text3 = Utils.valNull(_DBStaffIssueProgressAttachment.AttachmentType.ToString(), true);
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1510363);
			text5 = text5 + global::A.OTWB.B(1510396) + text3;
			text3 = Utils.valNull(_DBStaffIssueProgressAttachment.CreatedBy.ToString(), true);
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1492285);
			text5 = text5 + global::A.OTWB.B(1492308) + text3;
			text3 = Utils.valNull(Utils.ToDateString(_DBStaffIssueProgressAttachment.CreatedOn));
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1492337);
			text5 = text5 + global::A.OTWB.B(1492360) + text3;
			// The last three columns get fixed values from OTWB.B(1525), OTWB.B(1525) and
			// OTWB.B(1534), ignoring whatever the object carries.
			text3 = global::A.OTWB.B(1525);
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1492389);
			text5 = text5 + global::A.OTWB.B(1492412) + text3;
			text3 = global::A.OTWB.B(1525);
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1492441);
			text5 = text5 + global::A.OTWB.B(1492464) + text3;
			text3 = global::A.OTWB.B(1534);
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1492493);
			text5 = text5 + global::A.OTWB.B(1492516) + text3;
			// Substring(2) strips the first separator from the three lists and Substring(5) strips
			// the leading joiner from the match text before the insert.
			SqlDataReader dataReader = await Utils.I(global::A.OTWB.B(1945560), text.Substring(2), text4.Substring(2), text5.Substring(2), text2.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.StaffIssueProgressAttachment(dataReader);
		}

		/// <summary>
		/// CHECK returns the stored row as _OLD, after confirming SysRowVersion and access. Each
		/// field is formatted identically for both rows and added only when the strings differ.
		/// CreatedBy and CreatedOn are not compared, so an update never changes them.
		/// </summary>
		public static async Task<List<StaffIssueProgressAttachment>> StaffIssueProgressAttachmentUPDATE(StaffIssueProgressAttachment _DBStaffIssueProgressAttachment)
		{
			await BusinessLogic.ValidateBeforePost(_DBStaffIssueProgressAttachment, Utils.CrudAction.Edit);
			StaffIssueProgressAttachment staffIssueProgressAttachment = await StaffIssueProgressAttachmentCHECK(_DBStaffIssueProgressAttachment);
			StaffIssueProgressAttachment _OLD = staffIssueProgressAttachment;
			staffIssueProgressAttachment = null;
			string text = "";
			// The update targets the row by EntryID alone; Substring(5) later removes the leading
			// joiner from this condition.
			string text2 = global::A.OTWB.B(1492638) + Utils.valNull(_DBStaffIssueProgressAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
			string text3 = Utils.valNull(_DBStaffIssueProgressAttachment.StaffIssueProgressFK.ToString(CultureInfo.InvariantCulture), true);
			string text4 = Utils.valNull(_OLD.StaffIssueProgressFK.ToString(CultureInfo.InvariantCulture), true);
			if (text3 != text4)
			{
				text += global::A.OTWB.B(1943711) + text3;
			}
			text3 = Utils.valNull(_DBStaffIssueProgressAttachment.Filename);
			text4 = Utils.valNull(_OLD.Filename);
			if (text3 != text4)
			{
				text += global::A.OTWB.B(1510240) + text3;
			}
			text3 = Utils.valNull(_DBStaffIssueProgressAttachment.FileSize.ToString(), true);
			text4 = Utils.valNull(_OLD.FileSize.ToString(), true);
			if (text3 != text4)
			{
				text += global::A.OTWB.B(1510288) + text3;
			}
			text3 = Utils.valNull(_DBStaffIssueProgressAttachment.MimeType);
			text4 = Utils.valNull(_OLD.MimeType);
			if (text3 != text4)
			{
				text += global::A.OTWB.B(1510336) + text3;
			}
			text3 = Utils.valNull(_DBStaffIssueProgressAttachment.Notes);
			text4 = Utils.valNull(_OLD.Notes);
			if (text3 != text4)
			{
				text += global::A.OTWB.B(1493964) + text3;
			}
			text3 = Utils.valNull(_DBStaffIssueProgressAttachment.AttachmentType.ToString(), true);
			text4 = Utils.valNull(_OLD.AttachmentType.ToString(), true);
			if (text3 != text4)
			{
				text += global::A.OTWB.B(1510396) + text3;
			}
			text3 = Utils.valNull(_DBStaffIssueProgressAttachment.UpdatedBy.ToString(), true);
			text4 = Utils.valNull(_OLD.UpdatedBy.ToString(), true);
			if (text3 != text4)
			{
				text += global::A.OTWB.B(1492412) + text3;
			}
			text3 = Utils.valNull(Utils.ToDateString(_DBStaffIssueProgressAttachment.UpdatedOn));
			text4 = Utils.valNull(Utils.ToDateString(_OLD.UpdatedOn));
			if (text3 != text4)
			{
				text += global::A.OTWB.B(1492464) + text3;
			}
			text3 = Utils.valNull(_DBStaffIssueProgressAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			text4 = Utils.valNull(_OLD.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (text3 != text4)
			{
				text += global::A.OTWB.B(1492516) + text3;
			}
			if (text == "")
			{
				// Returns null, not an empty list, when no compared field differs. Callers must
				// tell this apart from a write that returned no rows.
				return null;
			}
			SqlDataReader dataReader = await Utils.K(global::A.OTWB.B(1945560), text.Substring(2), text2.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.StaffIssueProgressAttachment(dataReader);
		}

		/// <summary>
		/// CHECK runs first so a stale SysRowVersion or denied access throws before Utils.M deletes
		/// anything.
		/// </summary>
		public static async Task<int> StaffIssueProgressAttachmentDELETE(StaffIssueProgressAttachment _DBStaffIssueProgressAttachment)
		{
			await BusinessLogic.ValidateBeforePost(_DBStaffIssueProgressAttachment, Utils.CrudAction.Delete);
			StaffIssueProgressAttachment staffIssueProgressAttachment = await StaffIssueProgressAttachmentCHECK(_DBStaffIssueProgressAttachment);
			StaffIssueProgressAttachment _OLD = staffIssueProgressAttachment;
			staffIssueProgressAttachment = null;
			string text = "";
			string text2 = _DBStaffIssueProgressAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(text2))
			{
				// An empty EntryID text falls back to the fixed string from OTWB.B(1525) so the
				// condition is never left without a value.
				text2 = global::A.OTWB.B(1525);
			}
			text += global::A.OTWB.B(1492638) + text2;
			return await Utils.M(global::A.OTWB.B(1945560), text.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
		}

		/// <summary>
		/// Reloads the attachment by EntryID and throws unless exactly one row comes back, then
		/// throws if the caller's SysRowVersion differs from the stored one. The stored row is
		/// returned for the caller to diff against.
		/// </summary>
		public static async Task<StaffIssueProgressAttachment> StaffIssueProgressAttachmentCHECK(StaffIssueProgressAttachment _pstaffissueprogressattachment)
		{
			List<StaffIssueProgressAttachment> list = DTO.StaffIssueProgressAttachment(await Utils.V("SELECT * FROM StaffIssueProgressAttachment WHERE EntryID = " + _pstaffissueprogressattachment.EntryID.ToString(CultureInfo.InvariantCulture)));
			List<StaffIssueProgressAttachment> list2 = list;
			list = null;
			if (list2 == null || list2.Count != 1)
			{
				throw new Exception(global::A.OTWB.B(1492669));
			}
			StaffIssueProgressAttachment staffIssueProgressAttachment = list2[0];
			if (staffIssueProgressAttachment.SysRowVersion != _pstaffissueprogressattachment.SysRowVersion)
			{
				throw new Exception(global::A.OTWB.B(1492740));
			}
			// The access check runs only when both ids have values and differ; otherwise the
			// stored row is returned directly.
			if (_pstaffissueprogressattachment.UpdatedBy.HasValue && staffIssueProgressAttachment.CreatedBy.HasValue && staffIssueProgressAttachment.CreatedBy.Value != _pstaffissueprogressattachment.UpdatedBy.Value)
			{
				List<Config> list5 = await DTO.Config(global::A.OTWB.B(14533) + _pstaffissueprogressattachment.UpdatedBy.Value + global::A.OTWB.B(14705));
				// Any Config row for the updater returns the stored row at once, skipping the
				// hierarchy query.
				if (list5 != null && list5.Count > 0)
				{
					return staffIssueProgressAttachment;
				}
				// The UserData query combines the session user and session id, each with a fixed
				// fallback, the creator id and the literal 1 twice.
				List<UserData> list7 = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + staffIssueProgressAttachment.CreatedBy.Value + global::A.OTWB.B(16452) + 1 + global::A.OTWB.B(16477) + 1);
				// The hierarchy query runs only if the first UserData row is active and not
				// deleted; otherwise the stored row is returned unchecked.
				if (list7 != null && list7.Count > 0 && list7[0].IsActive && !list7[0].IsDeleted)
				{
					DataTable dataTable2 = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + _pstaffissueprogressattachment.UpdatedBy.Value + global::A.OTWB.B(2226) + staffIssueProgressAttachment.CreatedBy.Value + global::A.OTWB.B(1492969), false, "", "");
					// No table, no row, or a first cell equal to the string from OTWB.B(1534) all
					// throw.
					if (dataTable2 == null || dataTable2.Rows.Count == 0 || dataTable2.Rows[0][0].ToString() == global::A.OTWB.B(1534))
					{
						throw new Exception(global::A.OTWB.B(1492988));
					}
				}
			}
			return staffIssueProgressAttachment;
		}
	}
}
