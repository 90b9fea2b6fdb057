/*
 * Updates, deletes and reads item rows. UpdatePostSingle and DeleteSingle both validate the entity
 * and then call GetSingleForPost. GetSingleForPost reloads the stored row by EntryID and throws on
 * a row-version mismatch or when the editor lacks authority over another user's record. Only after
 * that do the two methods send their command through Utils.GetExecAsync or Utils.ExecScalarAsync
 * with "CommitType". The FormqItems overloads read rows through FormqItems.ALL, by EntryID or
 * through a stored procedure, append optional sort, offset or suffix text only after checking it,
 * and map the reader with DTO.FormqItems.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Globalization;
using System.Web.Configuration;

namespace ErpWeb.Services.Models
{
	public partial class CRUD
	{


		/// <summary>
		/// Compares each field of the caller's entity (FieldValueAPI) with the stored row
		/// (FieldValueDB) as Utils.valNull text. EntryID always goes into SqlString, while each
		/// differing field adds " | label: value" to Comments using the caller's value.
		/// </summary>
		public async static Task<List<FormqItems>> UpdatePostSingle(FormqItems DTO)
		{
			await BusinessLogic.ValidateBeforePost(DTO, Utils.CrudAction.Edit);

			string Comments = "", SqlString = "", FieldValueAPI = "", FieldValueDB = "";
			FormqItems DataFromDB;
			DataFromDB = await GetSingleForPost(DTO);

			FieldValueAPI = Utils.valNull(DTO.EntryID.ToString(CultureInfo.InvariantCulture), true);
			SqlString = SqlString + "," + "EntryID" + "=" + FieldValueAPI;


			FieldValueAPI = Utils.valNull(DTO.FormqFK.ToString(CultureInfo.InvariantCulture), true) ;
			FieldValueDB = Utils.valNull(DataFromDB.FormqFK.ToString(CultureInfo.InvariantCulture), true) ;
			if (FieldValueAPI != FieldValueDB) Comments = Comments + " | FQQ_KEY: " +  FieldValueAPI ;

			FieldValueAPI = Utils.valNull(DTO.ItemDescription) ;
			FieldValueDB = Utils.valNull(DataFromDB.ItemDescription) ;
			if (FieldValueAPI != FieldValueDB) Comments = Comments + " | BK_DESC: " +  FieldValueAPI ;

			FieldValueAPI = Utils.valNull(DTO.Quantity.ToString(CultureInfo.InvariantCulture), true) ;
			FieldValueDB = Utils.valNull(DataFromDB.Quantity.ToString(CultureInfo.InvariantCulture), true) ;
			if (FieldValueAPI != FieldValueDB) Comments = Comments + " | Amt: " +  FieldValueAPI ;

			FieldValueAPI = Utils.valNull(DTO.UnitsOfMeasureFK.ToString(), true) ;
			FieldValueDB = Utils.valNull(DataFromDB.UnitsOfMeasureFK.ToString(), true) ;
			if (FieldValueAPI != FieldValueDB) Comments = Comments + " | ستون۴: " +  FieldValueAPI ;

			FieldValueAPI = Utils.valNull(DTO.UnitCost?.ToString(CultureInfo.InvariantCulture) ?? "", true) ;
			FieldValueDB = Utils.valNull(DataFromDB.UnitCost?.ToString(CultureInfo.InvariantCulture) ?? "", true) ;
			if (FieldValueAPI != FieldValueDB) Comments = Comments + " | ستون۸: " +  FieldValueAPI ;

			FieldValueAPI = Utils.valNull(DTO.IsDiscount.ToString(CultureInfo.InvariantCulture), true) ;
			FieldValueDB = Utils.valNull(DataFromDB.IsDiscount.ToString(CultureInfo.InvariantCulture), true) ;
			if (FieldValueAPI != FieldValueDB) Comments = Comments + " | ستون۹: " +  FieldValueAPI ;

			FieldValueAPI = Utils.valNull(DTO.UpdatedBy.ToString(), true) ;
			FieldValueDB = Utils.valNull(DataFromDB.UpdatedBy.ToString(), true) ;
			if (FieldValueAPI != FieldValueDB) Comments = Comments + " | UpdatedBy: " +  FieldValueAPI ;

			FieldValueAPI = Utils.valNull(Utils.ToDateString(DTO.UpdatedOn)) ;
			FieldValueDB = Utils.valNull(Utils.ToDateString(DataFromDB.UpdatedOn)) ;
			if (FieldValueAPI != FieldValueDB) Comments = Comments + " | UpdatedOn: " +  FieldValueAPI ;

			FieldValueAPI = Utils.valNull(DTO.IsDeleted.ToString(CultureInfo.InvariantCulture), true) ;
			FieldValueDB = Utils.valNull(DataFromDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true) ;
			if (FieldValueAPI != FieldValueDB) Comments = Comments + " | IsDeleted: " +  FieldValueAPI ;



			// Returns null when no compared field differs, and nothing is sent.
			if (Comments == "") return null;

			// The parameter named DTO hides the DTO class inside this method, which is why the
			// reader is mapped through Models.DTO.FormqItems.
			return Models.DTO.FormqItems(await Utils.GetExecAsync( "CommitType", Comments.Substring(2), SqlString.Substring(5).Replace(Constants.SystemField.RowVersion + System.Data.SqlTypes.SqlInt32.Null.ToString(), Constants.SystemField.RowVersion + "](" + Constants.SystemField.RowVersion + "+1)")));

		}

		
        public async static Task<int> DeleteSingle(FormqItems DTO)
        {
            await BusinessLogic.ValidateBeforePost(DTO, Utils.CrudAction.Delete);
            
            string Comments = "", SqlString = "";
            FormqItems DataFromDB;
            // The stored row is loaded for its checks, which throw before the delete command runs.
            DataFromDB = await GetSingleForPost(DTO);
            SqlString = DTO.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(SqlString)) SqlString = "";
            Comments = Comments + "," + "EntryID" + "=" + SqlString;
            // Returns the integer that Utils.ExecScalarAsync yields.
            return await Utils.ExecScalarAsync("CommitType", Comments.Substring(5).Replace(Constants.SystemField.RowVersion + System.Data.SqlTypes.SqlInt32.Null.ToString(), Constants.SystemField.RowVersion + "](" + Constants.SystemField.RowVersion + "+1)"));

        }

        /// <summary>
        /// Requires exactly one row for DTO.EntryID (else Constants.Exception.InvalidResult) and an
        /// equal SysRowVersion (else BadSysRowVersion). Here too the parameter named DTO hides the
        /// DTO class, so the lookups go through Models.DTO.
        /// </summary>
        public async static Task<FormqItems> GetSingleForPost(FormqItems DTO)
		{
			FormqItems ReturnDTO;


			List<FormqItems> _DTO;
			_DTO = await FormqItems(DTO.EntryID);
			if (!(_DTO != null && _DTO.Count == 1)) throw new Exception(Constants.Exception.InvalidResult);
			ReturnDTO = _DTO[0];
			if (ReturnDTO.SysRowVersion != DTO.SysRowVersion) throw new Exception(Constants.Exception.BadSysRowVersion);
			// The authority checks run only when the editor and the creator are both set and they
			// differ.
			if (DTO.UpdatedBy != null && ReturnDTO.CreatedBy != null)
			{
				if (ReturnDTO.CreatedBy != DTO.UpdatedBy)
				{

					List<Config> IsTestUser;
					IsTestUser = await Models.DTO.Config("150" + DTO.UpdatedBy.Value.ToString() + "]") ;

					// Any Config row for the editor skips the remaining checks, and the stored row
					// is returned.
					if (IsTestUser == null || IsTestUser.Count == 0)
					{
						List<UserData> UserInfo;
						UserInfo = await Models.DTO.UserData("155559" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "];[0];[0];[0];[0];[" + Sessions.SessionID + "=" + Utils.GetSessionValue(Sessions.SessionID, "") + "];["  + EntryName.User + "=" + ReturnDTO.CreatedBy.Value.ToString() + "];[" + Sessions.IsSuperAdmin + "=" + 1.ToString() + "];[" + Sessions.FormID + "=" + 1.ToString());
						// A missing, inactive or deleted creator user skips the supervision query.
						if (UserInfo != null && UserInfo.Count > 0)
							if (UserInfo[0].IsActive && !UserInfo[0].IsDeleted)
							{
								DataTable dt = await Utils.GetDTAsync("SELECT UpdatedBy FROM I_Tbl_1101250650093_SE WHERE EntryID=" + DTO.UpdatedBy.Value.ToString() + " AND UpdatedBy IN (SELECT EntryID FROM I_Tbl_1303301614303_SE WHERE IsActive=1 AND IsDeleted=0 AND Supv=" + ReturnDTO.CreatedBy.Value.ToString() + ")", false, "", "");
								// Throws SuperAdminRequired when the query returns no table, no
								// rows, or a first cell whose text is "1".
								if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString()=="1")
									throw new Exception(Constants.Exception.SuperAdminRequired);
								dt = null;
							}
						UserInfo = null;
					}
					IsTestUser = null;
				}
			}
			return ReturnDTO;



		}

		public async static Task<List<FormqItems>> FormqItems()

		{
			// Uses an empty filter with the default page number and page size.
			return  DTO.FormqItems( await Utils.V(Models.FormqItems.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

		}
		public async static Task<List<FormqItems>> FormqItems(int EntryID)
		{
			// EntryID is written as invariant digits; GetSingleForPost relies on this lookup
			// returning exactly one row.
			return  DTO.FormqItems(await Utils.V("SELECT * FROM " + "  I_Tbl_1101250650093_SE WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture) ) );


		}


		public async static Task<List<FormqItems>> FormqItems(string Sort, string Filter)
		{
			// Sort must be empty or int text, and Filter must be empty or at most 500 characters.
			// Each failure throws its own message before the procedure runs, so Sort "3" with a
			// 600-character Filter fails on the filter check.
			if   (Sort.ToLower() !=  "" &&    !int.TryParse(Sort, out int b))
				throw new Exception("مغایرت در فیلد مرتب سازی");
			if   (Filter.ToLower() !=  "" &&     Filter.Length  > 500) 
				throw new Exception("مغایرت در فیلد جستجو");

			// Sort is appended unquoted as a number, while Filter goes through
			// Utils.SingleQuotesExceptNull.
			string  SqlString  =  "EXEC I_SPC_1101250650093_SE " + Sort + ", " + Utils.SingleQuotesExceptNull(Filter);

			

		return DTO.FormqItems(await Utils.V(SqlString ));
}


		public async static Task<List<FormqItems>> FormqItems(string Filter, int _AppNo, int _RexWideLevel)
		{
			// Filter, _AppNo and _RexWideLevel go straight to Models.FormqItems.ALL.
			return  DTO.FormqItems(await Utils.V(Models.FormqItems.ALL(Filter , _AppNo , _RexWideLevel )));

		}
	

		public async static Task<List<FormqItems>> FormqItems(string Filter, string Sort, int Offset, int _AppNo, int _RexWideLevel)
        {
            // Sort must pass IsFilterCondition. SQL Server's OFFSET ... ROWS needs the ORDER BY
            // and skips that many ordered rows, so an Offset of 20 starts at the 21st row.
            if (!IsFilterCondition(Sort)) throw new Exception("Invalid filter");
            return DTO.FormqItems(await Utils.V(
                     Models.FormqItems.ALL(Filter, _AppNo, _RexWideLevel) + " ORDER BY " + Sort + " OFFSET " + Offset.ToString(CultureInfo.InvariantCulture) + " ROWS"));

        }

		public async static Task<List<FormqItems>> FormqItems(string Filter, int _AppNo, int _RexWideLevel, string Suffix)
		{
			// Suffix is appended verbatim after the ALL query, and only when IsFilterCondition
			// approves it.
			if (!IsFilterCondition(Suffix)) throw new Exception("Invalid filter");
			return  DTO.FormqItems(await Utils.V(Models.FormqItems.ALL(Filter , _AppNo , _RexWideLevel ) + Suffix));

		}
    }
}
