/*
 * Handles editing, deleting and reading FuelVoucherPrepayment rows on the CRUD partial class. Edit
 * and delete run BusinessLogic.ValidateBeforePost and then CheckFuelVoucherPrepayment. That method
 * reloads the row through the private FuelVoucherPrepayment(int), enforces SysRowVersion, and
 * applies the cross-user permission chain. Edit sends only columns whose formatted value differs
 * from the stored one. The read methods compose SQL from FuelVoucherPrepayment.ALL, a table-valued
 * function or a validated field name, pass it to Utils.V and map the result with
 * DTO.FuelVoucherPrepayment.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Data;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {	
		/// <summary>
		/// Returns null when nothing changed; otherwise returns the rows mapped from K's reader.
		/// </summary>
		public static async Task<List<FuelVoucherPrepayment>> EditFuelVoucherPrepayment(FuelVoucherPrepayment data)
		{
			await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Edit);
			
			string sFields = "", sWhere = "";
			string colVal = "", dbVal = "";
			
			//take the current object
			FuelVoucherPrepayment obj = await CRUD.CheckFuelVoucherPrepayment(data);
						
			//compare any changes then append to the sql
			colVal = Utils.valNull(data.EntryID.ToString(CultureInfo.InvariantCulture), true);
			// EntryID only forms the key; it is never compared or updated.
			sWhere += " AND EntryID=" + colVal;
												
			// Each column is compared on valNull's formatted string, and a changed column adds ",
			// Column=value" to sFields.
			colVal = Utils.valNull(data.FuelSupplierFK.ToString(CultureInfo.InvariantCulture), true);
			dbVal = Utils.valNull(obj.FuelSupplierFK.ToString(CultureInfo.InvariantCulture), true);
			if (colVal != dbVal)
				sFields+= ", FuelSupplierFK=" + colVal;
			
			colVal = Utils.valNull(data.FuelTypeFK.ToString(), true);
			dbVal = Utils.valNull(obj.FuelTypeFK.ToString(), true);
			if (colVal != dbVal)
				sFields+= ", FuelTypeFK=" + colVal;
				
			colVal = Utils.valNull(data.Notes);
			dbVal = Utils.valNull(obj.Notes);
			if (colVal != dbVal)
				sFields+= ", Notes=" + colVal;
				
			colVal = Utils.valNull(data.UpdatedBy.ToString(), true);
			dbVal = Utils.valNull(obj.UpdatedBy.ToString(), true);
			if (colVal != dbVal)
				sFields+= ", UpdatedBy=" + colVal;
				
			colVal = Utils.valNull(Utils.ToDateString(data.UpdatedOn));
			dbVal = Utils.valNull(Utils.ToDateString(obj.UpdatedOn));
			if (colVal != dbVal)
				sFields+= ", UpdatedOn=" + colVal;
				
			colVal = Utils.valNull(data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			dbVal = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if (colVal != dbVal)
				sFields+= ", IsDeleted=" + colVal;
				
			colVal = Utils.valNull(data.BankTransactionFK.ToString(), true);
			dbVal = Utils.valNull(obj.BankTransactionFK.ToString(), true);
			if (colVal != dbVal)
				sFields+= ", BankTransactionFK=" + colVal;
				
			colVal = Utils.valNull(data.BankTransactionObjectFK.ToString(), true);
			dbVal = Utils.valNull(obj.BankTransactionObjectFK.ToString(), true);
			if (colVal != dbVal)
				sFields+= ", BankTransactionObjectFK=" + colVal;
						
			// No differing column means no write.
			if (sFields == "")
				return null;

			// Substring(2) drops the leading ", " and Substring(5) the leading " AND ". The
			// Replace turns any lowercase "null" in the key text, for example "EntryID=null", into
			// "EntryID=NULL".
			SqlDataReader rs = await Utils.K("FuelVoucherPrepayment", sFields.Substring(2), sWhere.Substring(5).Replace("null", "NULL"));
			return DTO.FuelVoucherPrepayment(rs);
		}

		/// <summary>
		/// Returns M's integer result after the same validation and stored-record checks that edit
		/// uses.
		/// </summary>
		public static async Task<int> DeleteFuelVoucherPrepayment(FuelVoucherPrepayment data)
		{
			await BusinessLogic.ValidateBeforePost(data, Utils.CrudAction.Delete);
			string sWhere = "", keyColVal = "";
									
			//to be used for aud
			FuelVoucherPrepayment obj = await CRUD.CheckFuelVoucherPrepayment(data);
					
			//prepare the where
			keyColVal = data.EntryID.ToString(CultureInfo.InvariantCulture);
			if (String.IsNullOrEmpty(keyColVal)) keyColVal = "null";
			sWhere += " AND EntryID=" + keyColVal;
								
			// For EntryID 7 the key text becomes "EntryID=7".
			int rc = await Utils.M("FuelVoucherPrepayment", sWhere.Substring(5).Replace("null", "NULL"));
			return rc;
		}

		/// <summary>
		/// The check order is existence, then row version, then cross-user permission, so a stale
		/// copy is refused even for a permitted user.
		/// </summary>
		private static async Task<FuelVoucherPrepayment> CheckFuelVoucherPrepayment(FuelVoucherPrepayment data)
		{
			List<FuelVoucherPrepayment> list = await CRUD.FuelVoucherPrepayment(data.EntryID);
			if (list == null || list.Count != 1)
				throw new System.Exception("Record not found");

			FuelVoucherPrepayment obj = list[0];
			if (obj.SysRowVersion != data.SysRowVersion)
				throw new System.Exception("The record was changed by another user");

			if (data.UpdatedBy.HasValue && obj.CreatedBy.HasValue && obj.CreatedBy.Value != data.UpdatedBy.Value)
			{
				// A config row with key 'EditOthersRecords' for the updating user grants the
				// change immediately.
				List<Config> config = await DTO.Config("SELECT * FROM Config WHERE UserFK=" + data.UpdatedBy.Value.ToString() + " AND ConfigKey='EditOthersRecords'");
				if (config != null && config.Count > 0)
					return obj;

				// When this lookup finds no active, non-deleted creator row, the supervisor check
				// is skipped and the change is allowed.
				List<UserData> users = await DTO.UserData("EXEC dbo.UserData @CurrentUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "', @EntryID=" + obj.CreatedBy.Value.ToString() + ", @Skip=" + 1.ToString() + ", @Take=" + 1.ToString());
				if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
				{
					DataTable dt = await Utils.GetDTAsync("SELECT dbo.IsSupervisorOf(" + data.UpdatedBy.Value.ToString() + "," + obj.CreatedBy.Value.ToString() + ")", false, "", "");
					// dbo.IsSupervisorOf must return something other than "0" in its first cell;
					// no row also denies.
					if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
						throw new System.Exception("You are not allowed to change a record created by another user");
				}
			}

			return obj;
		}
		
		/// <summary>
		/// Private, and selected over the public string-based overload whenever an int is passed.
		/// It reads the table directly rather than through ALL.
		/// </summary>
		private static async Task<List<FuelVoucherPrepayment>> FuelVoucherPrepayment(int EntryID)
		{
			SqlDataReader rs = await Utils.V("SELECT * FROM FuelVoucherPrepayment WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.FuelVoucherPrepayment(rs);
		}
		
		public static async Task<List<FuelVoucherPrepayment>> ListFuelVoucherPrepayment()
		{
			SqlDataReader rs = await Utils.V(Models.FuelVoucherPrepayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.FuelVoucherPrepayment(rs);
		}
		
		/// <summary>
		/// Each argument must be the case-insensitive word null or a parsable integer. For example
		/// ("5", "null", "12") produces "SELECT * FROM dbo.FuelVoucherPrepayment(5,null,12)".
		/// </summary>
		public static async Task<List<FuelVoucherPrepayment>> LookupFuelVoucherPrepayment(string FuelSupplierFK, string FuelTypeFK, string BankTransactionObjectFK)
		{
			if (FuelSupplierFK.ToLower() != "null" && !int.TryParse(FuelSupplierFK, out _))
			{
				throw new System.Exception("Invalid parameter FuelSupplierFK");
			}
			if (FuelTypeFK.ToLower() != "null" && !int.TryParse(FuelTypeFK, out _))
			{
				throw new System.Exception("Invalid parameter FuelTypeFK");
			}
			if (BankTransactionObjectFK.ToLower() != "null" && !int.TryParse(BankTransactionObjectFK, out _))
			{
				throw new System.Exception("Invalid parameter BankTransactionObjectFK");
			}
			SqlDataReader rs = await Utils.V("SELECT * FROM dbo.FuelVoucherPrepayment(" + FuelSupplierFK + "," + FuelTypeFK + "," + BankTransactionObjectFK + ")");
			return DTO.FuelVoucherPrepayment(rs);
		}

		/// <summary>
		/// All parameters are optional, so calling with no arguments passes "", 0 and 0 to ALL.
		/// </summary>
		public static async Task<List<FuelVoucherPrepayment>> FuelVoucherPrepayment(string SortExpression = "", int Skip = 0, int Take = 0)
		{
			var sql = Models.FuelVoucherPrepayment.ALL(SortExpression, Skip, Take);
			
			SqlDataReader rs = await Utils.V(sql);
			return DTO.FuelVoucherPrepayment(rs);
		}

		public static async Task<List<FuelVoucherPrepayment>> FuelVoucherPrepaymentByField(string SortExpression, string FieldName, int FieldValue, int Skip, int Take)
		{
			// A non-empty FieldName must be a plain identifier: a letter or underscore followed by
			// letters, digits or underscores.
			if (!String.IsNullOrEmpty(FieldName) && !Regex.IsMatch(FieldName, @"^[A-Za-z_][A-Za-z0-9_]*$"))
			{
				throw new System.Exception("Invalid parameter FieldName");
			}
			// FieldValue is an int rendered with the invariant culture, so only the column name
			// needs the check above.
			SqlDataReader rs = await Utils.V(Models.FuelVoucherPrepayment.ALL(SortExpression, Skip, Take) + " AND " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));
			return DTO.FuelVoucherPrepayment(rs);
		}

		public static async Task<List<FuelVoucherPrepayment>> FuelVoucherPrepaymentFiltered(string SortExpression, int Skip, int Take, string Filter)
		{
			// The filter is appended after ALL's output only once IsFilterCondition accepts it.
			if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
			SqlDataReader rs = await Utils.V(Models.FuelVoucherPrepayment.ALL(SortExpression, Skip, Take) + Filter);
			return DTO.FuelVoucherPrepayment(rs);
		}
    }
}
