/*
 * Reads corporate tax classifications, and creates, updates, deletes and reads corporate types, by
 * concatenating SQL fragments and passing them to Utils helpers, then mapping each returned reader
 * through DTO. Create, update and delete all call BusinessLogic.ValidateBeforePost first. Update
 * and delete then call GetOriginal, which reloads the row by EntryID and enforces a SysRowVersion
 * match. When the updater is not the creator, GetOriginal also checks configuration and user
 * tables before allowing the change. Update compares every posted column with the stored one,
 * sends only those that differ, and returns null when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        #region CorporateTaxClassification 
        /// <summary>
        /// Paged read of tax classifications: the name string goes to ALL as its first argument,
        /// together with From and Limit.
        /// </summary>
        public static async Task<List<Models.CorporateTaxClassification>> CorporateTaxClassification(string TaxClassificationName, int From, int Limit)
        {
            SqlDataReader DR = null;
            DR = await Utils.V(Models.CorporateTaxClassification.ALL(TaxClassificationName, From, Limit));
            return DTO.CorporateTaxClassification(DR);
        }
        /// <summary>
        /// Condition is placed as given, after a space, between the ALL text and ' AND
        /// CorporateTypeFK=' followed by the key in invariant culture.
        /// </summary>
        public static async Task<List<Models.CorporateTaxClassification>> CorporateTaxClassification(string TaxClassificationName, string Condition, int CorporateTypeFK, int From, int Limit)
        {
            SqlDataReader DR = null;
            DR = await Utils.V(Models.CorporateTaxClassification.ALL(TaxClassificationName, From, Limit) + " " + Condition + " AND CorporateTypeFK=" + CorporateTypeFK.ToString(CultureInfo.InvariantCulture));
            return DTO.CorporateTaxClassification(DR);
        }
        /// <summary>
        /// The condition is appended directly after the ALL text, and only when IsFilterCondition
        /// accepts it; otherwise 'Invalid filter' is thrown.
        /// </summary>
        public static async Task<List<Models.CorporateTaxClassification>> CorporateTaxClassification(string TaxClassificationName, int From, int Limit, string Condition)
        {
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            SqlDataReader DR = null;
            DR = await Utils.V(Models.CorporateTaxClassification.ALL(TaxClassificationName, From, Limit) + Condition);
            return DTO.CorporateTaxClassification(DR);
        }
        #endregion


        #region Create  
        /// <summary>
        /// Each column contributes to four parallel fragments: the column list, the value list,
        /// 'column=value' pairs and an ' AND ' condition list. All four are passed to Utils.I with
        /// the table name. Only CorporateTypeName and ParentFK enter the condition list.
        /// </summary>
        public static async Task<List<Models.CorporateType>> CorporateType(CorporateType Data)
        {
            SqlDataReader DR = null;
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Create);
            try
            {
                string Fields, Items, ItemValues, FieldItemValues, FieldValues;
                Fields = ""; Items = ""; ItemValues = ""; FieldValues = ""; FieldItemValues = "";

                // Every fragment starts with its separator so that the first one can be removed at
                // the end. For example, FieldItemValues becomes ' AND CorporateTypeName=<name> AND
                // ParentFK=<parent>', whose first five characters are later stripped.
                FieldValues = Utils.valNull(Data.CorporateTypeName);
                FieldItemValues += " AND CorporateTypeName=" + FieldValues;
                ItemValues += ", " + FieldValues;
                Fields += ", CorporateTypeName";
                Items += ", CorporateTypeName=" + FieldValues;


                FieldValues = Utils.valNull(Data.ParentFK.ToString(), true);
                FieldItemValues += " AND ParentFK=" + FieldValues;
                ItemValues += ", " + FieldValues;
                Fields += ", ParentFK";
                Items += ", ParentFK=" + FieldValues;


                FieldValues = Utils.valNull(Data.AcctOfficer.ToString(), true);
                ItemValues += ", " + FieldValues;
                Fields += ", AcctOfficer";
                Items += ", AcctOfficer=" + FieldValues;


                FieldValues = Utils.valNull(Data.CreatedBy.ToString(), true);
                ItemValues += ", " + FieldValues;
                Fields += ", CreatedBy";
                Items += ", CreatedBy=" + FieldValues;


                FieldValues = Utils.valNull(Utils.ToDateString(Data.CreatedOn));
                ItemValues += ", " + FieldValues;
                Fields += ", CreatedOn";
                Items += ", CreatedOn=" + FieldValues;


                // On create, UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as
                // 0, whatever the posted object holds.
                FieldValues = "NULL";
                ItemValues += ", " + FieldValues;
                Fields += ", UpdatedBy";
                Items += ", UpdatedBy=" + FieldValues;


                FieldValues = "NULL";
                ItemValues += ", " + FieldValues;
                Fields += ", UpdatedOn";
                Items += ", UpdatedOn=" + FieldValues;


                FieldValues = "0";
                ItemValues += ", " + FieldValues;
                Fields += ", IsDeleted";
                Items += ", IsDeleted=" + FieldValues;

                // Substring(2) and Substring(5) drop the leading ', ' and ' AND '; in the
                // condition text every '@' is turned into a single quote before the call.
                DR = await Utils.I("CorporateTypes", Fields.Substring(2), ItemValues.Substring(2), Items.Substring(2), FieldItemValues.Substring(5).Replace("@", "'"));
            }
            catch (Exception) { throw; }

            return DTO.CorporateType(DR);
        }
        #endregion


        #region Update 
        /// <summary>
        /// Update overload, selected by the extra bool, whose value is not read. Returns null when
        /// no column differs, so callers must handle a null list.
        /// </summary>
        public static async Task<List<Models.CorporateType>> CorporateType(CorporateType Data, bool Update)
        {
            SqlDataReader DR = null;
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Edit);
            string FieldValues = "";   
            try
            {
                string Fields = "", Items = "", CorporateTypeOriginalValue = "";

                // GetOriginal throws on a missing row, a version mismatch or a refused permission,
                // so nothing below runs in those cases; the stored copy is kept in
                // CorporateTypeOriginalValues as the comparison baseline.
                CorporateType CorporateType = await CRUD.GetOriginal(Data);
                CorporateType CorporateTypeOriginalValues = CorporateType;
                CorporateType = null;

                // EntryID only forms the WHERE text; it never enters the SET list.
                FieldValues = Utils.valNull(Data.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                Fields += " AND EntryID=" + FieldValues;
                 
                // Both sides go through the same valNull call so that they compare in the same
                // form. A column enters Items only when the posted text differs from the stored
                // text; for example, ParentFK 4 posted against 2 stored adds ', ParentFK=' with
                // the posted value.
                FieldValues = Utils.valNull(Data.CorporateTypeName);
                CorporateTypeOriginalValue = Utils.valNull(CorporateTypeOriginalValues.CorporateTypeName);
                if (FieldValues != CorporateTypeOriginalValue)
                {
                    Items += ", CorporateTypeName=" + FieldValues;
                } 
                FieldValues = Utils.valNull(Data.ParentFK.ToString(), true);
                CorporateTypeOriginalValue = Utils.valNull(CorporateTypeOriginalValues.ParentFK.ToString(), true);
                if (FieldValues != CorporateTypeOriginalValue)
                {
                    Items += ", ParentFK=" + FieldValues;
                } 
                FieldValues = Utils.valNull(Data.AcctOfficer.ToString(), true);
                CorporateTypeOriginalValue = Utils.valNull(CorporateTypeOriginalValues.AcctOfficer.ToString(), true);
                if (FieldValues != CorporateTypeOriginalValue)
                {
                    Items += ", AcctOfficer=" + FieldValues;
                } 
                FieldValues = Utils.valNull(Data.UpdatedBy.ToString(), true);
                CorporateTypeOriginalValue = Utils.valNull(CorporateTypeOriginalValues.UpdatedBy.ToString(), true);
                if (FieldValues != CorporateTypeOriginalValue)
                {
                    Items += ", UpdatedBy=" + FieldValues;
                }
                FieldValues = Utils.valNull(Utils.ToDateString(Data.UpdatedOn));
                CorporateTypeOriginalValue = Utils.valNull(Utils.ToDateString(CorporateTypeOriginalValues.UpdatedOn));
                if (FieldValues != CorporateTypeOriginalValue)
                {
                    Items += ", UpdatedOn=" + FieldValues;
                }
                FieldValues = Utils.valNull(Data.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                CorporateTypeOriginalValue = Utils.valNull(CorporateTypeOriginalValues.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
                if (FieldValues != CorporateTypeOriginalValue)
                {
                    Items += ", IsDeleted=" + FieldValues;
                }
                // Empty Items means no column changed, so no call is made and null is returned.
                if (Items == "") return null;

                // Substring(2) drops the first ', ' and Substring(5) the leading ' AND ', so the
                // WHERE text becomes 'EntryID=<value>', with any '@' turned into a single quote.
                DR = await Utils.K("CorporateTypes", Items.Substring(2), Fields.Substring(5).Replace("@", "'")); 
            }
            catch (Exception) { throw; }

            return DTO.CorporateType(DR);
        }
        #endregion 
         

        #region Delete 
        /// <summary>
        /// Delete overload, selected by the int parameter, whose value is not read; it returns the
        /// integer from Utils.M.
        /// </summary>
        public static async Task<int> CorporateType(CorporateType Data, int DeleteInt)
        { 
            await BusinessLogic.ValidateBeforePost(Data, Utils.CrudAction.Delete);
            try
            {
                string Fields = "";

                // Only GetOriginal's checks matter here; the row it returns is discarded.
                CorporateType CorporateType = await CRUD.GetOriginal(Data);
                CorporateType = null;


                string EntryID = Data.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(EntryID)) EntryID = "NULL";
                // Once ' AND ' is stripped, the WHERE text is just 'EntryID=<id>', with any '@'
                // replaced by a single quote.
                Fields += " AND EntryID=" + EntryID;
                 
                return await Utils.M("CorporateTypes", Fields.Substring(5).Replace("@", "'")); 
            }
            catch (Exception) { throw; }
        }
        #endregion

        #region Basic CRUD Members   
        /// <summary>
        /// Gets the stored corporate type and verifies it against the posted one.
        /// </summary>
        /// <param name="Data">The posted corporate type.</param>
        /// <returns>The stored corporate type.</returns>
        /// <exception cref="Exception">Number Of Retrieved Records Should Be Equal To 1</exception>
        public static async Task<CorporateType> GetOriginal(CorporateType Data)
        {
            List<CorporateType> CorporateType = await CRUD.CorporateType(Data.EntryID);
            // Zero rows and more than one row both throw, so only a single match by EntryID
            // passes.
            if (CorporateType == null || CorporateType.Count != 1) throw new Exception("Number Of Retrieved Records Should Be Equal To 1");

            // Concurrency Check 
            CorporateType DataOriginal = CorporateType[0];
            if (DataOriginal.SysRowVersion != Data.SysRowVersion) throw new Exception("ErrorMsg_ConcurrencyCheck");

            // Suspicious actions detection:
            // the item is being changed by a user other than the one who created it
            if (Data.UpdatedBy.HasValue && DataOriginal.CreatedBy.HasValue && DataOriginal.CreatedBy.Value != Data.UpdatedBy.Value)
            {
                // Any row returned for the updater ends the checks and allows the change, whatever
                // the Administrator value in it.
                List<Config> Config = await DTO.Config("SELECT Administrator FROM vwSysUsersSimpleData WHERE UserEntryID = " + Data.UpdatedBy.Value + "");
                if (Config != null && Config.Count > 0) return DataOriginal;

                // Looks up the creator through spUserAuthenticationByEntryID using the current
                // session's user and session IDs; missing session values are sent as empty
                // strings.
                List<UserData> UserData = await DTO.UserData("spUserAuthenticationByEntryID @User=" + Utils.GetSessionValue<string>(Sessions.UserEntryID, "") + ", @SessionID=" + Utils.GetSessionValue<string>(Sessions.SessionID, "") + ", @AuthUserID=" + DataOriginal.CreatedBy.Value + ", @UseSP=" + 1 + ", @RaiseException=" + 1 + "");

                // Creator of the item is still active and not deleted
                if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                {
                    // Reads a type-2 configuration value keyed by the updater and the creator. No
                    // row, or a first cell of '0', throws SUSPICIOUS_SETUP_CANNOT_ACTION_ITEM, and
                    // any other value allows the change. When the creator is not found, is
                    // inactive or is deleted, this check is skipped and the change is allowed.
                    DataTable DT = await Utils.GetDTAsync("SELECT ValueInt FROM [dbo].vwStdConfigurationValues WHERE (CfgConfigurationTypeEntryID = 2) AND CfgCodeEntryID = " + Data.UpdatedBy.Value + " AND StdCurrencyEntryID = " + DataOriginal.CreatedBy.Value + "", false, "", "");
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("SUSPICIOUS_SETUP_CANNOT_ACTION_ITEM");
                    }
                    DT = null;
                }
                Config = null;
                UserData = null;
            }
            return DataOriginal;
        }

        /// <summary>
        /// Corporate  types.
        /// </summary>
        /// <returns>List&lt;CorporateType&gt;.</returns>
        public static async Task<List<CorporateType>> CorporateType()
        {
            SqlDataReader DR = null;
            DR = await Utils.V(Models.CorporateType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)); 
            return DTO.CorporateType(DR);
        }
        /// <summary>
        /// Gets the corporate type.
        /// </summary>
        /// <param name="EntryID">The entry identifier.</param>
        /// <returns>List&lt;CorporateType&gt;.</returns>
        public static async Task<List<CorporateType>> CorporateType(int EntryID)
        {
            // Passes the EntryID text as the single argument to ALL; GetOriginal relies on this
            // overload for its one-row lookup.
            SqlDataReader DR = null;
            DR = await Utils.V(Models.CorporateType.ALL(EntryID.ToString(CultureInfo.InvariantCulture))); 
            return DTO.CorporateType(DR);
        }
        #endregion
    }
}
