/*
 * Reads courier agent attachments and writes attachment types for the shared CRUD partial class.
 * UpdateLogStatus reloads an attachment through the parameterized query at the end of the file and
 * applies the version and updater/creator checks, returning the stored row. The DTBy... readers
 * build one query text each, pass it to Utils.V and map the SqlDataReader through
 * DTO.CourierAgentAttachment. Create and Update both start with BusinessLogic.ValidateBeforePost.
 * Create sends every field to Utils.I, while Update loads the stored type through
 * CheckCourierAgentAttachmentType and sends only changed fields to Utils.K.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		/// <summary>
		/// Only reads and checks, with no write. Throws unless exactly one row comes back for
		/// C.EntryID with the same SysRowVersion.
		/// </summary>
		public static async Task<CourierAgentAttachment> UpdateLogStatus(CourierAgentAttachment C)
		{
			List<CourierAgentAttachment> list = await CRUD.CourierAgentAttachment(C.EntryID);
			if (list == null || list.Count != 1)
			{
				throw new Exception(global::A.OTWB.B(1492669));
			}
			CourierAgentAttachment s;
			if ((s = list[0]).SysRowVersion != C.SysRowVersion)
			{
				throw new Exception(global::A.OTWB.B(1492740));
			}
			// Runs only when both ids are set and differ. Any config row for the updater returns
			// the stored row at once, skipping the user and pair lookups.
			if (C.UpdatedBy.HasValue && s.CreatedBy.HasValue && s.CreatedBy.Value != C.UpdatedBy.Value)
			{
				List<Config> configDT = await DTO.Config(global::A.OTWB.B(14533) + C.UpdatedBy.Value.ToString(CultureInfo.InvariantCulture) + global::A.OTWB.B(14705));
				if (configDT != null && configDT.Count > 0)
				{
					return s;
				}
				List<UserData> userList = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + s.CreatedBy.Value.ToString(CultureInfo.InvariantCulture) + global::A.OTWB.B(16452) + 1.ToString(CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + 1.ToString(CultureInfo.InvariantCulture));
				// A creator that is missing, inactive or deleted skips the pair check, and s is
				// returned.
				if (userList != null && userList.Count > 0 && userList[0].IsActive && !userList[0].IsDeleted)
				{
					DataTable deptDT = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + C.UpdatedBy.Value.ToString(CultureInfo.InvariantCulture) + global::A.OTWB.B(2226) + s.CreatedBy.Value.ToString(CultureInfo.InvariantCulture) + global::A.OTWB.B(1492969), false, "", "");
					// No table, no rows or a first cell equal to B(1534) throws.
					if (deptDT == null || deptDT.Rows.Count == 0 || deptDT.Rows[0][0].ToString() == global::A.OTWB.B(1534))
					{
						throw new Exception(global::A.OTWB.B(1492988));
					}
				}
			}
			return s;
		}

		public static async Task<List<CourierAgentAttachment>> CourierAgentAttachment()
		{
			// Uses an empty filter with Utils' default page number and page size.
			System.Data.SqlClient.SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.CourierAgentAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.CourierAgentAttachment(rdr);
		}

		public static async Task<List<CourierAgentAttachment>> DTByEntryID(int EntryID)
		{
			return DTO.CourierAgentAttachment(await Utils.V(global::A.OTWB.B(1549447) + EntryID.ToString(CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// Term must equal B(1525) after ToLower or parse as int. Field, unless it equals B(1525),
		/// may be at most 250 characters. A null Term or Field throws NullReferenceException at
		/// ToLower.
		/// </summary>
		public static async Task<List<CourierAgentAttachment>> DTByValue(string Term, string Field)
		{
			int iTerm = default(int);
			if (Term.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(Term, out iTerm))
			{
				throw new Exception(global::A.OTWB.B(1549579));
			}
			if (Field.ToLower() != global::A.OTWB.B(1525) && Field.Length > 250)
			{
				throw new Exception(global::A.OTWB.B(1510688));
			}
			// Term goes into the text as given, while Field is first passed through
			// Utils.SingleQuotesExceptNull.
			System.Data.SqlClient.SqlDataReader rdr = await Utils.V(global::A.OTWB.B(1549668) + Term + global::A.OTWB.B(1510186) + Utils.SingleQuotesExceptNull(Field));
			return DTO.CourierAgentAttachment(rdr);
		}

		public static async Task<List<CourierAgentAttachment>> DTByPage(string CourierAgentID, int StartIndex, int RowCount)
		{
			// CourierAgentID goes to ALL as its filter argument, and StartIndex and RowCount as
			// its paging pair.
			System.Data.SqlClient.SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.CourierAgentAttachment.ALL(CourierAgentID, StartIndex, RowCount));
			return DTO.CourierAgentAttachment(rdr);
		}

		public static async Task<List<CourierAgentAttachment>> DTByPage(string CourierAgentID, string FilterField, int FilterValue, int StartIndex, int RowCount)
		{
			// FilterField is rejected with ArgumentException unless IsColumnName accepts it,
			// before any text is built.
			if (!IsColumnName(FilterField)) throw new ArgumentException("Invalid column name.", nameof(FilterField));
			System.Data.SqlClient.SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.CourierAgentAttachment.ALL(CourierAgentID, StartIndex, RowCount) + global::A.OTWB.B(1493668) + FilterField + global::A.OTWB.B(1493675) + FilterValue.ToString(CultureInfo.InvariantCulture));
			return DTO.CourierAgentAttachment(rdr);
		}

		public static async Task<List<CourierAgentAttachment>> DTByPage(string CourierAgentID, int StartIndex, int RowCount, string Filter)
		{
			// Filter is appended after the ALL text unchanged, so IsFilterCondition must accept it
			// first.
			if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
			System.Data.SqlClient.SqlDataReader rdr = await Utils.V(ErpWeb.Services.Models.CourierAgentAttachment.ALL(CourierAgentID, StartIndex, RowCount) + Filter);
			return DTO.CourierAgentAttachment(rdr);
		}

		/// <summary>
		/// Going by use, text collects column pieces, text3 the values and columnNames the
		/// assignment pieces. rowValues holds the key text, built only from
		/// CourierAgentAttachmentTypeName.
		/// </summary>
		public static async Task<List<CourierAgentAttachmentType>> Create(CourierAgentAttachmentType C)
		{
			await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);
			string text = "";
			string rowValues = "";
			string text3 = "";
			string columnNames = "";
			string value = Utils.valNull(C.CourierAgentAttachmentTypeName);
			rowValues = rowValues + global::A.OTWB.B(1549814) + value;
			text3 = text3 + global::A.OTWB.B(2226) + value;
			text += global::A.OTWB.B(1549891);
			columnNames = columnNames + global::A.OTWB.B(1549956) + value;
			value = Utils.valNull(C.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			text3 = text3 + global::A.OTWB.B(2226) + value;
			text += global::A.OTWB.B(1511118);
			columnNames = columnNames + global::A.OTWB.B(1511143) + value;
			value = Utils.valNull(C.CreatedBy.ToString(), true);
			text3 = text3 + global::A.OTWB.B(2226) + value;
			text += global::A.OTWB.B(1492285);
			columnNames = columnNames + global::A.OTWB.B(1492308) + value;
			value = Utils.valNull(Utils.ToDateString(C.CreatedOn));
			text3 = text3 + global::A.OTWB.B(2226) + value;
			text += global::A.OTWB.B(1492337);
			columnNames = columnNames + global::A.OTWB.B(1492360) + value;
			// The last three entries use fixed B(...) values instead of fields of C.
			text3 = text3 + global::A.OTWB.B(2226) + global::A.OTWB.B(1525);
			text += global::A.OTWB.B(1492389);
			columnNames = columnNames + global::A.OTWB.B(1492412) + global::A.OTWB.B(1525);
			text3 = text3 + global::A.OTWB.B(2226) + global::A.OTWB.B(1525);
			text += global::A.OTWB.B(1492441);
			columnNames = columnNames + global::A.OTWB.B(1492464) + global::A.OTWB.B(1525);
			text3 = text3 + global::A.OTWB.B(2226) + global::A.OTWB.B(1534);
			text += global::A.OTWB.B(1492493);
			columnNames = columnNames + global::A.OTWB.B(1492516) + global::A.OTWB.B(1534);
			// Substring(2) cuts two characters from each of the three lists and Substring(5) five
			// from the key text. Each has an entry, so Substring does not throw.
			System.Data.SqlClient.SqlDataReader rdr = await Utils.I(global::A.OTWB.B(1550027), text.Substring(2), text3.Substring(2), columnNames.Substring(2), rowValues.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.CourierAgentAttachmentType(rdr);
		}

		/// <summary>
		/// Returns null without calling Utils.K when no compared field differs, so callers must
		/// allow for a null list.
		/// </summary>
		public static async Task<List<CourierAgentAttachmentType>> Update(CourierAgentAttachmentType C)
		{
			await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);
			string value = "";
			string text = "";
			string text2 = "";
			string text3 = "";
			// d2 is the stored copy that every field below is compared with.
			CourierAgentAttachmentType d2 = await CheckCourierAgentAttachmentType(C);
			// EntryID forms the key text only and never enters value, so it cannot be changed
			// here.
			text2 = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
			text = text + global::A.OTWB.B(1492638) + text2;
			text2 = Utils.valNull(C.CourierAgentAttachmentTypeName);
			text3 = Utils.valNull(d2.CourierAgentAttachmentTypeName);
			// Both sides go through valNull with the same arguments, so a field is written only
			// when its formatted text differs. For example, changing only IsRequired leaves value
			// with a single entry.
			if (text2 != text3)
			{
				value = value + global::A.OTWB.B(1549956) + text2;
			}
			text2 = Utils.valNull(C.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			text3 = Utils.valNull(d2.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			if (text2 != text3)
			{
				value = value + global::A.OTWB.B(1511143) + text2;
			}
			text2 = Utils.valNull(C.UpdatedBy.ToString(), true);
			text3 = Utils.valNull(d2.UpdatedBy.ToString(), true);
			if (text2 != text3)
			{
				value = value + global::A.OTWB.B(1492412) + text2;
			}
			text2 = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
			text3 = Utils.valNull(Utils.ToDateString(d2.UpdatedOn));
			if (text2 != text3)
			{
				value = value + global::A.OTWB.B(1492464) + text2;
			}
			text2 = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			text3 = Utils.valNull(d2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (text2 != text3)
			{
				value = value + global::A.OTWB.B(1492516) + text2;
			}
			if (value == "")
			{
				return null;
			}
			// value and the key text are trimmed as in Create before reaching Utils.K.
			System.Data.SqlClient.SqlDataReader rdr = await Utils.K(global::A.OTWB.B(1550027), value.Substring(2), text.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
			return DTO.CourierAgentAttachmentType(rdr);
		}

		public static async Task<List<CourierAgentAttachment>> CourierAgentAttachment(int EntryID)
		{
			// EntryID is passed as the @EntryID SqlParameter rather than joined into the text.
			return DTO.CourierAgentAttachment(await Utils.V("SELECT * FROM [dbo].[tbCourierAgentAttachment] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}
	}
}
