/*
 * Provides create, update, delete and read operations for vehicle colors, with GetObject as the
 * shared gate for edits and deletes. Writes first await BusinessLogic.ValidateBeforePost. Update
 * and Delete then call GetObject, which reloads the row through the int VehicleColor overload,
 * checks SysRowVersion and, when the editor is not the creator, consults a config rule, the
 * session user and a subordinate query. Create and Update build bracketed SQL fragments with a
 * leading separator that Substring removes before the text reaches Utils.I or Utils.K. Every read
 * hands its SqlDataReader to DTO.VehicleColor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region UD
        /// <summary>
        /// Inserts a color. CreatedBy and CreatedOn come from the record, while UpdatedBy,
        /// UpdatedOn and IsDeleted are always null, null and 0 for a new row.
        /// EntryLogColumnNameValues collects [Column]=value pairs in step with the column and value
        /// lists, so the nth entry of each refers to the same column.
        /// </summary>
        public static async Task<List<VehicleColor>> Create(VehicleColor VehicleColorInfo)
        {
			await BusinessLogic.ValidateBeforePost(VehicleColorInfo, Utils.CrudAction.Create);
 			string sqlColumnNames = "", condition = "", sqlColumnValues = "", EntryLogColumnNameValues = "";
			string strVal="";
            strVal = Utils.valNull(VehicleColorInfo.VehicleColorName);
            // The name is the only field in condition. That string starts with " and ", so
            // Substring(5) later leaves "[VehicleColorName]=" followed by the name's literal.
            condition = condition + " and [VehicleColorName]=" + strVal;
            sqlColumnValues = sqlColumnValues + ", " + strVal;
            sqlColumnNames = sqlColumnNames + ", [VehicleColorName]";
            EntryLogColumnNameValues = EntryLogColumnNameValues + ", [VehicleColorName]=" + strVal;

            // CreatedBy: Default Values
            strVal = Utils.valNull(VehicleColorInfo.CreatedBy.ToString(),true);
            sqlColumnValues = sqlColumnValues + ", " + strVal;
            sqlColumnNames = sqlColumnNames + ", [CreatedBy]";
            EntryLogColumnNameValues = EntryLogColumnNameValues + ", [CreatedBy]=" + strVal;
            // CreatedOn: Default Values
            strVal = Utils.valNull(Utils.ToDateString(VehicleColorInfo.CreatedOn));
            sqlColumnValues = sqlColumnValues + ", " + strVal;
            sqlColumnNames = sqlColumnNames + ", [CreatedOn]";
            EntryLogColumnNameValues = EntryLogColumnNameValues + ", [CreatedOn]=" + strVal;
            // UpdatedBy: Default Values
            strVal = "null";
            sqlColumnValues = sqlColumnValues + ", " + strVal;
            sqlColumnNames = sqlColumnNames + ", [UpdatedBy]";
            EntryLogColumnNameValues = EntryLogColumnNameValues + ", [UpdatedBy]=" + strVal;
            // UpdatedOn: Default Values
            strVal = "null";
            sqlColumnValues = sqlColumnValues + ", " + strVal;
            sqlColumnNames = sqlColumnNames + ", [UpdatedOn]";
            EntryLogColumnNameValues = EntryLogColumnNameValues + ", [UpdatedOn]=" + strVal;
            // IsDeleted: Default Values
            strVal = "0";
            sqlColumnValues = sqlColumnValues + ", " + strVal;
            sqlColumnNames = sqlColumnNames + ", [IsDeleted]";
            EntryLogColumnNameValues = EntryLogColumnNameValues + ", [IsDeleted]=" + strVal;

            // Substring(2) removes each leading ", ", so ", [VehicleColorName], [CreatedBy]"
            // becomes "[VehicleColorName], [CreatedBy]". Substring(5) removes the leading " and ",
            // and any @VehicleColorName text in the condition is replaced with NULL before the
            // call.
            SqlDataReader VehicleColor = await Utils.I(DBTables.VehicleColor, sqlColumnNames.Substring(2), sqlColumnValues.Substring(2), EntryLogColumnNameValues.Substring(2), condition.Substring(5).Replace("@VehicleColorName", "NULL"));

            return DTO.VehicleColor(VehicleColor);
        }

        
        /// <summary>
        /// Updates a color, sending only the columns whose formatted value differs from the row
        /// GetObject returns. GetObject throws first if the row is missing or stale, or if the
        /// editor is refused. CreatedBy and CreatedOn are not compared, so they never change here.
        /// </summary>
        public static async Task<List<VehicleColor>> Update(VehicleColor VehicleColorInfo)
        {
			await BusinessLogic.ValidateBeforePost(VehicleColorInfo, Utils.CrudAction.Edit);
 			string sqlColumnNameValues = "", condition="";
			ErpWeb.Services.Models.VehicleColor VehicleColorInfo_Existing = null;
			string strVal="", strErpDotNetOld="";
            // This must run before the comparisons below, which read the stored values from
            // VehicleColorInfo_Existing.
            VehicleColorInfo_Existing = await GetObject(VehicleColorInfo);

			string IDVal = VehicleColorInfo.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            strVal = Utils.valNull(IDVal, true);
            // The key is EntryID alone and is never added to sqlColumnNameValues, so the id cannot
            // change.
            condition = condition + " and [EntryID]=" + strVal;

            strVal = Utils.valNull(VehicleColorInfo.VehicleColorName);
            strErpDotNetOld = Utils.valNull(VehicleColorInfo_Existing.VehicleColorName);
            // Both sides pass through the same valNull call, so an unchanged name yields identical
            // literals and contributes nothing.
            if (strVal != strErpDotNetOld) { sqlColumnNameValues = sqlColumnNameValues + ", [VehicleColorName]=" + strVal; }

            // CreatedBy: Default Values

            // CreatedOn: Default Values

            // UpdatedBy: Default Values
            strVal = Utils.valNull(VehicleColorInfo.UpdatedBy.ToString(),true);
            strErpDotNetOld = Utils.valNull(VehicleColorInfo_Existing.UpdatedBy.ToString(),true);
            if (strVal != strErpDotNetOld) { sqlColumnNameValues = sqlColumnNameValues + ", [UpdatedBy]=" + strVal; }
            // UpdatedOn: Default Values
            strVal = Utils.valNull(Utils.ToDateString(VehicleColorInfo.UpdatedOn));
            strErpDotNetOld = Utils.valNull(Utils.ToDateString(VehicleColorInfo_Existing.UpdatedOn));
            if (strVal != strErpDotNetOld) { sqlColumnNameValues = sqlColumnNameValues + ", [UpdatedOn]=" + strVal; }
            // IsDeleted: Default Values
            strVal = Utils.valNull(VehicleColorInfo.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
            strErpDotNetOld = Utils.valNull(VehicleColorInfo_Existing.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture),true);
            if (strVal != strErpDotNetOld) { sqlColumnNameValues = sqlColumnNameValues + ", [IsDeleted]=" + strVal; }

            // Returning null signals that nothing changed. It also keeps Substring(2) from running
            // on an empty string, where it would throw ArgumentOutOfRangeException.
            if (sqlColumnNameValues == "") return null; //no update

            SqlDataReader VehicleColor = null;
            VehicleColor = await Utils.K(DBTables.VehicleColor, sqlColumnNameValues.Substring(2), condition.Substring(5).Replace("@VehicleColorName", "NULL"));

            return DTO.VehicleColor(VehicleColor);
        }

        /// <summary>
        /// Deletes a color by EntryID. GetObject must succeed first: it throws on a missing or
        /// stale row or a refused permission, so nothing is deleted in those cases.
        /// </summary>
        public static async Task<int> Delete(VehicleColor VehicleColorInfo)
        {
            await BusinessLogic.ValidateBeforePost(VehicleColorInfo, Utils.CrudAction.Delete);
			VehicleColor VehicleColorInfo_Existing = null;
            VehicleColorInfo_Existing = await GetObject(VehicleColorInfo);

			string condition = "";

			string IDVal = "";
			
            IDVal = VehicleColorInfo.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(IDVal)) IDVal = "NULL";
			condition = condition + " and [EntryID]=" + IDVal;

            int rowsAffected = 0;
            // After Substring(5) the condition is the [EntryID] equality alone. The row count from
            // Utils.M is returned as is.
            rowsAffected = await Utils.M(DBTables.VehicleColor, condition.Substring(5).Replace("@VehicleColorName", "NULL"));

            return rowsAffected;
        }
		#endregion

		/// <summary>
		/// Loads the stored row for the record's EntryID and decides whether the caller may change
		/// it. Exactly one row must come back and its SysRowVersion must match the caller's copy,
		/// or the call throws. When UpdatedBy and the stored CreatedBy both have values and differ,
		/// a non-empty config rule for the editor allows the change at once. Otherwise an active,
		/// non-deleted session user triggers a query that must place the editor among the creator's
		/// subordinates.
		/// </summary>
		public static async Task<VehicleColor> GetObject(VehicleColor VehicleColorInfo)
        {
			var response = await VehicleColor(VehicleColorInfo.EntryID);
			if (response == null || response.Count != 1) throw new Exception("Fetching existing record failed, no record/more than 1 records found");
			var VehicleColorInfo_Existing = response[0];
            
            if (VehicleColorInfo_Existing.SysRowVersion != VehicleColorInfo.SysRowVersion) throw new Exception("Someone else updated the record after you fetched it. Try with latest recordset.");

            // A creator editing their own record, or a missing UpdatedBy or CreatedBy, skips every
            // permission check and returns the stored row.
            if ((VehicleColorInfo.UpdatedBy.HasValue && VehicleColorInfo_Existing.CreatedBy.HasValue) && VehicleColorInfo_Existing.CreatedBy.Value != VehicleColorInfo.UpdatedBy.Value)
            {
                var rule = await DTO.Config("Config-VM_EmpViewPermission/" + VehicleColorInfo.UpdatedBy.Value.ToString() + "/");
                if (rule != null && rule.Count > 0)
                {
                    return VehicleColorInfo_Existing;
                }
                else
                {
                    var userData = await DTO.UserData("UserSessionDataA-Get/" + Utils.GetSessionValue(Sessions.UserEntryID,"") + "/" + Utils.GetSessionValue(Sessions.SessionID, "") + "/" + VehicleColorInfo_Existing.CreatedBy.Value.ToString() +"/" + 1.ToString() + "/" + 1.ToString());
                    // If the user lookup finds no active, non-deleted first row, the subordinate
                    // query is skipped and the change is allowed.
                    if (userData != null && userData.Count > 0 && userData[0].IsActive==true && userData[0].IsDeleted==false)
                    {
                        var response2 = await Utils.GetDTAsync("Query/BKLiveContext/select 1 where " + VehicleColorInfo.UpdatedBy.Value.ToString() + " in (select IDColumnValue from BKLiveContext.dbo.fGetSubordinates('" + VehicleColorInfo_Existing.CreatedBy.Value.ToString() + "',null,'',1))");
                        // No rows, or a first cell of "0", means the editor was not among the
                        // creator's subordinates, so the change is refused; any other first value
                        // lets it through.
                        if (response2 == null || response2.Rows.Count == 0 || response2.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Only the record createdby person, somebody assigned with higher role or superiors can update the record");
                        }
                    }
                }
            }

            return VehicleColorInfo_Existing;
        }
        #region Gets
        
        /// <summary>
        /// Returns the colors for VehicleColor.ALL with an empty filter, page 1 and page size 25.
        /// </summary>
        public static async Task<List<VehicleColor>> XXVehicleColor()
        { 
			SqlDataReader VehicleColor = await Utils.V(ErpWeb.Services.Models.VehicleColor.ALL("",1,25));

            return DTO.VehicleColor(VehicleColor);
        }
		
		/// <summary>
		/// Reads colors by EntryID through the exec text for [VehicleColorA-Get], with the id
		/// written in the invariant culture. GetObject depends on this overload returning exactly
		/// one row.
		/// </summary>
		public static async Task<List<VehicleColor>> VehicleColor(int EntryID)
        { 
			SqlDataReader VehicleColor = await Utils.V("exec [VehicleColorA-Get] " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture) + "");

            return DTO.VehicleColor(VehicleColor);
        }
       
		/// <summary>
		/// Reads colors with a free-text condition capped at 50 characters. An empty condition
		/// skips the length check and is still passed on. A null condition throws
		/// NullReferenceException at ToLower. The condition is wrapped by
		/// Utils.SingleQuotesExceptNull before it is appended.
		/// </summary>
		public static async Task<List<VehicleColor>> VehicleColor(string condition)
        {
            if (condition.ToLower() != "") //if no condition specified, just ignore validation and return all rows
            {
                if (condition.Length > 50) throw new Exception("Condition length is not allowed to be longer than 50 characters");
            }
            SqlDataReader VehicleColor = await Utils.V("VehicleColorA-Get/" + Utils.SingleQuotesExceptNull(condition));

            return DTO.VehicleColor(VehicleColor);
        }
       
		/// <summary>
		/// Reads one page of colors for the given condition, page index and page size through
		/// VehicleColor.ALL.
		/// </summary>
		public static async Task<List<VehicleColor>> VehicleColor(string condition, int pageIndex, int pageSize)
        {
            SqlDataReader VehicleColor = await Utils.V(ErpWeb.Services.Models.VehicleColor.ALL(condition,pageIndex,pageSize));

            return DTO.VehicleColor(VehicleColor);
        }
        #endregion
    }
}
