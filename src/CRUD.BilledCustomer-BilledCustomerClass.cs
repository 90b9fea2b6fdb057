using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlTypes;
using System.Globalization;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{

	public partial class CRUD
	{
		public async static Task<List<BilledCustomer>> BilledCustomer(string _SearchString_, int _PageNo_, int _PageSize_, string _SortBy_)
		{
			// The sort text is appended straight after the ALL query with no separator, so it must
			// carry its own leading space. It is refused unless IsFilterCondition accepts it.
			if (!IsFilterCondition(_SortBy_)) throw new Exception("Invalid filter");
			SqlDataReader dr = await MyCode.Utils.V(Models.BilledCustomer.ALL(_SearchString_, _PageNo_, _PageSize_) + _SortBy_);

			return DTO.BilledCustomer(dr);
		}

		public static async Task<List<BilledCustomerClass>> BilledCustomerClassData(string _SearchString_, int _PageNo_, int _PageSize_)
		{
			SqlDataReader dr = await MyCode.Utils.V(Models.BilledCustomerClass.ALL(_SearchString_, _PageNo_, _PageSize_));

			return DTO.BilledCustomerClass(dr);
		}

		public static async Task<List<BilledCustomerClass>> BilledCustomerClass(int id)
		{
			// The id is formatted with InvariantCulture, so it goes into the query as plain digits
			// whatever the server culture.
			SqlDataReader dr = await MyCode.Utils.V("SELECT * FROM BilledCustomerClass WHERE EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));

			return DTO.BilledCustomerClass(dr);
		}

		public static async Task<List<BilledCustomerClass>> BilledCustomerClassName(string Name)
		{
			// The text "null", in any letter case, means a search for a NULL name. Any other value
			// longer than 150 characters is refused before it reaches the query.
			if (Name.ToLower() != "null" && Name.Length > 150)
				throw new Exception("Invalid Business Type");

			// Example: Name "NULL" gives "WHERE Name IS NULL", while "Retail" gives "WHERE Name =
			// " followed by the output of SingleQuotesExceptNull.
			SqlDataReader dr = await MyCode.Utils.V("SELECT * FROM BilledCustomerClass WHERE Name" + (Name.ToLower() == "null" ? " IS NULL" : " = " + SingleQuotesExceptNull(Name)));

			return DTO.BilledCustomerClass(dr);
		}

		public static async Task<List<BilledCustomerClass>> BilledCustomerClass()
		{
			// Loads the default page with an empty search string, using the Utils default page
			// number and page size.
			SqlDataReader dr = await MyCode.Utils.V(Models.BilledCustomerClass.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));

			return DTO.BilledCustomerClass(dr);
		}

		// Fetch the stored record and check that it may be changed
		private static async Task<BilledCustomerClass> GetOldData(BilledCustomerClass _)
		{
			// Anything other than exactly one matching row, including a null or empty list, is
			// treated as a missing record.
			List<BilledCustomerClass> lstOldData = await BilledCustomerClass(_.EntryID);

			if (lstOldData == null || lstOldData.Count != 1)
				throw new Exception("Record not found.");

			BilledCustomerClass objOldData = lstOldData[0];

			// A caller holding a stale SysRowVersion is stopped here, before Delete or Edit builds
			// any SQL.
			if (objOldData.SysRowVersion != _.SysRowVersion)
				throw new Exception("Record was changed by another user.");

			// The permission checks run only when UpdatedBy and the stored CreatedBy are both set
			// and differ. A user changing their own record, or a record with no creator, skips
			// them.
			if (_.UpdatedBy.HasValue && objOldData.CreatedBy.HasValue && objOldData.CreatedBy.Value != _.UpdatedBy.Value)
			{
				// Any undeleted Config row for the updating user lets the change through at once,
				// skipping the remaining lookups.
				List<Config> lstConfig = await DTO.Config("SELECT * FROM Config WHERE UserEntryID = " + _.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");

				if (lstConfig != null && lstConfig.Count > 0)
					return objOldData;

				// Looks up the record's creator through UserDataGet. It passes the session's user
				// and session IDs (the text null when absent) and asks for one row on page 1.
				List<UserData> lstUserData = await DTO.UserData("EXEC UserDataGet @UserEntryID = " + GetSessionValue(Sessions.UserEntryID, "null")
					+ ", @SessionID = " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null"))
					+ ", @EntryID = " + objOldData.CreatedBy.Value.ToString()
					+ ", @PageNo = " + 1.ToString()
					+ ", @PageSize = " + 1.ToString());

				// CanEditUserRecord is consulted only when the creator comes back active and not
				// deleted. If the lookup is empty, or the creator is inactive or deleted, the
				// method falls through and returns the stored row.
				if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
				{
					DataTable dt = await GetDTAsync("SELECT dbo.CanEditUserRecord(" + _.UpdatedBy.Value.ToString() + ", " + objOldData.CreatedBy.Value.ToString() + ")", false, "", "");

					// A null table, no rows, or a first cell of "0" refuses the change. Any other
					// value allows it.
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
						throw new Exception("You are not allowed to change this record.");
				}
			}

			return objOldData;
		}

		public async static Task<int> Delete(BilledCustomerClass _)
		{
			// Validation runs before the row is reloaded, so an exception from it stops the delete
			// before any database read.
			await BusinessLogic.ValidateBeforePost(_, MyCode.Utils.CrudAction.Delete);

			string strParameters = "";
			string strKeyColumn = "";

			// The returned row is not used further. The call is made for its checks, which throw
			// on a missing, stale or forbidden record.
			BilledCustomerClass objOldData = await GetOldData(_);

			strKeyColumn = Convert.ToString(_.EntryID, System.Globalization.CultureInfo.InvariantCulture);

			if (string.IsNullOrEmpty(strKeyColumn)) strKeyColumn = "null";
			strParameters += ", EntryID = " + strKeyColumn;

			// Example: EntryID 42 gives ", EntryID = 42". Substring(2) drops the leading comma and
			// space, leaving "EntryID = 42". The Replace only matters when several pairs are
			// joined.
			return await M("BilledCustomerClass", strParameters.Substring(2).Replace(", ", ","));

			
		}

		public async static Task<List<BilledCustomerClass>> Create(BilledCustomerClass _)
		{
			await BusinessLogic.ValidateBeforePost(_, MyCode.Utils.CrudAction.Create);

						// Each column is added to parallel texts, each piece starting with ", ",
						// which Substring(2) removes at the end. The texts are the column names,
						// the values and the column = value pairs. Only the class name also goes
						// into strParameters.
						string strColumns = ""; string strParameters = "";
						string sValNull = "";  // Variable must be of string datatype
						string strValues = ""; string strColumnValuePair = "";

						sValNull = valNull(_.BilledCustomerClassName);
						strParameters = strParameters + ", BilledCustomerClassName = " + sValNull;
						strValues = strValues + ", " + sValNull;
						strColumns = strColumns + ", BilledCustomerClassName";
						strColumnValuePair = strColumnValuePair + ", BilledCustomerClassName = " + sValNull;

						// InvariantCulture keeps "." as the decimal separator, so a rate of 1.5
						// stays "1.5" on any server culture. A null rate becomes an empty string
						// before valNull.
						sValNull = valNull(_.CustomerClassRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
						strValues = strValues + ", " + sValNull;
						strColumns = strColumns + ", CustomerClassRate";
						strColumnValuePair = strColumnValuePair + ", CustomerClassRate = " + sValNull;

                        sValNull = valNull(_.CreatedBy.ToString(), true);
						strValues = strValues + ", " + sValNull;
						strColumns = strColumns + ", CreatedBy";
						strColumnValuePair = strColumnValuePair + ", CreatedBy = " + sValNull;

						sValNull = valNull(ToDateString(_.CreatedOn));
						// This is IF Date Data type
						strValues = strValues + ", " + sValNull;
						strColumns = strColumns + ", CreatedOn";
						strColumnValuePair = strColumnValuePair + ", CreatedOn = " + sValNull;

						// UpdatedBy and UpdatedOn are written as SQL null, and IsDeleted as 0, on
						// every insert, whatever the incoming object holds.
						sValNull = "null";
						strValues = strValues + ", " + sValNull;
						strColumns = strColumns + ", UpdatedBy";
						strColumnValuePair = strColumnValuePair + ", UpdatedBy = " + sValNull;

						sValNull = "null";
						strValues = strValues + ", " + sValNull;
						strColumns = strColumns + ", UpdatedOn";
						strColumnValuePair = strColumnValuePair + ", UpdatedOn = " + sValNull;

						sValNull = "0";
						strValues = strValues + ", " + sValNull;
						strColumns = strColumns + ", IsDeleted";
						strColumnValuePair = strColumnValuePair + ", IsDeleted = " + sValNull;

						// The arguments are the column list, the value list, the column = value
						// pairs, and then the name-only pairs with ", " squeezed to ",".
						SqlDataReader dr = await MyCode.Utils.I("BilledCustomerClass",
							strColumns.Substring(2),
							strValues.Substring(2),
							strColumnValuePair.Substring(2),
							strParameters.Substring(2).Replace(", ", ","));

						return DTO.BilledCustomerClass(dr);
	}

		public async static Task<List<BilledCustomerClass>> Edit(BilledCustomerClass _)
		{
			await BusinessLogic.ValidateBeforePost(_, MyCode.Utils.CrudAction.Edit);

			// BilledCustomerClass _ contains new data
			
			string strColumnValuePair = ""; string strParameters = "";
			// strFieldValue holds the incoming value and strFieldName the stored one. Both pass
			// through valNull, so they are compared as the same SQL text.
			string strFieldName = ""; string strFieldValue = "";

			// Fetch the old record used for manual change tracking
			BilledCustomerClass objOldData = await GetOldData(_);

			// Table Primary Key
			strFieldValue = valNull(_.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			// EntryID identifies the row to update. It goes into strParameters, never into the set
			// list.
			strParameters = strParameters + ", EntryID = " + strFieldValue;

							
				// A column enters the set list only when its rendered text differs from the stored
				// text. CreatedBy and CreatedOn are never compared, so Edit cannot change them.
				strFieldValue = valNull(_.BilledCustomerClassName);
				strFieldName = valNull(objOldData.BilledCustomerClassName);
					if(strFieldValue != strFieldName)
							strColumnValuePair = strColumnValuePair + ", BilledCustomerClassName = " + strFieldValue;
				strFieldValue = valNull(_.CustomerClassRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
				strFieldName = valNull(objOldData.CustomerClassRate?.ToString(CultureInfo.InvariantCulture) ?? "", true);
					if(strFieldValue != strFieldName)
							strColumnValuePair = strColumnValuePair + ", CustomerClassRate = " + strFieldValue;
				strFieldValue = valNull(_.UpdatedBy.ToString(), true);
				strFieldName = valNull(objOldData.UpdatedBy.ToString(), true);
					if(strFieldValue != strFieldName)
							strColumnValuePair = strColumnValuePair + ", UpdatedBy = " + strFieldValue;
				strFieldValue = valNull(ToDateString(_.UpdatedOn));
				strFieldName = valNull(ToDateString(objOldData.UpdatedOn));
					if(strFieldValue != strFieldName)
						// This is IF Date Data type
										strColumnValuePair = strColumnValuePair + ", UpdatedOn = " + strFieldValue;
				strFieldValue = valNull(_.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
				strFieldName = valNull(objOldData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
					if(strFieldValue != strFieldName)
							strColumnValuePair = strColumnValuePair + ", IsDeleted = " + strFieldValue;
						// No column differed from the stored row, so no update is sent and the
						// caller receives null instead of a list.
						if (strColumnValuePair == "")
						{
							return null;
						}

					// Example: if only CustomerClassRate changed, the set text after Substring(2)
					// starts with "CustomerClassRate = ". The key text is "EntryID = " plus the
					// rendered id.
					SqlDataReader dr = await MyCode.Utils.K("BilledCustomerClass",
						strColumnValuePair.Substring(2),
						strParameters.Substring(2).Replace(", ", ","));

					return DTO.BilledCustomerClass(dr);
		}

	}
}
