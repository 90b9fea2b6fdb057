/*
 * Edits, deletes and reads IppFundingAccount rows. Edit and delete are instance methods that await
 * BusinessLogic.ValidateBeforePost and then load the stored row through GetIppFundingAccount. That
 * method requires one matching row and an equal SysRowVersion, and checks permission when the row
 * belongs to another user. Edit then sends only changed columns to Utils.K. The static readers
 * fetch by key, the default page, a filtered page, or Id/Title pairs matching three foreign keys.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Transactions;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{
		public async Task<List<IppFundingAccount>> EditIppFundingAccount(IppFundingAccount form)
		{
			await BusinessLogic.ValidateBeforePost(form, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

			string updates = "";
			string strFilter = "";
			string strCurrentVal = "";
			string strOriginalVal = "";

			IppFundingAccount original = await GetIppFundingAccount(form);

			strCurrentVal = valNull(form.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			// strFilter starts with " and " (five characters), which Substring(5) removes. With a
			// key text of 12, " and EntryID =12" becomes "EntryID =12", and Replace then turns any
			// ", " into a space.
			strFilter =	" and EntryID =" + strCurrentVal;

			// Each column is added as ", Col =value" only when its valNull text differs from the
			// stored row. updates.Substring(2) removes the first leading ", ".
			strCurrentVal = valNull(form.CustomerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			strOriginalVal = valNull(original.CustomerFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (strCurrentVal != strOriginalVal)
			  updates += ", CustomerFK =" + strCurrentVal;

			strCurrentVal = valNull(form.BankFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			strOriginalVal = valNull(original.BankFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (strCurrentVal != strOriginalVal)
			  updates += ", BankFK =" + strCurrentVal;

			strCurrentVal = valNull(form.CustomerBankAccountFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			strOriginalVal = valNull(original.CustomerBankAccountFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (strCurrentVal != strOriginalVal)
			  updates += ", CustomerBankAccountFK =" + strCurrentVal;

			strCurrentVal = valNull(form.UpdatedBy.ToString(), true);
			strOriginalVal = valNull(original.UpdatedBy.ToString(), true);
			if (strCurrentVal != strOriginalVal)
			  updates += ", UpdatedBy =" + strCurrentVal;

			strCurrentVal = valNull(form.UpdatedOn.ToDateString());
			strOriginalVal = valNull(original.UpdatedOn.ToDateString());
			if (strCurrentVal != strOriginalVal)
			  updates += ", UpdatedOn =" + strCurrentVal;

			strCurrentVal = valNull(form.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			strOriginalVal = valNull(original.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
			if (strCurrentVal != strOriginalVal) updates += ", IsDeleted =" + strCurrentVal;

			strCurrentVal = valNull(form.Notes);
			strOriginalVal = valNull(original.Notes);
			if (strCurrentVal != strOriginalVal) updates += ", Notes =" + strCurrentVal;

			// An edit that changes nothing makes no call and returns null.
			if (updates == "") { return null; }

			SqlDataReader dr = await Utils.K("IppFundingAccount", updates.Substring(2), strFilter.Substring(5).Replace(", ", " "));
			return DTO.IppFundingAccount(dr);
		}

		/// <summary>
		/// Returns the count from Utils.M. The stored row is loaded only so GetIppFundingAccount
		/// can run its checks.
		/// </summary>
		public async Task<int> DeleteIppFundingAccount(IppFundingAccount form)
		{
			await BusinessLogic.ValidateBeforePost(form, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

			string strFilter = "";
			string strCurrentVal = "";  
			IppFundingAccount original = await GetIppFundingAccount(form);

			strCurrentVal = form.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(strCurrentVal)) strCurrentVal = "null";
			strFilter +=	" and EntryID =" + strCurrentVal;

			return await Utils.M("IppFundingAccount", strFilter.Substring(5).Replace(", ", " ")); 
		}

		/// <summary>
		/// Throws "db-error" unless exactly one row comes back, and "row-changed" when
		/// SysRowVersion differs. The user checks run only when UpdatedBy and the stored CreatedBy
		/// both have values and differ.
		/// </summary>
		private static async Task<IppFundingAccount> GetIppFundingAccount(IppFundingAccount form)
		{
			List<IppFundingAccount> result = await IppFundingAccount(form.EntryID);
			if (!(result != null && result.Count == 1)) throw new Exception("db-error");

			IppFundingAccount original = result[0]; 
			if (original.SysRowVersion != form.SysRowVersion) throw new Exception("row-changed");

			if (form.UpdatedBy.HasValue && original.CreatedBy.HasValue && original.CreatedBy.Value != form.UpdatedBy.Value)
			{
				List<Config> configUser = await DTO.Config("select SecurityLevel from zUserConfiguration where UserFK=" + form.UpdatedBy.Value + "");
				// A non-empty zUserConfiguration result for the editor skips the remaining checks.
				// The creator is looked up only when none is found.
				if(configUser == null || configUser.Count == 0)
				{
					List<UserData> users = await DTO.UserData("select SecurityLevel=zc.SecurityLevel,IsAccountManager,zu.EntryID" 
						+ " from zUser zu left outer join zUserConfiguration zc on zu.EntryID=zc.UserFK" 
						+ " where zu.UniqueID='" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "'"
						+ " and zu.SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "'"
						+ " and zu.EntryID=" + original.CreatedBy.Value +" and zu.IsActive=" + 1 + " and zu.IsDeleted=" + 0);
					// The query already filters on IsActive=1 and IsDeleted=0, and the result is
					// checked again here. If no such creator comes back, the change is allowed.
					if(users != null && users.Count > 0 && users[0].IsActive && users[0].IsDeleted == false)
					{
						System.Data.DataTable dt = await Utils.GetDTAsync("select dbo.fCheckDatamanCanModifyOthers(" + form.UpdatedBy.Value + "," + original.CreatedBy.Value 
							+ ")", false, "", "");
						// A null table, no rows, or a first cell of "0" from
						// dbo.fCheckDatamanCanModifyOthers refuses the change with the message
						// below.
						if (!(dt != null && dt.Rows.Count != 0) || dt.Rows[0][0].ToString() == "0")
						{
							throw new Exception("داده های تعریف شده در واحدهای دیگر قابل تغییر نمی باشند");
						}
					}
				}

			}

			return original;
		}

		public static async Task<List<IppFundingAccount>> IppFundingAccount(int EntryID)
		{
			// Returns every column of rows with this EntryID. GetIppFundingAccount treats anything
			// but exactly one row as an error.
			SqlDataReader dr = await Utils.V("Select * from IppFundingAccount x where EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return DTO.IppFundingAccount(dr);
		}

		public static async Task<List<IppFundingAccount>> AllIppFundingAccount()
		{
			// Reads only the default page with no filter.
			SqlDataReader dr = await Utils.V(Models.IppFundingAccount.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.IppFundingAccount(dr);
		}

		/// <summary>
		/// Each key is either the text "null" in any letter case, which becomes IS NULL, or must
		/// parse as an int, which becomes =value. Anything else throws before the query, and a null
		/// argument fails on ToLower. For example, ("5", "NULL", "7") gives CustomerFK=5, BankFK IS
		/// NULL and CustomerBankAccountFK=7.
		/// </summary>
		public static async Task<List<IppFundingAccount>> FilteredIppFundingAccount(string customerFK, string bankFK, string customerBankAccountFK)
		{
			if(customerFK.ToLower() != "null" && !int.TryParse(customerFK, out int primaryKeyValidationOut))
			{
				throw new Exception("CustomerFK is not a valid integer");
			}
			if(bankFK.ToLower() != "null" && !int.TryParse(bankFK, out primaryKeyValidationOut))
			{
				throw new Exception("BankFK is not a valid integer");
			}
			if(customerBankAccountFK.ToLower() != "null" && !int.TryParse(customerBankAccountFK, out primaryKeyValidationOut))
			{
				throw new Exception("CustomerBankAccountFK is not a valid integer");
			}

			// Only rows whose IsDeleted is null or 0 are returned, as Id/Title pairs that both
			// carry EntryID.
			SqlDataReader dr = await Utils.V("Select Id=EntryID,Title=EntryID from IppFundingAccount where isnull(IsDeleted,0)=0 and CustomerFK" + (customerFK.ToLower() == "null" ? " IS NULL" : "=" + customerFK) + " and BankFK" + (bankFK.ToLower() == "null" ? " IS NULL" : "=" + bankFK) + " and CustomerBankAccountFK" + (customerBankAccountFK.ToLower() == "null" ? " IS NULL" : "=" + customerBankAccountFK));
			return DTO.IppFundingAccount(dr);
		}

		public static async Task<List<IppFundingAccount>> PagedIppFundingAccount(string filters, int pageNumber, int pageSize)
		{
			SqlDataReader dr = await Utils.V(Models.IppFundingAccount.ALL(filters, pageNumber, pageSize));
			return DTO.IppFundingAccount(dr);
		}

		public static async Task<List<IppFundingAccount>> IppFundingAccountByField(string filters, string fieldName, int fieldValue, int pageNumber, int pageSize)
		{
			// fieldName and fieldValue are joined as " name =value" after the paged query, with
			// the int in invariant form.
			SqlDataReader dr = await Utils.V(Models.IppFundingAccount.ALL(filters, pageNumber, pageSize) + " " + fieldName + " =" + fieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
			return DTO.IppFundingAccount(dr);
		}

		public static async Task<List<IppFundingAccount>> PagedIppFundingAccount(string filters, int pageNumber, int pageSize, string appendSql)
		{
			// appendSql is appended raw after the paged query, so IsFilterCondition must accept it
			// first.
			if (!IsFilterCondition(appendSql)) throw new Exception("Invalid filter");
			SqlDataReader dr = await Utils.V(Models.IppFundingAccount.ALL(filters, pageNumber, pageSize) + appendSql);
			return DTO.IppFundingAccount(dr);
		}

	}



}
