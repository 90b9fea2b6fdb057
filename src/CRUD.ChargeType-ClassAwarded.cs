using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The ErpSys server Create/Read/Update/Delete support class.
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// The Delete method. Call this method when a row of the ChargeType table needs to be deleted.
        /// Indicate the row by passing the model (The class contains all the columns of the referenced table)
        /// that is returned from the corresponding 'Read' method with 'return single' parameter set to false.
        /// </summary>
        /// <param name="M">A model that is mapped to the referenced table for that Post Request.</param>
        /// <returns>Returns the number of rows deleted.</returns>
		public static async Task<int> DeleteChargeType(ChargeType M)
        {
            await BusinessLogic.ValidateBeforePost(M, Utils.CrudAction.Delete);
            string allCols = "", ID = "";
            var oldRow = await UpdateChargeType(M);
            ID = M.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(ID)) ID = A.OTWB.B(1525);
            allCols += A.OTWB.B(1492638) + ID;

            var Changes = await Utils.M(A.OTWB.B(2586225), allCols.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));

            return Changes;
        }
        /// <summary>
        /// The Update check method. Call this method when a row of the ChargeType table needs to be updated. 
        /// Indicate the row by passing the model (The class contains all the columns of the referenced table) 
        /// that is returned from the corresponding 'Read' method with 'return single' parameter set to false.
        /// </summary>
        /// <param name="M">The ChargeType model with updated values.</param>
        /// <returns>Returns the current row of the ChargeType table that matches the model.</returns>
		public static async Task<ChargeType> UpdateChargeType(ChargeType M)
		{
			List<ChargeType> OldData = await CRUD.ChargeType(M.EntryID);
			if (OldData == null || OldData.Count != 1)
				throw new Exception(A.OTWB.B(1492669));
            ChargeType OldRow = OldData[0];
			if (OldRow.SysRowVersion != M.SysRowVersion) throw new Exception(A.OTWB.B(1492740));
			if (M.UpdatedBy.HasValue && OldRow.CreatedBy.HasValue && OldRow.CreatedBy.Value != M.UpdatedBy.Value)
			{
				var Actions = await DTO.Config(A.OTWB.B(14533) + M.UpdatedBy.Value + A.OTWB.B(14705));
				if (Actions == null || Actions.Count == 0)
				{
					var Addressee = await DTO.UserData(A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
							+ A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + OldRow.CreatedBy.Value + A.OTWB.B(16452) + 1 + A.OTWB.B(16477) + 1);
					if (Addressee != null && Addressee.Count > 0 && Addressee[0].IsActive && !Addressee[0].IsDeleted)
					{
						var UserForToken = await Utils.GetDTAsync(A.OTWB.B(1492892) + M.UpdatedBy.Value + A.OTWB.B(2226) + OldRow.CreatedBy.Value + A.OTWB.B(1492969), false, "", "");

						if (UserForToken == null || UserForToken.Rows.Count == 0 || UserForToken.Rows[0][0].ToString() == A.OTWB.B(1534))
						{
							throw new Exception(A.OTWB.B(1492988));
						}
					}
				}
			}
			return OldRow;
		}
        /// <summary>
        /// The Read records method. Call this method when the first page of rows of the ChargeType table needs to be read.
        /// </summary>
        /// <returns>Returns the list which contains the first 25 rows of the ChargeType table.</returns>
		public static async Task<List<ChargeType>> ChargeType()
		{
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.ChargeType.ALL(""
                    , 1
                    , 25));
            return DTO.ChargeType(R);
		}
        /// <summary>
        /// The Read single record method. Call this method when a row of the ChargeType table needs to be read.
        /// </summary>
        /// <param name="EntryID">The unique SQL ID column value of the row to be fetched from ChargeType table.</param>
        /// <returns>Returns the row from ChargeType table whose SQL ID column value matches the passed 'EntryID' parameter.</returns>
		public static async Task<List<ChargeType>> ChargeType(int EntryID)
		{
            SqlDataReader R = await Utils.V(A.OTWB.B(2586258) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ChargeType(R);
		}
        /// <summary>
        /// The Read records method. Call this method when a few rows of the ChargeType table need to be read.
        /// </summary>
        /// <param name="searchValue">The WHERE clause part search value passed to ChargeType method that is used for reading the complete filtered set of rows from ChargeType table.</param>
        /// <returns>Returns the list which contains all the rows and columns of the ChargeType table that are qualified with the search term, in JSON format.</returns>
		public static async Task<List<ChargeType>> ChargeType(string searchValue)
		{
			if (!searchValue.ToLower().Equals(A.OTWB.B(1525)) && searchValue.Length > 150)
				throw new Exception(A.OTWB.B(2586319));
            SqlDataReader R = await Utils.V(A.OTWB.B(2586442) + Utils.SingleQuotesExceptNull(searchValue));
            return DTO.ChargeType(R);
		}
		public static async Task<List<ChargeType>> ChargeType(string searchValue, int pageIndex, int pageSize)
		{
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.ChargeType.ALL(searchValue
                    , pageIndex
                    , pageSize));
            return DTO.ChargeType(R);
		}
		public static async Task<List<ChargeType>> ChargeType(string p, int pageIndex, int pageSize, string sortExpression)
		{
            if (!IsFilterCondition(sortExpression)) throw new Exception("Invalid filter");
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.ChargeType.ALL(p
                    , pageIndex
                    , pageSize: pageSize) + sortExpression);
            return DTO.ChargeType(R);
		}
		public static async Task<List<ChargeType>> ChargeType(string p, string otherWhereClause, int AddCommaBeforeWHERE, int pageIndex, int pageSize)
		{
			if (!IsFilterCondition(otherWhereClause)) throw new Exception("Invalid filter");
            SqlDataReader R = await Utils.V(ErpWeb.Services.Models.ChargeType.ALL(p
                    , pageIndex
                    , pageSize: pageSize) + A.OTWB.B(1493668) + otherWhereClause + A.OTWB.B(1493675) + AddCommaBeforeWHERE.ToString(CultureInfo.InvariantCulture));
            return DTO.ChargeType(R);
		}
		public static async Task<List<ClassAwarded>> ClassAwarded(ClassAwarded M)
		{
			// Throws an exception in case of any failure
			await BusinessLogic.ValidateBeforePost(M, Utils.CrudAction.Create);
			string allCols = "", allValues = "", allColsValues = "";
			string coldata = "", colnamevalue = "";
			coldata = Utils.valNull(M.ClassAwardedName);
			allColsValues += A.OTWB.B(2586563) + coldata;
			allValues += A.OTWB.B(2226) + coldata;
			allCols += A.OTWB.B(2586612);
			colnamevalue += A.OTWB.B(2586649) + coldata;
			coldata = Utils.valNull(M.AlternativeName);
			allValues += A.OTWB.B(2226) + coldata;
			allCols += A.OTWB.B(2586692);
			colnamevalue += A.OTWB.B(2586727) + coldata;
			coldata = Utils.valNull(M.CreatedBy.ToString(), true);
			allValues += A.OTWB.B(2226) + coldata;
			allCols += A.OTWB.B(1492285);
			colnamevalue += A.OTWB.B(1492308) + coldata;
			coldata = Utils.valNull(Utils.ToDateString(M.CreatedOn));
			allValues += A.OTWB.B(2226) + coldata;
			allCols += A.OTWB.B(1492337);
			colnamevalue += A.OTWB.B(1492360) + coldata;
			coldata = A.OTWB.B(1525);
			allValues += A.OTWB.B(2226) + coldata;
			allCols += A.OTWB.B(1492389);
			colnamevalue += A.OTWB.B(1492412) + coldata;
			coldata = A.OTWB.B(1525);
			allValues += A.OTWB.B(2226) + coldata;
			allCols += A.OTWB.B(1492441);
			colnamevalue += A.OTWB.B(1492464) + coldata;
			coldata = A.OTWB.B(1534);
			allValues += A.OTWB.B(2226) + coldata;
			allCols += A.OTWB.B(1492493);
			colnamevalue += A.OTWB.B(1492516) + coldata;
			SqlDataReader R = await Utils.I(A.OTWB.B(2586768), allCols.Substring(2), allValues.Substring(2), colnamevalue.Substring(2), allColsValues.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
			return DTO.ClassAwarded(R);
		}
	}
}
