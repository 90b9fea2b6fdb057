using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Generic methods for Create, Update, Delete, and Read on a DTO.<br />
    /// These methods can be overridden to provide alternate data handling. 
    /// </summary>
    public partial class CRUD
    {
        public static async Task<List<WasteWaterDetails>> UpdateWasteWaterDetails(WasteWaterDetails RowBeingUpdated)
        {
            // Step 1 - Perform any validation
            await BusinessLogic.ValidateBeforePost(RowBeingUpdated, Utils.CrudAction.Edit); // Validation method that will throw Exception if business rule broken. Can be overridden in BusinessLogic.cs

            string sets = "";
            string colNames = "";
            string entry = "";
            string current = "";

            WasteWaterDetails currentRow = await CheckConcurrency(RowBeingUpdated);

            #region Create our query

            entry = Utils.valNull(RowBeingUpdated.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture) , true);
		colNames += "\r\n,EntryID=" + entry;
                
		entry = Utils.valNull(RowBeingUpdated.WasteWaterFK.ToString(System.Globalization.CultureInfo.InvariantCulture) , true);
		current = Utils.valNull(currentRow.WasteWaterFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
		if (entry != current) sets += "\r\n,WasteWaterFK=" + entry;
                
		entry = Utils.valNull(RowBeingUpdated.WasteWaterCriteriaFK.ToString(System.Globalization.CultureInfo.InvariantCulture) , true);
		current = Utils.valNull(currentRow.WasteWaterCriteriaFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
		if (entry != current) sets += "\r\n,WasteWaterCriteriaFK=" + entry;
                
		entry = Utils.valNull(RowBeingUpdated.MeasuredValue.ToString(System.Globalization.CultureInfo.InvariantCulture) , true);
		current = Utils.valNull(currentRow.MeasuredValue.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
		if (entry != current) sets += "\r\n,MeasuredValue=" + entry;
                
		entry = Utils.valNull(RowBeingUpdated.Notes);
		current = Utils.valNull(currentRow.Notes);
		if (entry != current) sets += "\r\n,Notes=" + entry;
                
		entry = Utils.valNull(RowBeingUpdated.UpdatedBy.ToString(), true);
		current = Utils.valNull(currentRow.UpdatedBy.ToString(), true);
		if (entry != current) sets += "\r\n,UpdatedBy=" + entry;
                
		entry = Utils.valNull(Utils.ToDateString(RowBeingUpdated.UpdatedOn));
		current = Utils.valNull(Utils.ToDateString(currentRow.UpdatedOn));
		if (entry != current) sets += "\r\n,UpdatedOn=" + entry;
                
		entry = Utils.valNull(RowBeingUpdated.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture) , true);
		current = Utils.valNull(currentRow.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
		if (entry != current) sets += "\r\n,IsDeleted=" + entry;
			
            #endregion
            if (sets == "") return null; // Nothing changed; don't save

            // We uses sprocs to update data, so that the database logs the changes
            var sqlDataReader = await Utils.K("spUpdateWasteWaterDetails", sets.Substring(3), colNames.Substring(3).Replace("\r","").Replace("\n","")); //spUpdateWasteWaterDetails updates  the corresponding rows 
            return DTO.WasteWaterDetails(sqlDataReader);
        }

        /// <summary>
        /// Deletes the <see cref="WasteWaterDetails">WasteWaterDetails</see> record
        /// </summary>
        /// <param name="RowBeingDeleted">The record being deleted</param>
        /// <returns></returns>
        public static async Task<int> DeleteWasteWaterDetails(WasteWaterDetails RowBeingDeleted)
        {
			// Step 1 - Perform any validation
            await BusinessLogic.ValidateBeforePost(RowBeingDeleted, Utils.CrudAction.Delete); // Validation method that will throw Exception if business rule broken. Can be overridden in BusinessLogic.cs

			// Step 2 - verify the current row
            string sets = "";
            string entry;
            var currentRow = await CheckConcurrency(RowBeingDeleted);

            #region Create UPDATE Set
            entry = RowBeingDeleted.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if(String.IsNullOrEmpty(entry)) entry = "null";
            sets += "\r\n,EntryID=" + entry;
            // We use sprocs to update data, so that the database logs the changes
            #endregion
			
            // Step 3 - Update the database
            return await Utils.M("spUpdateWasteWaterDetails", sets.Substring(3).Replace("\r","").Replace("\n","")); //spUpdateWasteWaterDetails updates  the corresponding rows 
			
        }

        /// <summary>
        /// Verifies that the <see cref="WasteWaterDetails">WasteWaterDetails</see> record still exists unchanged
        /// and that the current user may change a record created by another user
        /// </summary>
        /// <param name="RowBeingChanged">The record being changed</param>
        /// <returns>The record as currently stored</returns>
        private static async Task<WasteWaterDetails> CheckConcurrency(WasteWaterDetails RowBeingChanged)
        {
            List<WasteWaterDetails> currentRows = await WasteWaterDetails(RowBeingChanged.EntryID);
            if (currentRows == null || currentRows.Count != 1) throw new Exception("");

            WasteWaterDetails currentRow = currentRows[0];
            if (currentRow.SysRowVersion != RowBeingChanged.SysRowVersion) throw new Exception("");

            if (RowBeingChanged.UpdatedBy.HasValue && currentRow.CreatedBy.HasValue && currentRow.CreatedBy.Value != RowBeingChanged.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("" + RowBeingChanged.UpdatedBy.Value.ToString() + "");
                if (config != null && config.Count > 0) return currentRow;

                List<UserData> users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "" + Utils.GetSessionValue(Sessions.SessionID, "null") + "" + currentRow.CreatedBy.Value.ToString() + "" + 1.ToString() + "" + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable permission = await Utils.GetDTAsync("" + RowBeingChanged.UpdatedBy.Value.ToString() + "" + currentRow.CreatedBy.Value.ToString() + "", false, "", "");
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "")
                        throw new Exception("");
                }
            }
            return currentRow;
        }

        /// <summary>
        /// Gets the first page of <see cref="WasteWaterDetails">WasteWaterDetails</see> records
        /// </summary>
        /// <returns>List of datarows</returns>
        public static async Task<List<WasteWaterDetails>> WasteWaterDetails()
        {
            // Create the SQL statement
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.WasteWaterDetails.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WasteWaterDetails(sqlDataReader);
        }

        /// <summary>
        /// Gets a List of <see cref="WasteWaterDetails">WasteWaterDetails</see> records
        /// </summary>
        /// <param name="EntryID">The record's unique id</param>
        /// <returns>List of matching datarows</returns>
        public static async Task<List<WasteWaterDetails>> WasteWaterDetails(Int32 EntryID)
        {
            // Create the SQL statement :" " was added to force parameter passing 
            String sql = "";
            var sqlDataReader = await Utils.V(sql + " " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WasteWaterDetails(sqlDataReader);
        }
        /// <summary>
        /// Safely gets a List of <see cref="WasteWaterDetails">WasteWaterDetails</see> records
        /// </summary>
        /// <param name="fStartRowIndex">Zero based index of first row to return</param>
        /// <param name="pageSize">Number of rows to return</param>
        /// <returns></returns>
        public static async Task<List<WasteWaterDetails>> WasteWaterDetails(String fStartRowIndex, String pageSize)
        {
            // validate method parameters before passing them on to the database
            if(fStartRowIndex.ToLower() != "null" && !Int32.TryParse(fStartRowIndex, out _))
                throw new Exception("fStartRowIndex Invalid");
            if (pageSize.ToLower() != "null" && !Int32.TryParse(pageSize, out _))
                throw new Exception("pageSize Invalid");

            // Create the SQL statement
            var sqlDataReader = await Utils.V(" " + fStartRowIndex + "," + pageSize);
            return DTO.WasteWaterDetails(sqlDataReader);
        }
        /// <summary>
        /// Safely gets a List of <see cref="WasteWaterDetails">WasteWaterDetails</see> records
        /// </summary>
        /// <param name="orderBy">Order by string</param>
        /// <param name="fStartRowIndex">Zero based index of first row to return</param>
        /// <param name="pageSize">Number of rows to return</param>
        /// <returns></returns>
        public static async Task<List<WasteWaterDetails>> WasteWaterDetails(string orderBy, Int32 fStartRowIndex, Int32 pageSize)
        {
            // Create the SQL statement
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.WasteWaterDetails.ALL(orderBy, fStartRowIndex, pageSize));
            return DTO.WasteWaterDetails(sqlDataReader);
        }

        /// <summary>
        /// Gets a List of <see cref="WasteWaterDetails">WasteWaterDetails</see> records
        /// filtered by the value of the specified field
        /// </summary>
        /// <param name="orderBy">Order by string</param>
        /// <param name="fieldName">Field to filter by</param>
        /// <param name="fieldValue">Value of the field</param>
        /// <param name="fStartRowIndex">Zero based index of first row to return</param>
        /// <param name="pageSize">Number of rows to return</param>
        /// <returns>List of matching datarows</returns>
        public static async Task<List<WasteWaterDetails>> WasteWaterDetails(string orderBy, string fieldName, Int32 fieldValue, Int32 fStartRowIndex, Int32 pageSize)
        {
            // Create the SQL statement
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.WasteWaterDetails.ALL(orderBy, fStartRowIndex, pageSize) + "" + fieldName + "" + fieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.WasteWaterDetails(sqlDataReader);
        }
        /// <summary>
        /// Gets a List of <see cref="WasteWaterDetails">WasteWaterDetails</see> records
        /// with the specified text appended to the query
        /// </summary>
        /// <param name="orderBy">Order by string</param>
        /// <param name="fStartRowIndex">Zero based index of first row to return</param>
        /// <param name="pageSize">Number of rows to return</param>
        /// <param name="appendedSql">Text appended to the query</param>
        /// <returns>List of matching datarows</returns>
        public static async Task<List<WasteWaterDetails>> WasteWaterDetails(string orderBy, Int32 fStartRowIndex, Int32 pageSize, string appendedSql)
        {
            if (!IsFilterCondition(appendedSql)) throw new Exception("Invalid filter");
            // Create the SQL statement
            var sqlDataReader = await Utils.V(ErpWeb.Services.Models.WasteWaterDetails.ALL(orderBy, fStartRowIndex, pageSize) + appendedSql);
            return DTO.WasteWaterDetails(sqlDataReader);
        }
    }
}
