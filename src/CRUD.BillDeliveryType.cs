/*
 * Reads bill delivery types several ways and creates, edits and deletes them. Each write validates
 * first, then builds SQL fragments as strings and passes them to Utils.I, Utils.K or Utils.M. Edit
 * and Delete go through GetPrevious, which requires exactly one stored row carrying the caller's
 * SysRowVersion. When another user created the row, GetPrevious also requires either an admin
 * config entry or a permitting CanEditRecordOf result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<BillDeliveryType>> BillDeliveryType()
        {
            // Always passes an empty filter with page 1 and size 25 to ALL.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BillDeliveryType.ALL("",1,25));
            return DTO.BillDeliveryType(dr);
        }
        public async static Task<List<BillDeliveryType>> BillDeliveryType(int EntryID)
        {
            SqlDataReader dr = await Utils.V("SELECT * FROM BillDeliveryType WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BillDeliveryType(dr);
        }
        public async static Task<List<BillDeliveryType>> BillDeliveryType(string whereClause,int pagenumber,int pagesize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.BillDeliveryType.ALL(whereClause, pagenumber, pagesize));
            return DTO.BillDeliveryType(dr);
        }
        public async static Task<List<BillDeliveryType>> BillDeliveryType(string whereClause)
        {
            // The text undefined, in any letter case, skips the 150-character limit; a null
            // whereClause throws NullReferenceException on ToLower.
            if (whereClause.ToLower() != "undefined" && whereClause.Length > 150)
            {
                throw new Exception("Invalid parameter");
            }
            SqlDataReader dr = await Utils.V("EXEC BillDeliveryType_ALL @whereClause = " + Utils.SingleQuotesExceptNull(whereClause));
            return DTO.BillDeliveryType(dr);
        }
        /// <summary>
        /// Builds the column list in col, the values in log_val, column = value pairs in log_col
        /// and a match filter in log_details. Only BillDeliveryTypeName goes into log_details, so
        /// the name alone is the match filter handed to I.
        /// </summary>
        public async static Task<List<BillDeliveryType>> Create(BillDeliveryType BillDeliveryType)
        {
            string col = "";
            string val = "";
            string log_val = "";
            string log_col = "";
            string log_details = "";

            await BusinessLogic.ValidateBeforePost(BillDeliveryType, Utils.CrudAction.Create);
            
            
            val = Utils.valNull(BillDeliveryType.BillDeliveryTypeName);
            col = col + ", " + "BillDeliveryTypeName";
            log_val = log_val + ", " + val;
            log_col = log_col + ", " + "BillDeliveryTypeName" + " = " + val;
            log_details = log_details + " AND " + "BillDeliveryTypeName" + "=" + val;
            
            
        
            val = Utils.valNull(BillDeliveryType.CreatedBy.ToString(),true);
            col = col + ", " + "CreatedBy";
            log_val = log_val + ", " + val;
            log_col = log_col + ", " + "CreatedBy" + " = " + val;
            
            
        
            val = Utils.valNull(Utils.ToDateString(BillDeliveryType.CreatedOn));
            col = col + ", " + "CreatedOn";
            log_val = log_val + ", " + val;
            log_col = log_col + ", " + "CreatedOn" + " = " + val;
            
            
        
            // New rows always get NULL for UpdatedBy and UpdatedOn and 0 for IsDeleted.
            val = "NULL";
            col = col + ", " + "UpdatedBy";
            log_val = log_val + ", " + val;
            log_col = log_col + ", " + "UpdatedBy" + " = " + val;
            
            
        
            val = "NULL";
            col = col + ", " + "UpdatedOn";
            log_val = log_val + ", " + val;
            log_col = log_col + ", " + "UpdatedOn" + " = " + val;
            
            
        
            val = "0";
            col = col + ", " + "IsDeleted";
            log_val = log_val + ", " + val;
            log_col = log_col + ", " + "IsDeleted" + " = " + val;
            
            
        
            // Substring(2) and Substring(5) drop the leading ", " and " AND ", and every
            // Environment.NewLine sequence is removed from the filter.
            SqlDataReader dr = await Utils.I("BillDeliveryType", col.Substring(2), log_val.Substring(2), log_col.Substring(2), log_details.Substring(5).Replace(Environment.NewLine, ""));
            return (DTO.BillDeliveryType(dr));
        }
        /// <summary>
        /// Sets only the fields whose valNull text differs from the stored row; CreatedBy and
        /// CreatedOn are never compared.
        /// </summary>
        public async static Task<List<BillDeliveryType>> Edit(BillDeliveryType BillDeliveryType)
        {
            string col = "";
            string val = "";
            string log_val = "";

            await BusinessLogic.ValidateBeforePost(BillDeliveryType, Utils.CrudAction.Edit);

            col = "";
            val = "";
            log_val = "";
            // Throws on a missing row, a stale version or a refused ownership check before any
            // comparison.
            BillDeliveryType prev_BillDeliveryType = await GetPrevious(BillDeliveryType);

            val = Utils.valNull(BillDeliveryType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // For EntryID 7 this builds " AND EntryID = " followed by valNull's text; Substring(5)
            // later leaves "EntryID = " and that text.
            log_val = log_val + " AND " + "EntryID" + " = " + val;


            val = Utils.valNull(BillDeliveryType.BillDeliveryTypeName);
            if (Utils.valNull(BillDeliveryType.BillDeliveryTypeName) != Utils.valNull(prev_BillDeliveryType.BillDeliveryTypeName)) col = col + ", " + "BillDeliveryTypeName" + " = " + val;

            

            val = Utils.valNull(BillDeliveryType.UpdatedBy.ToString(), true);
            if (Utils.valNull(BillDeliveryType.UpdatedBy.ToString(), true) != Utils.valNull(prev_BillDeliveryType.UpdatedBy.ToString(), true)) col = col + ", " + "UpdatedBy" + " = " + val;

            

            val = Utils.valNull(Utils.ToDateString(BillDeliveryType.UpdatedOn));
            if (Utils.valNull(Utils.ToDateString(BillDeliveryType.UpdatedOn)) != Utils.valNull(Utils.ToDateString(prev_BillDeliveryType.UpdatedOn))) col = col + ", " + "UpdatedOn" + " = " + val;

            

            val = Utils.valNull(BillDeliveryType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Utils.valNull(BillDeliveryType.IsDeleted.ToString(CultureInfo.InvariantCulture), true) != Utils.valNull(prev_BillDeliveryType.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) col = col + ", " + "IsDeleted" + " = " + val;

            if (col == "")
            {
                return null; // nothing to update
            }
            SqlDataReader dr = await Utils.K("BillDeliveryType", col.Substring(2), log_val.Substring(5).Replace(Environment.NewLine, ""));
            return (DTO.BillDeliveryType(dr));
        }
        public async static Task<int> Delete(BillDeliveryType BillDeliveryType)
        {
            await BusinessLogic.ValidateBeforePost(BillDeliveryType, Utils.CrudAction.Delete);
            string col = "";
            string val = "";

            // Called for its checks only: Delete reaches Utils.M only if GetPrevious returns
            // without throwing.
            BillDeliveryType prev_BillDeliveryType = await GetPrevious(BillDeliveryType);
            val = BillDeliveryType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(val)) val = "NULL";
            col = col + " AND " + "EntryID" + " = " + val;
            int result = await Utils.M("BillDeliveryType", col.Substring(5).Replace(Environment.NewLine, ""));
            return result;
        }
        /// <summary>
        /// Returns the stored row only after it passes the existence, version and ownership rules;
        /// any failure throws.
        /// </summary>
        private async static Task<BillDeliveryType> GetPrevious(BillDeliveryType entity)
        {
            List<BillDeliveryType> existing = await BillDeliveryType(entity.EntryID);
            if (existing == null || existing.Count != 1)
                throw new Exception("Record not found.");
            BillDeliveryType previous = existing[0];
            if (previous.SysRowVersion != entity.SysRowVersion)
                throw new Exception("This record has been changed by another user. Please reload and try again.");

            if (entity.UpdatedBy.HasValue && previous.CreatedBy.HasValue && previous.CreatedBy.Value != entity.UpdatedBy.Value)
            {
                // An AdminUserID config entry holding the updater's id returns at once and skips
                // the creator lookup.
                List<Config> config = await DTO.Config("SELECT * FROM Config WHERE ConfigName = 'AdminUserID' AND ConfigValue = '" + entity.UpdatedBy.Value.ToString() + "'");
                if (config != null && config.Count > 0)
                    return previous;

                // Asks UserData_ALL for one row, page 1 and size 1, matching the creator's
                // EntryID, and passes the session user and session id. The default text NULL
                // stands in for a missing session value.
                List<UserData> creator = await DTO.UserData("EXEC UserData_ALL @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @whereClause = 'EntryID = " + previous.CreatedBy.Value.ToString() + "', @PageNumber = " + "1" + ", @PageSize = " + "1");
                // If the creator is not found, is inactive or is deleted, no permission check runs
                // and the row is returned.
                if (creator != null && creator.Count > 0 && creator[0].IsActive && !creator[0].IsDeleted)
                {
                    // dbo.CanEditRecordOf receives the updater, then the creator. A result of 0,
                    // or no row at all, throws.
                    DataTable permission = await Utils.GetDTAsync("SELECT dbo.CanEditRecordOf(" + entity.UpdatedBy.Value.ToString() + ", " + previous.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change a record created by another user.");
                }
            }
            return previous;
        }
    }
}
