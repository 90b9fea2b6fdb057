/*
 * Provides CsvBankTrans paged reads and create, edit, delete and read routines for TaxCodePayee.
 * Edit and Delete first call RetriveOldObject, which re-reads the row by EntryID with a
 * parameterized query and enforces SysRowVersion and a line-manager approval rule. Create builds
 * column, value, SET and match fragments in step and hands them to Utils.I with
 * "[HR].[TaxCodePayee]". Edit compares each new formatted value with the stored one and sends only
 * the differences to Utils.K.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public static async Task<List<CsvBankTrans>> RetrieveCsvBankTrans(string criteria, int pageNo, int pageSize)
		{
			SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.CsvBankTrans.ALL(criteria, pageNo, pageSize));
			return DTO.CsvBankTrans(reader);
		}

		/// <summary>
		/// filter and filterValue are joined with no spacing, so filter must carry its own operator
		/// and spaces. For example, " WHERE [X] = " with 3 gives "... WHERE [X] = 3".
		/// </summary>
		public static async Task<List<CsvBankTrans>> RetrieveCsvBankTrans(string criteria, string filter, int filterValue, int pageNo, int pageSize)
		{
			SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.CsvBankTrans.ALL(criteria, pageNo, pageSize) + "" + filter + "" + filterValue.ToString(CultureInfo.InvariantCulture));
			return DTO.CsvBankTrans(reader);
		}

		public static async Task<List<CsvBankTrans>> RetrieveCsvBankTrans(string criteria, int pageNo, int pageSize, string suffix)
		{
			// Suffixes that fail IsFilterCondition throw before any query is sent.
			if (!IsFilterCondition(suffix)) throw new Exception("Invalid filter");
			SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.CsvBankTrans.ALL(criteria, pageNo, pageSize) + suffix);
			return DTO.CsvBankTrans(reader);
		}
	
 /// <summary>
 /// Only TaxCodePayerFK and PayeeFK make up the match criteria. CreatedBy and CreatedOn come from
 /// the object, while UpdatedBy, UpdatedOn and IsDeleted are always written as '0', whatever the
 /// caller set.
 /// </summary>
 public static async Task<List<TaxCodePayee>> Create(TaxCodePayee objTaxCodePayee)
		{
			await BusinessLogic.ValidateBeforePost(objTaxCodePayee, MyCode.Utils.CrudAction.Create);
			string Columns;
			string WhereColumnValue;
			string parames;
			string values;
			Columns = "";
			WhereColumnValue = "";
			parames = "";
			values = "";
			string columnValue;
			// Each FK is converted to int and formatted with the invariant culture before valNull,
			// so the literal is plain digits.
			columnValue = Utils.valNull(Convert.ToInt32(objTaxCodePayee.TaxCodePayerFK).ToString(CultureInfo.InvariantCulture), true);
			WhereColumnValue += " AND [TaxCodePayerFK]=" + columnValue;
			parames += ", " + columnValue;
			values += ", [TaxCodePayerFK]=" + columnValue;
			Columns += ", [TaxCodePayerFK]";
			columnValue = Utils.valNull(Convert.ToInt32(objTaxCodePayee.PayeeFK).ToString(CultureInfo.InvariantCulture), true);
			WhereColumnValue += " AND [PayeeFK]=" + columnValue;
			parames += ", " + columnValue;
			values += ", [PayeeFK]=" + columnValue;
			Columns += ", [PayeeFK]";
			columnValue = Utils.valNull(objTaxCodePayee.CreatedBy.ToString(), true);
			parames += ", " + columnValue;
			Columns += ", [CreatedBy]";
			values += ", [CreatedBy]=" + columnValue;
			columnValue = Utils.valNull(Utils.ToDateString(objTaxCodePayee.CreatedOn));
			parames += ", " + columnValue;
			Columns += ", [CreatedOn]";
			values += ", [CreatedOn]=" + columnValue;
			columnValue = "'0'";
			parames += ", " + columnValue;
			Columns += ", [UpdatedBy]";
			values += ", [UpdatedBy]=" + columnValue;
			columnValue = "'0'";
			parames += ", " + columnValue;
			Columns += ", [UpdatedOn]";
			values += ", [UpdatedOn]=" + columnValue;
			columnValue = "'0'";
			parames += ", " + columnValue;
			Columns += ", [IsDeleted]";
			values += ", [IsDeleted]=" + columnValue;
			// Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
			// example, " AND [TaxCodePayerFK]=4 AND [PayeeFK]=9" becomes "[TaxCodePayerFK]=4 AND
			// [PayeeFK]=9".
			SqlDataReader reader = await Utils.I("[HR].[TaxCodePayee]", Columns.Substring(2), parames.Substring(2), values.Substring(2), WhereColumnValue.Substring(5).Replace("@", "@"));
			return DTO.TaxCodePayee(reader);
		}


		public static async Task<List<TaxCodePayee>> Edit(TaxCodePayee objTaxCodePayee)
		{
			// Validation runs before the stored-row check, so a rejected object never triggers the
			// re-read.
			await BusinessLogic.ValidateBeforePost(objTaxCodePayee, MyCode.Utils.CrudAction.Edit);
			string updatecolumns;
			string WhereColumnValue;
			string NewColumnValue;
			string OldColumnValue;
			updatecolumns = "";
			WhereColumnValue = "";
			NewColumnValue = "";
			OldColumnValue = "";
			TaxCodePayee currValue;
			TaxCodePayee oldValue;
			// currValue ends up holding the stored row returned by the check, and it is the
			// baseline for every comparison below.
			oldValue = await RetriveOldObject(objTaxCodePayee);
			currValue = oldValue;
			oldValue = null;
			// EntryID is used only to build the WHERE clause and is never written.
			NewColumnValue = Utils.valNull(Convert.ToInt32(objTaxCodePayee.EntryID).ToString(CultureInfo.InvariantCulture), true);
			WhereColumnValue += " AND [EntryID]=" + NewColumnValue;
			NewColumnValue = Utils.valNull(Convert.ToInt32(objTaxCodePayee.TaxCodePayerFK).ToString(CultureInfo.InvariantCulture), true);
			OldColumnValue = Utils.valNull(Convert.ToInt32(currValue.TaxCodePayerFK).ToString(CultureInfo.InvariantCulture), true);
			// Comparison is on the formatted SQL literals, so a column is written only when its
			// literal text changes.
			if (NewColumnValue != OldColumnValue) updatecolumns += ", [TaxCodePayerFK]=" + NewColumnValue;
			NewColumnValue = Utils.valNull(Convert.ToInt32(objTaxCodePayee.PayeeFK).ToString(CultureInfo.InvariantCulture), true);
			OldColumnValue = Utils.valNull(Convert.ToInt32(currValue.PayeeFK).ToString(CultureInfo.InvariantCulture), true);
			if (NewColumnValue != OldColumnValue) updatecolumns += ", [PayeeFK]=" + NewColumnValue;
			// CreatedBy and CreatedOn are not compared here, so Edit never changes them.
			NewColumnValue = Utils.valNull(objTaxCodePayee.UpdatedBy.ToString(), true);
			OldColumnValue = Utils.valNull(currValue.UpdatedBy.ToString(), true);
			if (NewColumnValue != OldColumnValue) updatecolumns += ", [UpdatedBy]=" + NewColumnValue;
			NewColumnValue = Utils.valNull(Utils.ToDateString(objTaxCodePayee.UpdatedOn));
			OldColumnValue = Utils.valNull(Utils.ToDateString(currValue.UpdatedOn));
			if (NewColumnValue != OldColumnValue) updatecolumns += ", [UpdatedOn]=" + NewColumnValue;
			// IsDeleted is turned into "True" or "False" text before valNull, on both sides of the
			// comparison.
			NewColumnValue = Utils.valNull(Convert.ToBoolean(objTaxCodePayee.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
			OldColumnValue = Utils.valNull(Convert.ToBoolean(currValue.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
			if (NewColumnValue != OldColumnValue) updatecolumns += ", [IsDeleted]=" + NewColumnValue;
			// When nothing changed, the method returns null rather than an empty list, and no
			// update is sent.
			if (updatecolumns == "") return null;
			// Utils.K receives the table name, the SET list without its leading ", ", and the
			// "[EntryID]=n" condition.
			SqlDataReader reader = await Utils.K("[HR].[TaxCodePayee]", updatecolumns.Substring(2), WhereColumnValue.Substring(5).Replace("@", "@"));
			return DTO.TaxCodePayee(reader);
		}


		public static async Task<int> Delete(TaxCodePayee objTaxCodePayee)
		{
			await BusinessLogic.ValidateBeforePost(objTaxCodePayee, MyCode.Utils.CrudAction.Delete);
			string criteria;
			string EntryID;
			TaxCodePayee oldValue;
			TaxCodePayee currValue;
			// The row check throws on a missing row, a version mismatch or a failed approval, and
			// that happens before the criteria is built.
			oldValue = await RetriveOldObject(objTaxCodePayee);
			currValue = oldValue;
			oldValue = null;
			criteria = "";
			EntryID = objTaxCodePayee.EntryID.ToString(CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(EntryID))
			{
				EntryID = "0";
			}
			criteria = criteria + " AND [EntryID]=" + EntryID;
			// After Substring(5) the condition reads "[EntryID]=n"; the count from Utils.M is
			// returned as is.
			return await Utils.M("[HR].[TaxCodePayee]", criteria.Substring(5).Replace("@", "@"));
		}
		public static async Task<List<TaxCodePayee>> retrieve()
		{
			// Unfiltered read limited to the default page number and size.
			SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.TaxCodePayee.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.TaxCodePayee(reader);
		}
		
 /// <summary>
 /// Re-reads the row, requires exactly one match and an equal SysRowVersion, then applies the
 /// approval rule when the updater differs from the creator. The approval function runs only when
 /// no config row exists and the creator's session user record is found active and not deleted. For
 /// example, with updater 7 and creator 5, no config row and an active user, a result of "False"
 /// throws; a config row skips every later check.
 /// </summary>
 private static async Task<TaxCodePayee> RetriveOldObject(TaxCodePayee objTaxCodePayee)
		{
			var Data = await TaxCodePayee(objTaxCodePayee.EntryID);
			if ( Data==null || Data.Count != 1)
			{
				throw new Exception("There is no data found with provided condition !");
			}

			var currentObject = Data[0];

			if (currentObject.SysRowVersion != objTaxCodePayee.SysRowVersion)
				throw new Exception("There is a newer version of this Object. Please refresh data first !");
		   
		 //  check with approved data 
			if (objTaxCodePayee.UpdatedBy != null && currentObject.CreatedBy != null && currentObject.CreatedBy != objTaxCodePayee.UpdatedBy) 
			{
				var Config = await DTO.Config("AND ModuleName='HR_TaxCodePayee' and  EntryId="+ objTaxCodePayee.UpdatedBy.Value +" AND ActionType=1 and StatusMasterFK=16");
				if (Config==null || Config.Count == 0)
				{
					// Both session values default to "" when absent, which leaves the id
					// comparison with no value after the equals sign.
					var currUser = await DTO.UserData($"select * from view_UserData where EntryId={Utils.GetSessionValue(Sessions.UserEntryID,"")} and SessionKeyCol='{Utils.GetSessionValue(Sessions.SessionID,"")}' and UserEntryId ={currentObject.CreatedBy.Value}  and IsActive=1 and isLoginActive=1");
					if (currUser != null && currUser.Count>0 && currUser[0].IsActive && !currUser[0].IsDeleted)
					{
						var tb = await Utils.GetDTAsync("SELECT dbo.FnCheckUserLineManagerApproval("+objTaxCodePayee.UpdatedBy.Value+",'"+currentObject.CreatedBy.Value+"',default);", false, "", "");
						// The first cell must read exactly "True". An empty table, no rows or any
						// other value throws.
						if (tb == null || tb.Rows.Count == 0 || tb.Rows[0][0].ToString() != "True")
						{
							throw new Exception("This record has been updated by another user and is waiting for approval");
						}
					}
				}
				
			}
			return currentObject;
		}

		public static async Task<List<TaxCodePayee>> TaxCodePayee(int EntryID)
		{
			// The EntryID is sent as the @EntryID parameter, not spliced into the query text.
			return DTO.TaxCodePayee(await Utils.V("SELECT * FROM [dbo].[tbTaxCodePayee] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
		}
	}
}
