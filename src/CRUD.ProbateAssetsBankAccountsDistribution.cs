using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
		#region â–ˆâ–ˆ PROBATE ASSETS BANK ACCOUNTS DISTRIBUTION â–ˆâ–ˆ

		/// <summary>
		/// This method will return the first page of ProbateAssetsBankAccountsDistribution records as list.
		/// </summary>
		/// <returns></returns>
		public static async Task<List<ProbateAssetsBankAccountsDistribution>> ProbateAssetsBankAccountsDistribution()
		{
			SqlDataReader DT = await Utils.V(ErpWeb.Services.Models.ProbateAssetsBankAccountsDistribution.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
			return DTO.ProbateAssetsBankAccountsDistribution(DT);
		}

		/// <summary>
		/// This method will return ProbateAssetsBankAccountsDistribution records as list.
		/// </summary>
		/// <returns></returns>
		public static async Task<List<ProbateAssetsBankAccountsDistribution>> ProbateAssetsBankAccountsDistribution(int entryID)
		{
			SqlDataReader DT = await Utils.V("SELECT * FROM probateassetsbankaccountsdistribution WHERE EntryID = " + entryID.ToString(CultureInfo.InvariantCulture));
			return DTO.ProbateAssetsBankAccountsDistribution(DT);
		}

		/// <summary>
		/// This method will return ProbateAssetsBankAccountsDistribution records as list for the given bank account and relative.
		/// </summary>
		/// <returns></returns>
		public static async Task<List<ProbateAssetsBankAccountsDistribution>> ProbateAssetsBankAccountsDistribution(string probateAssetsBankAccountsFK, string probateRelativesFK)
		{
			int Number;
			if (probateAssetsBankAccountsFK.ToLower() != "" && !int.TryParse(probateAssetsBankAccountsFK, out Number))
				throw new Exception("ProbateAssetsBankAccountsFK must be a number.");
			if (probateRelativesFK.ToLower() != "" && !int.TryParse(probateRelativesFK, out Number))
				throw new Exception("ProbateRelativesFK must be a number.");
			SqlDataReader DT = await Utils.V("SELECT * FROM probateassetsbankaccountsdistribution WHERE ProbateAssetsBankAccountsFK = " + probateAssetsBankAccountsFK + " AND ProbateRelativesFK = " + probateRelativesFK);
			return DTO.ProbateAssetsBankAccountsDistribution(DT);
		}

		/// <summary>
		/// This method will return ProbateAssetsBankAccountsDistribution records as list for the given page number and page size.
		/// </summary>
		/// <returns></returns>
		public static async Task<List<ProbateAssetsBankAccountsDistribution>> ProbateAssetsBankAccountsDistribution(string keywords, int pageNumber = 1, int pageSize = -1)
		{
			SqlDataReader DT = await Utils.V(ErpWeb.Services.Models.ProbateAssetsBankAccountsDistribution.ALL(keywords, pageNumber, pageSize));
			return DTO.ProbateAssetsBankAccountsDistribution(DT);
		}

		/// <summary>
		/// This method will return ProbateAssetsBankAccountsDistribution records as list for the given field value, page number and page size.
		/// </summary>
		/// <returns></returns>
		public static async Task<List<ProbateAssetsBankAccountsDistribution>> ProbateAssetsBankAccountsDistribution(string keywords, string fieldName, int fieldValue, int pageNumber, int pageSize)
		{
			if (!string.IsNullOrEmpty(fieldName) && !Regex.IsMatch(fieldName, "^[A-Za-z_][A-Za-z0-9_]*$"))
				throw new Exception("Invalid field name.");
			SqlDataReader DT = await Utils.V(ErpWeb.Services.Models.ProbateAssetsBankAccountsDistribution.ALL(keywords, pageNumber, pageSize) + " WHERE " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
			return DTO.ProbateAssetsBankAccountsDistribution(DT);
		}

		/// <summary>
		/// This method will return ProbateAssetsBankAccountsDistribution records as list for the given page number and page size with the given condition appended.
		/// </summary>
		/// <returns></returns>
		public static async Task<List<ProbateAssetsBankAccountsDistribution>> ProbateAssetsBankAccountsDistribution(string keywords, int pageNumber, int pageSize, string condition)
		{
			if (!IsFilterCondition(condition)) throw new Exception("Invalid filter");
			SqlDataReader DT = await Utils.V(ErpWeb.Services.Models.ProbateAssetsBankAccountsDistribution.ALL(keywords, pageNumber, pageSize) + condition);
			return DTO.ProbateAssetsBankAccountsDistribution(DT);
		}

		/// <summary>
		/// This method will return the stored record after checking concurrency and the right to change it.
		/// </summary>
		/// <param name="record">Pass ProbateAssetsBankAccountsDistribution object to check.</param>
		/// <returns>Will return the stored record.</returns>
		private static async Task<ProbateAssetsBankAccountsDistribution> GetProbateAssetsBankAccountsDistributionForEdit(ProbateAssetsBankAccountsDistribution record)
		{
			List<ProbateAssetsBankAccountsDistribution> OldRecord = await ErpWeb.Services.Models.CRUD.ProbateAssetsBankAccountsDistribution(record.EntryID);
			if (OldRecord == null || OldRecord.Count != 1)
				throw new Exception("No such record exist for the given EntryID.");
			ProbateAssetsBankAccountsDistribution OldData = OldRecord[0];
			if (OldData.SysRowVersion != record.SysRowVersion) throw new Exception("The record was changed by another user.");
			if (record.UpdatedBy.HasValue && OldData.CreatedBy != null && OldData.CreatedBy.Value != record.UpdatedBy.Value)
			{
				List<Config> AllowAdmin = await DTO.Config("select top 1 * from config where key1 = '" + record.UpdatedBy.Value.ToString() + "' and group1 = 'adminsysid' and value1 = '1'");
				if (AllowAdmin != null && AllowAdmin.Count > 0)
					return OldData;
				List<UserData> IsAdmin = await DTO.UserData("select isdeleted, isactive from userdata where isdeleted = 0 and isactive = 1 and entryid = " + Utils.GetSessionValue(Sessions.UserEntryID,"") + " and sessionid = '" + Utils.GetSessionValue(Sessions.SessionID,"") + "' and userid != " + OldData.CreatedBy.Value.ToString() + " and hasadminlevel = " + 1.ToString() + " and hassupervisorlevel = " + 1.ToString());
				if (IsAdmin != null && IsAdmin.Count > 0 && IsAdmin[0].IsActive && !IsAdmin[0].IsDeleted)
				{
					DataTable DT = await Utils.GetDTAsync("select top 1 inherit1 from config where key1 = '" + record.UpdatedBy.Value.ToString() + "' and key2 = '" + OldData.CreatedBy.Value.ToString() + "' and group1 = 'session'");
					if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "1")
						throw new Exception("The record is locked for saving.");
					else
						DT = null;
				}
				AllowAdmin = null;
				IsAdmin = null;
			}
			return OldData;
		}
		
		/// <summary>
		/// This method will update a record in the database.
		/// </summary>
		/// <param name="record">Pass ProbateAssetsBankAccountsDistribution object for update.</param>
		/// <returns>Will return the updated records, or null when nothing has changed.</returns>
		public static async Task<List<ProbateAssetsBankAccountsDistribution>> UpdateProbateAssetsBankAccountsDistribution(ProbateAssetsBankAccountsDistribution record)
		{
			await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Edit); //throw exception.
			StringBuilder SQL=new StringBuilder();
			StringBuilder TL=new StringBuilder();	
			String ValueB ="";
			String ValueC ="";
			ProbateAssetsBankAccountsDistribution OldRecord = await GetProbateAssetsBankAccountsDistributionForEdit(record);
			
			ValueB = Utils.valNull(record.EntryID.ToString(CultureInfo.InvariantCulture), true);
			TL.Append(" AND EntryID = " + ValueB);
			ValueB = Utils.valNull(record.ProbateAssetsBankAccountsFK.ToString(CultureInfo.InvariantCulture), true);
			ValueC = Utils.valNull(OldRecord.ProbateAssetsBankAccountsFK.ToString(CultureInfo.InvariantCulture), true);
			if(ValueB != ValueC)
			SQL.Append(" , ProbateAssetsBankAccountsFK = " + ValueB);
			ValueB = Utils.valNull(record.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);
			ValueC = Utils.valNull(OldRecord.ProbateRelativesFK.ToString(CultureInfo.InvariantCulture), true);
			if(ValueB != ValueC)
			SQL.Append(" , ProbateRelativesFK = " + ValueB);
			ValueB = Utils.valNull(record.AmountDue.ToString(CultureInfo.InvariantCulture), true);
			ValueC = Utils.valNull(OldRecord.AmountDue.ToString(CultureInfo.InvariantCulture), true);
			if(ValueB != ValueC)
			SQL.Append(" , AmountDue = " + ValueB);
			ValueB = Utils.valNull(record.UpdatedBy.ToString(), true);
			ValueC = Utils.valNull(OldRecord.UpdatedBy.ToString(), true);
			if(ValueB != ValueC)
			SQL.Append(" , UpdatedBy = " + ValueB);
			ValueB = Utils.valNull(Utils.ToDateString(record.UpdatedOn));
			ValueC = Utils.valNull(Utils.ToDateString(OldRecord.UpdatedOn));
			if(ValueB != ValueC)
			SQL.Append(" , Updatedon = " + ValueB);
			ValueB = Utils.valNull(record.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			ValueC = Utils.valNull(OldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
			if(ValueB != ValueC)
			SQL.Append(" , IsDeleted = " + ValueB);
			
			if (SQL.ToString() != "")
			{
				SqlDataReader DT = await Utils.K("probateassetsbankaccountsdistribution", SQL.ToString().Substring(2), TL.ToString().Substring(5).Replace("'", "''"));
				return DTO.ProbateAssetsBankAccountsDistribution(DT);
			}
			else
				return null;
		}

		/// <summary>
		/// This method will delete a record in the database.
		/// </summary>
		/// <param name="record">Pass ProbateAssetsBankAccountsDistribution object for delete.</param>
		/// <returns>Will return the number of deleted records.</returns>
		public static async Task<int> DeleteProbateAssetsBankAccountsDistribution(ProbateAssetsBankAccountsDistribution record)
		{
			await BusinessLogic.ValidateBeforePost(record, Utils.CrudAction.Delete); //throw exception.
			StringBuilder SQL =new StringBuilder();
			String ValueA ="";
			ProbateAssetsBankAccountsDistribution OldRecord = await GetProbateAssetsBankAccountsDistributionForEdit(record);
			ValueA = record.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if(String.IsNullOrEmpty(ValueA))
				ValueA = "-1";
			SQL.Append(" AND EntryID = " + ValueA);
			int result = await Utils.M("probateassetsbankaccountsdistribution", SQL.ToString().Substring(5).Replace("'", "''"));
			return result;
		}

		#endregion
    }
}
