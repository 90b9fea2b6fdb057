/*
 * Reads and writes OwnershipTitleType and TitleDocValidationAppn rows for the CRUD partial class.
 * Each read builds a SQL text, runs it through Utils.V and maps the reader with
 * DTO.OwnershipTitleType; any ordering or filter text from the caller is first checked with
 * IsOrderByClause or IsFilterCondition. IUD(OwnershipTitleType) reloads the stored row by EntryID
 * and checks its row version. When the updater is not the creator, it also runs a
 * segregation-of-duties path of a config lookup, a session user lookup and a database function
 * call. The private IUD(TitleDocValidationAppn) validates the input, then builds four parallel SQL
 * fragments and hands them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

		/// <summary>
		/// Unfiltered listing: an empty language and the default page number and size from Utils
		/// are passed to OwnershipTitleType.ALL.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<OwnershipTitleType>> OwnershipTitleType()
        {

            System.Data.SqlClient.SqlDataReader SqlDataReaderResult = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.OwnershipTitleType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.OwnershipTitleType(SqlDataReaderResult);

		}

		public static async System.Threading.Tasks.Task<List<OwnershipTitleType>> OwnershipTitleType(int EntryID)
		{

			// EntryID is formatted with the invariant culture so the number carries no
			// culture-specific characters. IUD relies on this read and expects exactly one row
			// back.
			System.Data.SqlClient.SqlDataReader SqlDataReaderResult = await ErpWeb.Services.MyCode.Utils.V("select * from [dbo].[tbOwnershipTitleType] where EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return DTO.OwnershipTitleType(SqlDataReaderResult);

		}


		public static async System.Threading.Tasks.Task<List<OwnershipTitleType>> Query(string Exact)
		{
			// The 150-letter limit is skipped when Exact is "null" in any letter case, so "NULL"
			// passes and a 151-letter text throws. A null Exact fails at ToLower before any query
			// runs.
			if (Exact.ToLower() != "null" && Exact.Length > 150)
			{
				throw new Exception("Maximum number of letters for search is 150");
			}
			// The N in front of the wrapped text marks the argument as a Unicode literal for the
			// search function.
			System.Data.SqlClient.SqlDataReader SqlDataResult = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[ufn_Search_OwnershipTitleType](N" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Exact) + ")");
			return DTO.OwnershipTitleType(SqlDataResult);

		}

		public static async System.Threading.Tasks.Task<List<OwnershipTitleType>> ALLPaginated(string Lang, int CurrentPageIndex, int PageSize)
		{

			System.Data.SqlClient.SqlDataReader SqlDataReaderResult = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.OwnershipTitleType.ALL(Lang, CurrentPageIndex, PageSize));
			return DTO.OwnershipTitleType(SqlDataReaderResult);

		}



		public static async System.Threading.Tasks.Task<List<OwnershipTitleType>> ALLPaginatedAndOrdered(string Lang, string OrderByColumn, int Top, int CurrentPageIndex, int PageSize)
		{
			// "ORDER BY " is prefixed so IsOrderByClause sees a whole clause. A column that fails
			// the check throws before any SQL is built.
			if (!IsOrderByClause("ORDER BY " + OrderByColumn)) throw new Exception("Invalid order by column !");

			// The text after ALL(...) is " Order by <column> Top <n>", with Top formatted in the
			// invariant culture. For example, OrderByColumn "Name" and Top 10 append " Order by
			// Name Top 10".
			System.Data.SqlClient.SqlDataReader SqlDataReaderResult = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.OwnershipTitleType.ALL(Lang, CurrentPageIndex, PageSize) + " Order by " + OrderByColumn + " " + "Top " + Top.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return DTO.OwnershipTitleType(SqlDataReaderResult);

		}
		
		

		
		public static async System.Threading.Tasks.Task<List<OwnershipTitleType>> ALLPaginatedAndOrderedCriticalComplianceQuery(string Lang, int CurrentPageIndex, int PageSize, string QueryBetweenWhereAndORDERBY)
		{

			// The checked text is appended exactly as given, with no space or keyword added, so
			// any leading separator must be part of QueryBetweenWhereAndORDERBY.
			if (!IsFilterCondition(QueryBetweenWhereAndORDERBY)) throw new Exception("Invalid filter");
			System.Data.SqlClient.SqlDataReader SqlDataResult = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.OwnershipTitleType.ALL(Lang, CurrentPageIndex, PageSize) + QueryBetweenWhereAndORDERBY);
			return ErpWeb.Services.Models.DTO.OwnershipTitleType(SqlDataResult);

		}

		

		/// <summary>
		/// Issues no write of its own. It returns the stored row after checking that it exists,
		/// that it is current and, where the editor is not the creator, that the edit is permitted.
		/// </summary>
		public static async Task<OwnershipTitleType> IUD(OwnershipTitleType InputData)
		{
			List<OwnershipTitleType> Data = await OwnershipTitleType(InputData.EntryID);
				
			// A null list, zero rows or several rows for the EntryID all end here with the "Not
			// Found" exception.
			if (Data == null || Data.Count != 1)
			{
				throw new Exception("Sytem.CRUD.Error 15905. Not Found !");
			}

			OwnershipTitleType dbT = Data[0];


			// A row version that differs from the stored one means the caller holds an out-of-date
			// copy, so the call throws.
			if (dbT.SysRowVersion != InputData.SysRowVersion) throw new Exception("Sytem.CRUD.Error 15914.Old Data !");

			// The permission path runs only when both UpdatedBy and CreatedBy have values and they
			// differ. If the same user edits, or either value is null, the stored row is returned
			// at once.
			if (InputData.UpdatedBy != null && dbT.CreatedBy != null)
			{
				if (dbT.CreatedBy.Value != InputData.UpdatedBy.Value)
				{
					// If any Config row named SegregationOfDuties exists for the updater's node,
					// the checks end and the stored row is returned.
					List<Config> getSegregationEnabled = await DTO.Config("Select ValueOfConfig from Config where Config.Name = 'SegregationOfDuties' And Config.NodeFK = " + InputData.UpdatedBy.Value.ToString() + " ");

					if (getSegregationEnabled != null && getSegregationEnabled.Count > 0)
					{
						return dbT;
					}

					// Looks up the session user: an active, undeleted UserData row whose EntryID
					// and SessionID match the session values and which is not the creator. Missing
					// session values default to "null".
					List<UserData> Users = await DTO.UserData("Select * from UserData Where " +
						"UserData.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " And UserData.SessionID  = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
						" And UserData.EntryID <> " + dbT.CreatedBy.Value + " And UserData.IsActive = " + 1 + " and UserData.IsDeleted = " + 0);

					// The database function is consulted only when such a user is found. Otherwise
					// the stored row is returned without that check.
					if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
					{
						// The function receives the updater first and the creator second. A null
						// table, no rows or a first cell of "0" all deny the edit.
						var getIDChecker = await Utils.GetDTAsync("Select [Admin].[ufn_SegregationOfDuties] ( " + InputData.UpdatedBy.Value + ", " + dbT.CreatedBy.Value + " )", false, "", "");

						if (getIDChecker == null || getIDChecker.Rows.Count == 0 || getIDChecker.Rows[0][0].ToString() == "0")
						{
							throw new Exception("AccessDenied !");
						}
					}
				}
			}

			return dbT;
		}


		/// <summary>
		/// Runs Create validation first, so a rejected record never reaches Utils.I.
		/// </summary>
		private static async System.Threading.Tasks.Task<List<TitleDocValidationAppn>> IUD(TitleDocValidationAppn InputData)
		{
			await BusinessLogic.ValidateBeforePost(InputData, ErpWeb.Services.MyCode.Utils.CrudAction.Create);



			// Column list for the insert.
			string ColumnsLinedWithCommas = "";
			string ColumnsValuesNotLinedWithCommas = "";
			// Holds each formatted value in turn before it is appended to the fragments.
			string LaunchedValue = "";
			// Matching value list for the insert.
			string ValuesLinedWithCommas = "";
			// "[col]=value" pairs used as the update list.
			string ColumnsValuesLinedWithCommas = "";

			// Numeric keys go through valNull with true, while the dates below use valNull without
			// it. Each value is written into every fragment in the same order, so columns and
			// values stay aligned.
			LaunchedValue = Utils.valNull(InputData.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			// Conditions used to match an existing row; only AddressLocationFK, ApplicantFK and
			// DateSubmitted are added here.
			ColumnsValuesNotLinedWithCommas = ColumnsValuesNotLinedWithCommas + " AND [AddressLocationFK]=" + LaunchedValue;
			ValuesLinedWithCommas = ValuesLinedWithCommas + ", " + LaunchedValue;
			ColumnsLinedWithCommas = ColumnsLinedWithCommas + ", [AddressLocationFK]";
			ColumnsValuesLinedWithCommas = ColumnsValuesLinedWithCommas + ", [AddressLocationFK]=" + LaunchedValue;

			LaunchedValue = Utils.valNull(InputData.ApplicantFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			ColumnsValuesNotLinedWithCommas = ColumnsValuesNotLinedWithCommas + " AND [ApplicantFK]=" + LaunchedValue;
			ValuesLinedWithCommas = ValuesLinedWithCommas + ", " + LaunchedValue;
			ColumnsLinedWithCommas = ColumnsLinedWithCommas + ", [ApplicantFK]";
			ColumnsValuesLinedWithCommas = ColumnsValuesLinedWithCommas + ", [ApplicantFK]=" + LaunchedValue;

			LaunchedValue = Utils.valNull(Utils.ToDateString(InputData.DateSubmitted));
			ColumnsValuesNotLinedWithCommas = ColumnsValuesNotLinedWithCommas + " AND [DateSubmitted]=" + LaunchedValue;
			ValuesLinedWithCommas = ValuesLinedWithCommas + ", " + LaunchedValue;
			ColumnsLinedWithCommas = ColumnsLinedWithCommas + ", [DateSubmitted]";
			ColumnsValuesLinedWithCommas = ColumnsValuesLinedWithCommas + ", [DateSubmitted]=" + LaunchedValue;

			// From DateCompleted on, columns join the insert and update lists but not the
			// condition.
			LaunchedValue = Utils.valNull(Utils.ToDateString(InputData.DateCompleted));
			ValuesLinedWithCommas = ValuesLinedWithCommas + ", " + LaunchedValue;
			ColumnsLinedWithCommas = ColumnsLinedWithCommas + ", [DateCompleted]";
			ColumnsValuesLinedWithCommas = ColumnsValuesLinedWithCommas + ", [DateCompleted]=" + LaunchedValue;

			LaunchedValue = Utils.valNull(InputData.BillDetailsFK.ToString(), true);
			ValuesLinedWithCommas = ValuesLinedWithCommas + ", " + LaunchedValue;
			ColumnsLinedWithCommas = ColumnsLinedWithCommas + ", [BillDetailsFK]";
			ColumnsValuesLinedWithCommas = ColumnsValuesLinedWithCommas + ", [BillDetailsFK]=" + LaunchedValue;

			LaunchedValue = Utils.valNull(InputData.CreatedBy.ToString(), true);
			ValuesLinedWithCommas = ValuesLinedWithCommas + ", " + LaunchedValue;
			ColumnsLinedWithCommas = ColumnsLinedWithCommas + ", [CreatedBy]";
			ColumnsValuesLinedWithCommas = ColumnsValuesLinedWithCommas + ", [CreatedBy]=" + LaunchedValue;

			LaunchedValue = Utils.valNull(Utils.ToDateString(InputData.CreatedOn));
			ValuesLinedWithCommas = ValuesLinedWithCommas + ", " + LaunchedValue;
			ColumnsLinedWithCommas = ColumnsLinedWithCommas + ", [CreatedOn]";
			ColumnsValuesLinedWithCommas = ColumnsValuesLinedWithCommas + ", [CreatedOn]=" + LaunchedValue;

			// UpdatedBy and UpdatedOn are always written as SQL null and IsDeleted as 0, whatever
			// the input holds.
			LaunchedValue = "null";
			ValuesLinedWithCommas = ValuesLinedWithCommas + ", " + LaunchedValue;
			ColumnsLinedWithCommas = ColumnsLinedWithCommas + ", [UpdatedBy]";
			ColumnsValuesLinedWithCommas = ColumnsValuesLinedWithCommas + ", [UpdatedBy]=" + LaunchedValue;

			LaunchedValue = "null";
			ValuesLinedWithCommas = ValuesLinedWithCommas + ", " + LaunchedValue;
			ColumnsLinedWithCommas = ColumnsLinedWithCommas + ", [UpdatedOn]";
			ColumnsValuesLinedWithCommas = ColumnsValuesLinedWithCommas + ", [UpdatedOn]=" + LaunchedValue;

			LaunchedValue = "0";
			ValuesLinedWithCommas = ValuesLinedWithCommas + ", " + LaunchedValue;
			ColumnsLinedWithCommas = ColumnsLinedWithCommas + ", [IsDeleted]";
			ColumnsValuesLinedWithCommas = ColumnsValuesLinedWithCommas + ", [IsDeleted]=" + LaunchedValue;


			// Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
			// example, " AND [AddressLocationFK]=3 AND [ApplicantFK]=7 AND …" becomes
			// "[AddressLocationFK]=3 AND [ApplicantFK]=7 AND …".
			System.Data.SqlClient.SqlDataReader SqlDataResult = await Utils.I("dbo.TitleDocValidationAppn", ColumnsLinedWithCommas.Substring(2), ValuesLinedWithCommas.Substring(2), ColumnsValuesLinedWithCommas.Substring(2), ColumnsValuesNotLinedWithCommas.Substring(5).Replace("[EntryID]=", "[TitleDocValidationAppn]."));
			return DTO.TitleDocValidationAppn(SqlDataResult);

		}

    }


}
