/*
 * Reads ExpertiseAssessment rows, checks whether the current caller may change one, and inserts
 * VacancyAttachment rows, all as members of the partial CRUD class. The check overload reloads the
 * stored assessment by EntryID through the int lookup and compares SysRowVersion. When the updater
 * is not the creator, it then consults Config, then UserData with the session values, then a
 * company query through Utils.GetDTAsync, before returning the stored row. The listing overloads
 * hand a query text to Utils.V and map the reader with DTO.ExpertiseAssessment. CreateData
 * validates with BusinessLogic.ValidateBeforePost and then builds several value strings for
 * Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<Models.ExpertiseAssessment> ExpertiseAssessment(Models.ExpertiseAssessment UL)
		{
			var owner = await CRUD.ExpertiseAssessment(UL.EntryID);
			// Exactly one stored row must match UL.EntryID; otherwise the exception is thrown
			// before any comparison.
			if (owner == null || owner.Count !=1) throw new Exception("خطا در کد داده رکورد باز گشتی آشنایی تخصصی");
			var ExpertiseAssessment = owner[0];
			// A mismatched SysRowVersion throws, so callers must pass the version they last read.
			if (ExpertiseAssessment.SysRowVersion != UL.SysRowVersion) throw new Exception("خطا-این مدرک قبلا توسط یک کاربر دیگر بروزر شده است- دوباره جستجو کنید و اقدام به ویرایش کنید.");
			if (UL.UpdatedBy.HasValue && ExpertiseAssessment.CreatedBy.HasValue &&
								   ExpertiseAssessment.CreatedBy.Value != UL.UpdatedBy.Value)
			{
				// Any Config row returned for the updating user returns the stored row at once and
				// skips the remaining checks.
				var appUser = await DTO.Config($"SELECT Avalue FROM Config WHERE ConfigName = 'isSuperUSer' AND  EntryID = {UL.UpdatedBy.Value.ToString()}" + "");
				if (appUser != null && appUser.Count > 0)
					return ExpertiseAssessment;
				var userCreated = await DTO.UserData("SELECT U.EntryID, U.isActive, U.IsDeleted, U.FullName, U.UserAccountFK FROM UserData U  " +
				" WHERE U.UserAccountFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND U.SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + " AND U.EntryID =" + ExpertiseAssessment.CreatedBy.Value.ToString() + " AND U.isActive = " + 1.ToString() + " AND U.IsDeleted = " + 0.ToString());
				// Only an active, non-deleted UserData row for the creator leads on to the company
				// query. With no such row, the stored row is returned without that query.
				if (userCreated != null && userCreated.Count > 0 && userCreated[0].IsActive && !userCreated[0].IsDeleted)
				{
					var myCompany = await Utils.GetDTAsync($"SELECT ATV.EntryID FROM vState AS v WITH (NOLOCK) INNER JOIN AdminTableValues AS ATV WITH (NOLOCK) ON v.StateID = ATV.EntryID " +
									$"WHERE ATV.TableName='UserData' AND ATV.ValueType = 'Company' AND v.UserDataFK =" + UL.UpdatedBy.Value.ToString() + " AND v.CreatedBy =" + ExpertiseAssessment.CreatedBy.Value.ToString() + "", false, "", "");
					// A null table, an empty table, or a first cell of "0" each throw the refusal
					// exception.
					if (myCompany == null || myCompany.Rows.Count == 0 || myCompany.Rows[0][0].ToString() == "0")
					{
						throw new Exception("شما نمی توانید این اطلاعات را ویرایش کنید");
					}
				}
			}
			return ExpertiseAssessment;
		}

		static public async Task<List<Models.ExpertiseAssessment>> ExpertiseAssessment()
		{
			SqlDataReader logs = await Utils.V(Models.ExpertiseAssessment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.ExpertiseAssessment(logs);
		}
		static public async Task<List<Models.ExpertiseAssessment>> ExpertiseAssessment(int EntryID)
		{
			// Only EntryID and a ROW_NUMBER are selected. For a unique EntryID the result
			// therefore has at most one row, numbered 1.
			SqlDataReader logs = await Utils.V("SELECT  X.EntryID , X.RowNumber  FROM(SELECT  ROW_NUMBER() OVER (ORDER BY U.EntryID) as RowNumber , U.EntryID  " +
			" FROM ExpertiseAssessment U " +
			" WHERE U.EntryID =" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture) + ") X");
			return DTO.ExpertiseAssessment(logs);
		}
		static public async Task<List<Models.ExpertiseAssessment>> ExpertiseAssessment(string EntryID,
									string UserEntryID, string CompanyID )
		{
			int parsed;
			// Each id may be empty or an integer. For example, "12" passes and "12a" throws with
			// an empty message. The parsed value is discarded and the original text is used.
			if (EntryID.ToLower() != "" && !int.TryParse(EntryID, out parsed))
				throw new Exception("");
			if (UserEntryID.ToLower() != "" && !int.TryParse(UserEntryID, out parsed))
				throw new Exception("");
			if (CompanyID.ToLower() != "" && !int.TryParse(CompanyID, out parsed))
				throw new Exception("");
			SqlDataReader logs = await Utils.V("" + EntryID + "" + UserEntryID + "" + CompanyID);
			return DTO.ExpertiseAssessment(logs);
		}

		static public async Task<List<Models.ExpertiseAssessment>> ExpertiseAssessment(string txtSearch, int pageNumber, int rowsOfPage)
		{
			SqlDataReader logs = await Utils.V(Models.ExpertiseAssessment.ALL(txtSearch, pageNumber, rowsOfPage));
			return DTO.ExpertiseAssessment(logs);
		}

		static public async Task<List<Models.ExpertiseAssessment>> ExpertiseAssessment(string txtSearch, string filterColumn, int filterValue, int pageNumber, int rowsOfPage)
		{
			// filterColumn and filterValue are appended directly after the listing query text.
			SqlDataReader logs = await Utils.V(Models.ExpertiseAssessment.ALL(txtSearch, pageNumber, rowsOfPage) + "" + filterColumn + "" + filterValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return DTO.ExpertiseAssessment(logs);
		}

		static public async Task<List<Models.ExpertiseAssessment>> ExpertiseAssessment(string txtSearch, int pageNumber, int rowsOfPage, string extraCondition)
		{
			// extraCondition is appended as-is, so it must pass IsFilterCondition first.
			if (!IsFilterCondition(extraCondition)) throw new Exception("Invalid filter");
			SqlDataReader logs = await Utils.V(Models.ExpertiseAssessment.ALL(txtSearch, pageNumber, rowsOfPage) + extraCondition);
			return DTO.ExpertiseAssessment(logs);
		}


		public static async Task<List<VacancyAttachment>> CreateData(VacancyAttachment UL)
		{
			await BusinessLogic.ValidateBeforePost(UL, Utils.CrudAction.Create);

			// The accumulators grow separately. ValueForSql gets every value with a ", " prefix,
			// Value joins the values with no separator, Column gets only CreatedBy and CreatedOn,
			// and ValueForEventLog gets only VacancyFK and Filename.
			string Column="", Value="", ValueForSql="", ValueForEventLog="", _tempValue = "";
			_tempValue = Utils.valNull(UL.VacancyFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			ValueForEventLog = ValueForEventLog + "" + _tempValue;
			ValueForSql = ValueForSql + ", " + _tempValue;
			Column += "";
			Value = Value + "" + _tempValue;
			_tempValue = Utils.valNull(UL.Filename);
			ValueForEventLog = ValueForEventLog + "" + _tempValue;
			ValueForSql = ValueForSql + ", " + _tempValue;
			Column += "";
			Value = Value + "" + _tempValue;
			_tempValue = Utils.valNull(UL.FileSize.ToString(), true);
			ValueForSql = ValueForSql + ", " + _tempValue;
			Column += "";
			Value = Value + "" + _tempValue;
			_tempValue = Utils.valNull(UL.MimeType);
			ValueForSql = ValueForSql + ", " + _tempValue;
			Column += "";
			Value = Value + "" + _tempValue;
			_tempValue = Utils.valNull(UL.Notes);
			ValueForSql = ValueForSql + ", " + _tempValue;
			Column += "";
			Value = Value + "" + _tempValue;
			_tempValue = Utils.valNull(UL.AttachmentType.ToString(), true);
			ValueForSql = ValueForSql + ", " + _tempValue;
			Column += "";
			Value = Value + "" + _tempValue;
			_tempValue = Utils.valNull(UL.CreatedBy.ToString(), true);
			ValueForSql = ValueForSql + ", " + _tempValue;
			Column += ", CreatedBy";
			Value = Value + "" + _tempValue;
			_tempValue = Utils.valNull(Utils.ToDateString(UL.CreatedOn));
			ValueForSql = ValueForSql + ", " + _tempValue;
			Column = Column + ", CreatedOn";
			Value = Value + "" + _tempValue;
			_tempValue = "";
			ValueForSql = ValueForSql + ", " + _tempValue;
			Column += "";
			Value = Value + "" + _tempValue;
			_tempValue = "";
			ValueForSql = ValueForSql + ", " + _tempValue;
			Column += "";
			Value = Value + "" + _tempValue;
			// IsDeleted is sent as 0 on every creation.
			_tempValue = "0";
			ValueForSql = ValueForSql + ", " + _tempValue;
			Column += "";
			Value = Value + "" + _tempValue;
			// Substring(2) cuts the first two characters of Column, ValueForSql and Value, and
			// Substring(5) cuts the first five of ValueForEventLog. Any of these strings shorter
			// than its cut throws ArgumentOutOfRangeException.
			SqlDataReader logs = await Utils.I("", Column.Substring(2), ValueForSql.Substring(2), Value.Substring(2), ValueForEventLog.Substring(5));
			return DTO.VacancyAttachment(logs);
		}

	}

}
