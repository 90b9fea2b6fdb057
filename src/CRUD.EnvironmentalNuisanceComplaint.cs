/*
 * Reads EnvironmentalNuisanceComplaint rows and creates, updates and deletes their attachments.
 * Each read builds query text, passes it to Utils.V, and converts the reader with
 * DTO.EnvironmentalNuisanceComplaint. Every attachment write starts with
 * BusinessLogic.ValidateBeforePost. Update and delete then call
 * EnvironmentalNuisanceComplaintAttachmentPatch, whose exceptions stop the write; update also uses
 * its returned record as the stored values to compare against. Create sends every column, update
 * sends only the changed columns, and delete sends only the key condition.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<List<EnvironmentalNuisanceComplaint>> GetComplaint(int entryId)
		{
			// entryId is formatted with the invariant culture, and the list is returned as DTO
			// builds it, so callers check its count.
			SqlDataReader sqlDataReader = await Utils.V("SELECT * FROM EnvironmentalNuisanceComplaint WHERE EntryID = " + entryId.ToString(System.Globalization.CultureInfo.InvariantCulture));
			List<EnvironmentalNuisanceComplaint> result = DTO.EnvironmentalNuisanceComplaint(sqlDataReader);
			return result;
		}

		public static async Task<List<EnvironmentalNuisanceComplaint>> GetComplaintsByStatus(string statusId, string subStatusId, string dateValue)
		{
			// Each argument must equal the OTWB.B(1525) string, ignoring case, or parse: statusId
			// and subStatusId as int, dateValue as DateTime. A null argument throws at ToLower.
			if (statusId.ToLower() != global::A.OTWB.B(1525))
			{
				int result;
				if (!int.TryParse(statusId, out result))
				{
					throw new Exception("Invalid int value for statusId {statusId}");
				}
			}
			if (subStatusId.ToLower() != global::A.OTWB.B(1525))
			{
				int result;
				if (!int.TryParse(subStatusId, out result))
				{
					throw new Exception("Invalid int value for subStatusId {subStatusId}");
				}
			}
			if (dateValue.ToLower() != global::A.OTWB.B(1525))
			{
				DateTime result2;
				if (!DateTime.TryParse(dateValue, out result2))
				{
					throw new Exception("Invalid DateTime value for dateValue {dateValue}");
				}
			}
			// Rows must match StatusID and also either SubStatusID or DispatchLevelID. statusId
			// and subStatusId are spliced in as given. dateValue is wrapped in single quotes
			// unless it equals the OTWB.B(1525) string, which goes in bare.
			SqlDataReader sqlDataReader = await Utils.V("SELECT * FROM EnvironmentalNuisanceComplaint WHERE StatusID = " + statusId + " AND (SubStatusID = " + subStatusId + " OR DispatchLevelID = " + (dateValue.ToLower() != global::A.OTWB.B(1525) ? "'" + dateValue + "'" : dateValue) + ")");
			List<EnvironmentalNuisanceComplaint> result3 = DTO.EnvironmentalNuisanceComplaint(sqlDataReader);
			return result3;
		}

		public static async Task<List<EnvironmentalNuisanceComplaint>> GetComplaints(string criteria, int start, int length)
		{
			// criteria, start and length go to EnvironmentalNuisanceComplaint.ALL unchanged.
			SqlDataReader sqlDataReader = await Utils.V(EnvironmentalNuisanceComplaint.ALL(criteria, start, length));
			List<EnvironmentalNuisanceComplaint> result = DTO.EnvironmentalNuisanceComplaint(sqlDataReader);
			return result;
		}

		public static async Task<List<EnvironmentalNuisanceComplaint>> GetComplaintsByField(string criteria, string value, int id, int start, int length)
		{
			// A null value becomes empty and each single quote is doubled, so a'b is sent as a''b.
			// id is appended as an invariant-culture number.
			SqlDataReader sqlDataReader = await Utils.V(EnvironmentalNuisanceComplaint.ALL(criteria, start, length) + global::A.OTWB.B(1493668) + (value ?? "").Replace("'", "''") + global::A.OTWB.B(1493675) + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
			List<EnvironmentalNuisanceComplaint> result = DTO.EnvironmentalNuisanceComplaint(sqlDataReader);
			return result;
		}

		public static async Task<List<EnvironmentalNuisanceComplaint>> GetComplaintsWhere(string criteria, int start, int length, string condition)
		{
			// condition is appended only after IsFilterCondition accepts it.
			if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
			SqlDataReader sqlDataReader = await Utils.V(EnvironmentalNuisanceComplaint.ALL(criteria, start, length) + condition);
			List<EnvironmentalNuisanceComplaint> result = DTO.EnvironmentalNuisanceComplaint(sqlDataReader);
			return result;
		}

		public static async Task<List<EnvironmentalNuisanceComplaintAttachment>> CreateAttachment(EnvironmentalNuisanceComplaintAttachment attachment)
		{
			await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Create);
			// text collects column names, text4 values, text5 name-and-value pairs, and text2 only
			// the parent-key pair. text2 is later cut by five characters and the others by two,
			// which removes the leading separators.
			string text = "";
			string text2 = "";
			string text3 = "";
			string text4 = "";
			string text5 = "";
			// The complaint key is the only field written into all four strings.
			text3 = Utils.valNull(attachment.EnvironmentalNuisanceComplaintFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			text2 = text2 + global::A.OTWB.B(2662127) + text3;
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(2662208);
			text5 = text5 + global::A.OTWB.B(2662277) + text3;
			text3 = Utils.valNull(attachment.Filename);
			text2 = text2 + global::A.OTWB.B(1510186) + text3;
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1510219);
			text5 = text5 + global::A.OTWB.B(1510240) + text3;
			// FileSize and AttachmentType use ToString() without a culture and take the numeric
			// valNull form.
			text3 = Utils.valNull(attachment.FileSize.ToString(), true);
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1510267);
			text5 = text5 + global::A.OTWB.B(1510288) + text3;
			text3 = Utils.valNull(attachment.MimeType);
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1510315);
			text5 = text5 + global::A.OTWB.B(1510336) + text3;
			text3 = Utils.valNull(attachment.Notes);
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1493949);
			text5 = text5 + global::A.OTWB.B(1493964) + text3;
			text3 = Utils.valNull(attachment.AttachmentType.ToString(), true);
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1510363);
			text5 = text5 + global::A.OTWB.B(1510396) + text3;
			text3 = Utils.valNull(attachment.CreatedBy.ToString(), true);
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1492285);
			text5 = text5 + global::A.OTWB.B(1492308) + text3;
			text3 = Utils.valNull(Utils.ToDateString(attachment.CreatedOn));
			text4 = text4 + global::A.OTWB.B(2226) + text3;
			text += global::A.OTWB.B(1492337);
			text5 = text5 + global::A.OTWB.B(1492360) + text3;
			// The final three columns take fixed OTWB.B strings instead of values from attachment.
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
			// The table name comes from OTWB.B(2662352), and the OTWB.B Replace applies only to
			// the parent-key condition.
			SqlDataReader sqlDataReader = await Utils.I(global::A.OTWB.B(2662352), text.Substring(2), text4.Substring(2), text5.Substring(2), text2.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			List<EnvironmentalNuisanceComplaintAttachment> result = DTO.EnvironmentalNuisanceComplaintAttachment(sqlDataReader);
			return result;
		}

		public static async Task<List<EnvironmentalNuisanceComplaintAttachment>> UpdateAttachment(EnvironmentalNuisanceComplaintAttachment attachment)
		{
			await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Edit);
			// text collects changed assignments and text2 the key condition. text3 and text4 hold
			// the new and stored forms of each field.
			string text = "";
			string text2 = "";
			string text3 = "";
			string text4 = "";
			// Must run before the diff because it supplies the stored values, and its exceptions
			// stop the update.
			EnvironmentalNuisanceComplaintAttachment existing = await EnvironmentalNuisanceComplaintAttachmentPatch(attachment);
			text3 = Utils.valNull(attachment.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			text2 = text2 + global::A.OTWB.B(1492638) + text3;
			text3 = Utils.valNull(attachment.EnvironmentalNuisanceComplaintFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			text4 = Utils.valNull(existing.EnvironmentalNuisanceComplaintFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			// A column is added only when its new text differs from the stored text. CreatedBy and
			// CreatedOn are never compared.
			if (text3 != text4)
			{
				text = text + global::A.OTWB.B(2662277) + text3;
			}
			text3 = Utils.valNull(attachment.Filename);
			text4 = Utils.valNull(existing.Filename);
			if (text3 != text4)
			{
				text = text + global::A.OTWB.B(1510240) + text3;
			}
			text3 = Utils.valNull(attachment.FileSize.ToString(), true);
			text4 = Utils.valNull(existing.FileSize.ToString(), true);
			if (text3 != text4)
			{
				text = text + global::A.OTWB.B(1510288) + text3;
			}
			text3 = Utils.valNull(attachment.MimeType);
			text4 = Utils.valNull(existing.MimeType);
			if (text3 != text4)
			{
				text = text + global::A.OTWB.B(1510336) + text3;
			}
			text3 = Utils.valNull(attachment.Notes);
			text4 = Utils.valNull(existing.Notes);
			if (text3 != text4)
			{
				text = text + global::A.OTWB.B(1493964) + text3;
			}
			text3 = Utils.valNull(attachment.AttachmentType.ToString(), true);
			text4 = Utils.valNull(existing.AttachmentType.ToString(), true);
			if (text3 != text4)
			{
				text = text + global::A.OTWB.B(1510396) + text3;
			}
			text3 = Utils.valNull(attachment.UpdatedBy.ToString(), true);
			text4 = Utils.valNull(existing.UpdatedBy.ToString(), true);
			if (text3 != text4)
			{
				text = text + global::A.OTWB.B(1492412) + text3;
			}
			text3 = Utils.valNull(Utils.ToDateString(attachment.UpdatedOn));
			text4 = Utils.valNull(Utils.ToDateString(existing.UpdatedOn));
			if (text3 != text4)
			{
				text = text + global::A.OTWB.B(1492464) + text3;
			}
			// Both flags are turned into text the same way, so the comparison does not depend on
			// formatting.
			bool isDeleted = attachment.IsDeleted;
			text3 = Utils.valNull(isDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			isDeleted = existing.IsDeleted;
			text4 = Utils.valNull(isDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (text3 != text4)
			{
				text = text + global::A.OTWB.B(1492516) + text3;
			}
			List<EnvironmentalNuisanceComplaintAttachment> result;
			// When nothing differs, null is returned and Utils.K is not called.
			if (text == "")
			{
				result = null;
			}
			else
			{
				// The changed list loses its first two characters and the key condition its first
				// five before they go to Utils.K.
				SqlDataReader sqlDataReader = await Utils.K(global::A.OTWB.B(2662352), text.Substring(2), text2.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
				result = DTO.EnvironmentalNuisanceComplaintAttachment(sqlDataReader);
			}
			return result;
		}

		public static async Task<int> DeleteAttachment(EnvironmentalNuisanceComplaintAttachment attachment)
		{
			await BusinessLogic.ValidateBeforePost(attachment, Utils.CrudAction.Delete);
			string text = "";
			string text2 = "";
			// The result is discarded; the call only lets its exceptions block the delete.
			await EnvironmentalNuisanceComplaintAttachmentPatch(attachment);
			text2 = attachment.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(text2))
			{
				text2 = global::A.OTWB.B(1525);
			}
			text = text + global::A.OTWB.B(1492638) + text2;
			// Only the EntryID condition is sent, and the int from Utils.M is returned as it
			// comes.
			int result = await Utils.M(global::A.OTWB.B(2662352), text.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return result;
		}
	}
}
