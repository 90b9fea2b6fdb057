/*
 * Reads HotelStaysAttachment rows and creates, updates and deletes HotelStaysAttachmentType rows,
 * using instance methods that build SQL text for the Utils helpers and map the reader through DTO.
 * CREATE builds four parallel fragments together: a column list, a value list, a SET list and a
 * match condition on the type name. All four go to Utils.I in one call. UPDATE and DELETE first
 * call CRUD.VerifyBeforeChange, which reloads the stored type, checks SysRowVersion and the
 * creator rules, and throws before any write. UPDATE then writes only the columns whose rendered
 * value differs from that stored copy.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public async Task<List<HotelStaysAttachment>> READ(string ID, string HotelStaysAttachmentName)
		{
			string SQLSELECT;
			SqlDataReader SQLDATAREADER;
			// ID must be 'null' in any letter case or parse as an int. The parsed number is
			// discarded, and the original text is what goes into the EXEC.
			if (ID.ToLower() != "null" && !int.TryParse(ID, out int count))
				throw new Exception("ID is not a numeric value.");

			// The 250-character limit is skipped for a name of 'null', which is passed on as it
			// stands.
			if (HotelStaysAttachmentName.ToLower() != "null" && HotelStaysAttachmentName.Length > 250)
				throw new Exception("HotelStaysAttachmentName field does not contain more than 250 chars.");

			// The procedure gets three positional arguments: ID unquoted, a literal NULL in the
			// second slot, and the name passed through SingleQuotesExceptNull. With ID '7' the
			// text starts 'EXEC HotelStaysAttachmentSELECT 7,NULL,'.
			SQLSELECT = "EXEC HotelStaysAttachmentSELECT " + ID + ",NULL," + MyCode.Utils.SingleQuotesExceptNull(HotelStaysAttachmentName);
			SQLDATAREADER = await MyCode.Utils.V(SQLSELECT);
			return DTO.HotelStaysAttachment(SQLDATAREADER);
		}

		public async Task<List<HotelStaysAttachment>> HotelStaysAttachment(string HotelStaysAttachmentTypeID, int PageNumber, int NumberOfRows)
		{
			SqlDataReader SQLDATAREADER = await MyCode.Utils.V(Models.HotelStaysAttachment.ALL(HotelStaysAttachmentTypeID, PageNumber, NumberOfRows));
			return DTO.HotelStaysAttachment(SQLDATAREADER);
		}

		public async Task<List<HotelStaysAttachment>> HotelStaysAttachment(string HotelStaysAttachmentTypeID, string GeneralQueryFilter, int SortExpression, int CurrentPage, int PageSize)
		{
			// SortExpression is an integer, so ORDER BY refers to a column position in the select
			// list; for example, 2 orders by the second column. GeneralQueryFilter is placed
			// verbatim between the ALL query and ORDER BY.
			SqlDataReader SQLDATAREADER = await MyCode.Utils.V(Models.HotelStaysAttachment.ALL(HotelStaysAttachmentTypeID, CurrentPage, PageSize) + " " + GeneralQueryFilter + " ORDER BY " + SortExpression.ToString(CultureInfo.InvariantCulture));
			return DTO.HotelStaysAttachment(SQLDATAREADER);
		}

		public async Task<List<HotelStaysAttachment>> HotelStaysAttachment(string HotelStaysAttachmentTypeID, int CurrentPage, int PageSize, string UserSecurity)
		{
			string SQLSELECT;
			SqlDataReader SQLDATAREADER;

			// UserSecurity is appended directly after the ALL text, with no separator added.
			SQLSELECT = Models.HotelStaysAttachment.ALL(HotelStaysAttachmentTypeID, CurrentPage, PageSize) + UserSecurity;

			SQLDATAREADER = await MyCode.Utils.V(SQLSELECT);
			return DTO.HotelStaysAttachment(SQLDATAREADER);
		}

		public async Task<List<HotelStaysAttachmentType>> CREATE(HotelStaysAttachmentType HotelStaysAttachmentType)
		{
			await BusinessLogic.ValidateBeforePost(HotelStaysAttachmentType, MyCode.Utils.CrudAction.Create);
			string FIELDS = "";
			string WHERE = "";
			string val = "";
			string VALUES = "";
			string UPDATE = "";

			SqlDataReader SQLDATAREADER;

			// The type name is the only field that feeds WHERE, so it alone forms the match
			// condition handed to Utils.I.
			val = MyCode.Utils.valNull(HotelStaysAttachmentType.HotelStaysAttachmentTypeName);
			WHERE += " and [HotelStaysAttachmentTypeName] = N" + val;
			VALUES += ", " + val;
			FIELDS += ", [HotelStaysAttachmentTypeName]";
			UPDATE += ", [HotelStaysAttachmentTypeName]= N" + val;

			val = MyCode.Utils.valNull(HotelStaysAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			VALUES += ", " + val;
			FIELDS += ", [IsRequired]";
			UPDATE += ", [IsRequired]=" + val;

			val = MyCode.Utils.valNull(HotelStaysAttachmentType.CreatedBy.ToString(), true);
			VALUES += ", " + val;
			FIELDS += ", [CreatedBy]";
			UPDATE += ", [CreatedBy]=" + val;

			val = MyCode.Utils.valNull(MyCode.Utils.ToDateString(HotelStaysAttachmentType.CreatedOn));
			VALUES += ", " + val;
			FIELDS += ", [CreatedOn]";
			UPDATE += ", [CreatedOn]=" + val;

			// UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as 0, whatever the
			// model holds, so a new row starts unedited and not deleted.
			val = "NULL";
			VALUES += ", " + val;
			FIELDS += ", [UpdatedBy]";
			UPDATE += ", [UpdatedBy]=" + val;

			val = "NULL";
			VALUES += ", " + val;
			FIELDS += ", [UpdatedOn]";
			UPDATE += ", [UpdatedOn]=" + val;

			val = "0";
			VALUES += ", " + val;
			FIELDS += ", [IsDeleted]";
			UPDATE += ", [IsDeleted]=" + val;

			// Each list starts with a separator. Substring(2) removes ', ' from the three comma
			// lists, and Substring(5) removes ' and ' from WHERE, so ' and
			// [HotelStaysAttachmentTypeName] = N...' becomes '[HotelStaysAttachmentTypeName] =
			// N...'.
			SQLDATAREADER = await MyCode.Utils.I("HotelStaysAttachmentType", FIELDS.Substring(2), VALUES.Substring(2), UPDATE.Substring(2), WHERE.Substring(5));
			return DTO.HotelStaysAttachmentType(SQLDATAREADER);
		}

		public async Task<List<HotelStaysAttachmentType>> UPDATE(HotelStaysAttachmentType HotelStaysAttachmentType)
		{
			HotelStaysAttachmentType HotelStaysAttachmentTypeOLD;
			await BusinessLogic.ValidateBeforePost(HotelStaysAttachmentType, MyCode.Utils.CrudAction.Edit);
			string UPDATE = "";
			string WHERE = "";
			string newValue = "";
			string OldValue = "";

			// Throws on a missing row, a changed SysRowVersion or a failed creator check.
			// Otherwise it returns the stored copy used as the baseline below.
			HotelStaysAttachmentTypeOLD = await CRUD.VerifyBeforeChange(HotelStaysAttachmentType);

			newValue = MyCode.Utils.valNull(HotelStaysAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
			WHERE += " and [EntryID] = " + newValue;
			newValue = MyCode.Utils.valNull(HotelStaysAttachmentType.HotelStaysAttachmentTypeName);
			OldValue = MyCode.Utils.valNull(HotelStaysAttachmentTypeOLD.HotelStaysAttachmentTypeName);
			// A SET entry is added only when the rendered new value differs from the stored one.
			if (newValue != OldValue) UPDATE += ", [HotelStaysAttachmentTypeName]= N" + newValue;

			newValue = MyCode.Utils.valNull(HotelStaysAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			OldValue = MyCode.Utils.valNull(HotelStaysAttachmentTypeOLD.IsRequired.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != OldValue) UPDATE += ", [IsRequired]=" + newValue;

			newValue = MyCode.Utils.valNull(HotelStaysAttachmentType.UpdatedBy.ToString(), true);
			OldValue = MyCode.Utils.valNull(HotelStaysAttachmentTypeOLD.UpdatedBy.ToString(), true);
			if (newValue != OldValue) UPDATE += ", [UpdatedBy]=" + newValue;

			newValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(HotelStaysAttachmentType.UpdatedOn));
			OldValue = MyCode.Utils.valNull(MyCode.Utils.ToDateString(HotelStaysAttachmentTypeOLD.UpdatedOn));
			if (newValue != OldValue) UPDATE += ", [UpdatedOn]=" + newValue;

			newValue = MyCode.Utils.valNull(HotelStaysAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			OldValue = MyCode.Utils.valNull(HotelStaysAttachmentTypeOLD.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (newValue != OldValue) UPDATE += ", [IsDeleted]=" + newValue;

			// Null means no column changed and no SQL was sent.
			if (UPDATE == "")
				return null;

			// Substring(5) removes the leading ' and ' from WHERE before it is passed along with
			// the SET list.
			SqlDataReader SQLDATAREADER = await MyCode.Utils.K("HotelStaysAttachmentType", UPDATE.Substring(2), WHERE.Substring(5).Replace("and", ""));
			return DTO.HotelStaysAttachmentType(SQLDATAREADER);
		}

		public async Task<int> DELETE(HotelStaysAttachmentType HotelStaysAttachmentType)
		{
			HotelStaysAttachmentType HotelStaysAttachmentTypeOLD;
			await BusinessLogic.ValidateBeforePost(HotelStaysAttachmentType, MyCode.Utils.CrudAction.Delete);

			string WHERE = "";
			string PK = "";

			// Called only for its checks: its exceptions stop the delete before Utils.M runs.
			HotelStaysAttachmentTypeOLD = await CRUD.VerifyBeforeChange(HotelStaysAttachmentType);

			PK = HotelStaysAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(PK))
				PK = "NULL";
			WHERE += " and [EntryID] = " + PK;

			// The integer from Utils.M is returned unchanged.
			int rowsC = await MyCode.Utils.M("HotelStaysAttachmentType", WHERE.Substring(5).Replace("and", ""));
			return rowsC;
		}
	}
}
