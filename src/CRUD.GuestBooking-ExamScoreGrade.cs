/*
 * Creates guest-booking rows and reads or checks exam-score-grade rows. CreateGuestBooking walks
 * the booking fields in a fixed order, appending each formatted value to two value lists and a
 * column list, and adds selected fields to a match condition. All four strings go to Utils.I, and
 * the reader is mapped by DTO.GuestBooking. DestroyExamScoreGrade reloads a grade by EntryID,
 * rejects stale versions and, for editors who are not the creator, runs config, user and join
 * queries before returning the stored row. The remaining overloads build ExamScoreGrade read
 * queries, most of them on top of Models.ExamScoreGrade.ALL.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Linq;
using System.Web.Mvc;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	// delete(destroy), update, create, read, all
	public partial class CRUD
	{
		/// <summary>
		/// Validation runs first, so an invalid model never reaches the database. The value and
		/// column lists must keep the same field order because they are matched by position.
		/// </summary>
		public async static Task<List<GuestBooking>> CreateGuestBooking(GuestBooking M)
		{
			await BusinessLogic.ValidateBeforePost(M, MyCode.Utils.CrudAction.Create);

			// TableAndFieldHeader holds column names, ValuesHeader the raw values, valuesHeader
			// the same values prefixed with "PR.", and valHeader the And-joined match condition.
			string TableAndFieldHeader = "", ValuesHeader = "", valHeader = "",
				valuesHeader = "", tmpVal = "";

			tmpVal = MyCode.Utils.valNull(M.BookedBy.ToString(CultureInfo.InvariantCulture), true);

			// Only BookedBy, ExpectedCheckin and HotelRoomFK are added to valHeader, so those
			// three fields make up the condition passed last to Utils.I.
			valHeader += " And BookedBy = " + tmpVal;
			ValuesHeader += ", " + tmpVal;
			valuesHeader += ", PR." + tmpVal;
			TableAndFieldHeader += ", BookedBy";

			tmpVal = MyCode.Utils.valNull(M.AdultCount.ToString(CultureInfo.InvariantCulture), true);

			valuesHeader += ", PR." + tmpVal;
			ValuesHeader += ", " + tmpVal;
			TableAndFieldHeader += ", AdultCount";

			// ChildrenCount, BillingServiceItemFK and CreatedBy use the parameterless ToString,
			// while the other numeric fields are formatted with the invariant culture.
			tmpVal = MyCode.Utils.valNull(M.ChildrenCount.ToString(), true);

			valuesHeader += ", PR." + tmpVal;
			ValuesHeader += ", " + tmpVal;
			TableAndFieldHeader += ", ChildrenCount";

			// Dates go through ToDateString before valNull, so null and set dates take the same
			// formatting path.
			tmpVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(M.ExpectedCheckin));

			valHeader += " And ExpectedCheckin = " + tmpVal;
			ValuesHeader += ", " + tmpVal;
			valuesHeader += ", PR." + tmpVal;
			TableAndFieldHeader += ", ExpectedCheckin";

			tmpVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(M.ExpectedCheckout));

			valuesHeader += ", PR." + tmpVal;
			ValuesHeader += ", " + tmpVal;
			TableAndFieldHeader += ", ExpectedCheckout";

			tmpVal = MyCode.Utils.valNull(M.RoomRate.ToString(CultureInfo.InvariantCulture), true);

			valuesHeader += ", PR." + tmpVal;
			ValuesHeader += ", " + tmpVal;
			TableAndFieldHeader += ", RoomRate";

			tmpVal = MyCode.Utils.valNull(M.BillingServiceItemFK.ToString(), true);

			valuesHeader += ", PR." + tmpVal;
			ValuesHeader += ", " + tmpVal;
			TableAndFieldHeader += ", BillingServiceItemFK";

			tmpVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(M.DateCancelled));

			valuesHeader += ", PR." + tmpVal;
			ValuesHeader += ", " + tmpVal;
			TableAndFieldHeader += ", DateCancelled";

			// Notes is passed to valNull without the second argument, unlike the numeric fields.
			tmpVal = MyCode.Utils.valNull(M.Notes);

			ValuesHeader += ", " + tmpVal;
			valuesHeader += ", PR." + tmpVal;
			TableAndFieldHeader += ", Notes";

			tmpVal = MyCode.Utils.valNull(M.HotelRoomFK.ToString(CultureInfo.InvariantCulture), true);

			valHeader += " And HotelRoomFK = " + tmpVal;
			ValuesHeader += ", " + tmpVal;
			valuesHeader += ", PR." + tmpVal;
			TableAndFieldHeader += ", HotelRoomFK";

			tmpVal = MyCode.Utils.valNull(M.CreatedBy.ToString(), true);

			ValuesHeader += ", " + tmpVal;
			valuesHeader += ", PR." + tmpVal;
			TableAndFieldHeader += ", CreatedBy";

			tmpVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(M.CreatedOn));

			ValuesHeader += ", " + tmpVal;
			valuesHeader += ", PR." + tmpVal;
			TableAndFieldHeader += ", CreatedOn";

			tmpVal = "";

			ValuesHeader += ", " + tmpVal;
			valuesHeader += ", PR." + tmpVal;
			TableAndFieldHeader += ", GuestName";

			tmpVal = "";

			ValuesHeader += ", " + tmpVal;
			valuesHeader += ", PR." + tmpVal;
			TableAndFieldHeader += ", GuestBusinessName";

			// Status is always written as "0" for a new booking, whatever the model holds.
			tmpVal = "0";

			ValuesHeader += ", " + tmpVal;
			valuesHeader += ", PR." + tmpVal;
			TableAndFieldHeader += ", Status";

			// Each of the five period flags is formatted the same way and appended to both value
			// lists and the column list.
			tmpVal = MyCode.Utils.valNull(M.IsHourly.ToString(CultureInfo.InvariantCulture), true);

			ValuesHeader += ", " + tmpVal;
			valuesHeader += ", PR." + tmpVal;
			TableAndFieldHeader += ", IsHourly";


			tmpVal = MyCode.Utils.valNull(M.IsDaily.ToString(CultureInfo.InvariantCulture), true);

			ValuesHeader += ", " + tmpVal;
			valuesHeader += ", PR." + tmpVal;
			TableAndFieldHeader += ", IsDaily";


			tmpVal = MyCode.Utils.valNull(M.IsWeekly.ToString(CultureInfo.InvariantCulture), true);

			ValuesHeader += ", " + tmpVal;
			valuesHeader += ", PR." + tmpVal;
			TableAndFieldHeader += ", IsWeekly";


			tmpVal = MyCode.Utils.valNull(M.IsMonthly.ToString(CultureInfo.InvariantCulture), true);

			ValuesHeader += ", " + tmpVal;
			valuesHeader += ", PR." + tmpVal;
			TableAndFieldHeader += ", IsMonthly";


			tmpVal = MyCode.Utils.valNull(M.IsAnnual.ToString(CultureInfo.InvariantCulture), true);

			ValuesHeader += ", " + tmpVal;
			valuesHeader += ", PR." + tmpVal;
			TableAndFieldHeader += ", IsAnnual";


			// Substring(2) strips the leading ", " from each list and Substring(5) the leading "
			// And " from the condition. The Replace turns any ".EntryID," in the condition into an
			// alias named HotelRoomFK.
			System.Data.SqlClient.SqlDataReader RD = await MyCode.Utils.I("hotelbooking",
				TableAndFieldHeader.Substring(2), ValuesHeader.Substring(2), valuesHeader.Substring(2),
				valHeader.Substring(5).Replace(".EntryID,", ".EntryID As HotelRoomFK,"));

			return DTO.GuestBooking(RD);
		}

		/// <summary>
		/// Despite the name, this only loads and checks the row: no delete is issued here and the
		/// stored row R is returned. It throws when the lookup does not yield exactly one row or
		/// when SysRowVersion differs.
		/// </summary>
		public async static Task<ExamScoreGrade> DestroyExamScoreGrade(ExamScoreGrade M)
		{
			List<ExamScoreGrade> E = await ExamScoreGrade(M.EntryID);

			if (E == null || E.Count != 1)
				throw new Exception("For some reason, you are trying to modify a record that does not exist.");

			ExamScoreGrade R = E[0];

			if (R.SysRowVersion != M.SysRowVersion)
				throw new Exception("Someone else has updated this record since you loaded the page. Refresh and try again.");

			// The permission branch runs only when both ids are present and differ; a matching
			// Config row for UpdatedBy skips every further check.
			if (M.UpdatedBy != null && R.CreatedBy != null && R.CreatedBy.Value != M.UpdatedBy.Value)
			{
				List<Config> CF = await DTO.Config("Select Config.*, getdate() As 'DatabaseDateTime' From Config Where EntryID = " + M.UpdatedBy.Value.ToString() + " And IsActive = 1 And IsDeleted = 0");

				if (CF == null || CF.Count == 0)
				{
					// The user lookup combines the session's user id and session id, each
					// defaulting to "0", with the grade's creator and two level values of 1.
					List<UserData> UD = await DTO.UserData("UserDatav2 Where EntryID  = " +
						Utils.GetSessionValue(Sessions.UserEntryID, "0") +
						" And UserSessionData_SessionID = 'UnA' " +
						Utils.GetSessionValue(Sessions.SessionID, "0") +
						"'" + " And CreatedBy = " + R.CreatedBy.Value.ToString() +
						" And DataPermittedStatusLevel = " + 1.ToString() +
						" And PermittedStatus_LevelID = " + 1.ToString());

					// The join query runs only if that lookup found an active, non-deleted user;
					// otherwise the row is returned without it.
					if (UD != null && UD.Count > 0 && UD[0].IsActive && !UD[0].IsDeleted)
					{
						// Joins the grade to Student and HealthProgram rows under active,
						// not-deleted and status '1' conditions, with Student.CreatedBy limited to
						// the editor's and the creator's ids.
						DataTable DT = await Utils.GetDTAsync("Select ExamScoreGrade.ExamScoreGradeID, ExamScoreGrade.EntryID from ExamScoreGrade Left Outer Join UserDatav2 " +
							" As 'Student' On CONVERT(Int, Student.UserCategory_DataID) = ExamScoreGrade.StudentFK Left Outer Join HealthProgram As 'HealthProgram' On " +
							" CONVERT(Int, HealthProgram.EntryID) = ExamScoreGrade.SchoolYearFK And Student.UserCategory_DataID Is Not Null And HealthProgram.HealthProgramID Is Not Null" +
							@" And Student.Status = '1' And HealthProgram.Status = '1'
						And Student.IsActive = 1 And Student.IsDeleted = 0 And HealthProgram.IsActive = 1 And HealthProgram.IsDeleted = 0 And Student.CreatedBy In (" +
							M.UpdatedBy.Value.ToString() + ", " + R.CreatedBy.Value.ToString() + ")");

						// Throws on no table, no rows, or a first cell of "0"; that first column
						// is ExamScoreGradeID.
						if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
							throw new Exception("Cannot delete grade. Perhaps either the Student or the " +
							"SchoolYear is no longer available. Please contact Admin for assistance.");
					}
				}
			}

			return R;
		}

		/// <summary>
		/// Empty search text with the default page number and size from Utils, so only the first
		/// page is returned.
		/// </summary>
		public async static Task<List<ExamScoreGrade>> ExamScoreGrade()
		{
			return DTO.ExamScoreGrade(await MyCode.Utils.V(Models.ExamScoreGrade.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
		}

		public async static Task<List<ExamScoreGrade>> ExamScoreGrade(int QryEntryID)
		{
			return DTO.ExamScoreGrade(await MyCode.Utils.V("Select * From ExamScoreGrade Where EntryID = " + QryEntryID.ToString(CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// Each argument must equal "nul" in any letter case or parse as an int. The checked text,
		/// not the parsed number, is what goes into the WHERE clause.
		/// </summary>
		public async static Task<List<ExamScoreGrade>> ExamScoreGrade(string A1, string B1)
		{
			int I;
			if (A1.ToLower() != "nul" && !int.TryParse(A1, out I))
				throw new Exception("Failed to parse first parameter to integer.");

			if (B1.ToLower() != "nul" && !int.TryParse(B1, out I))
				throw new Exception("Failed to parse second parameter to integer.");

			return DTO.ExamScoreGrade(await MyCode.Utils.V("Select * From ExamScoreGrade Where StudentFK = " + A1 +
						" And SchoolYearFK = " + B1));
		}

		public async static Task<List<ExamScoreGrade>> ExamScoreGrade(string inner1, int startRowIndex1,
			int maximumRows1)
		{
			return DTO.ExamScoreGrade(await MyCode.Utils.V(Models.ExamScoreGrade.ALL(inner1, startRowIndex1, maximumRows1)));
		}

		/// <summary>
		/// columnName1 must pass IsColumnName; the value follows " Where " and is written with the
		/// invariant culture.
		/// </summary>
		public async static Task<List<ExamScoreGrade>> ExamScoreGrade(string inner1, string columnName1, int value1,
			int startRowIndex1, int maximumRows1)
		{
			if (!IsColumnName(columnName1)) throw new ArgumentException("Invalid column name.", nameof(columnName1));
			return DTO.ExamScoreGrade(await MyCode.Utils.V(Models.ExamScoreGrade.ALL(inner1, startRowIndex1, maximumRows1) +
				" Where " + columnName1 + " = " + value1.ToString(CultureInfo.InvariantCulture)));
		}

		/// <summary>
		/// userIDS1 is appended directly after the ALL text once IsFilterCondition accepts it.
		/// </summary>
		public async static Task<List<ExamScoreGrade>> ExamScoreGrade(string inner1, int startRowIndex1,
			int maximumRows1, string userIDS1)
		{
			if (!IsFilterCondition(userIDS1)) throw new Exception("Invalid filter");
			return DTO.ExamScoreGrade(await MyCode.Utils.V(Models.ExamScoreGrade.ALL(inner1, startRowIndex1, maximumRows1) +
				userIDS1));
		}
	}
}
