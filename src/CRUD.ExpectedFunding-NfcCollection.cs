/*
 * Loads, edits, creates and deletes NfcCollection records, and exposes one filtered
 * ExpectedFunding lookup. Create, Update and Delete each run BusinessLogic.ValidateBeforePost
 * first. Update and Delete then load the stored row through the checking NfcCollection overload,
 * which throws on a missing row, a stale row version or a failed editor check. Each write builds
 * its strings from Models.AD constants and field values rendered by Utils.valNull, trims their
 * leading characters, and hands them to Utils.K, Utils.I or Utils.M together with
 * Utils.val_logTable.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>  
        /// Get  
        /// </summary>  
        public static async Task<List<ExpectedFunding>> ExpectedFunding(string whereClause, int pageIndex, int pageSize, string extraClause)
        {
            // extraClause is appended raw to the query text, so it is checked by IsFilterCondition
            // first and rejected before anything is sent.
            if (!IsFilterCondition(extraClause)) throw new Exception("Invalid filter");
            return DTO.ExpectedFunding(await Utils.V(ErpWeb.Services.Models.ExpectedFunding.ALL(whereClause, pageIndex, pageSize) + extraClause));
        }


        public static async Task<List<NfcCollection>> Update(NfcCollection _NfcCollection)
        {
            await BusinessLogic.ValidateBeforePost(_NfcCollection, Utils.CrudAction.Edit);
            string sql = "";
            string aq = "";
            string ControlValue = "";
            string PrevValue = "";
            NfcCollection OldValue;
            // The checking overload throws unless exactly one row matches, its SysRowVersion
            // equals the posted one, and the editor passes the creator checks, so the comparisons
            // below always run against a current stored copy.
            OldValue = await NfcCollection(_NfcCollection);
            // EntryID goes only into aq as the key and is never compared, so Update cannot change
            // the key.
            ControlValue = Utils.valNull(_NfcCollection.EntryID.ToString(CultureInfo.InvariantCulture), true); aq = aq + Models.AD._C5 + ControlValue;
            ControlValue = Utils.valNull(_NfcCollection.NfcCollectorFK.ToString(CultureInfo.InvariantCulture), true);
            PrevValue = Utils.valNull(OldValue.NfcCollectorFK.ToString(CultureInfo.InvariantCulture), true);
            // Each field is compared as the string Utils.valNull produces for the new and old
            // values, and only differing fields are appended. For example, if only Notes differs,
            // sql ends up holding just the _CB piece and the new Notes value.
            if (ControlValue != PrevValue) sql += Models.AD._C6 + ControlValue;
            ControlValue = Utils.valNull(_NfcCollection.FixedAmount.ToString(CultureInfo.InvariantCulture), true);
            PrevValue = Utils.valNull(OldValue.FixedAmount.ToString(CultureInfo.InvariantCulture), true);
            if (ControlValue != PrevValue) sql += Models.AD._C7 + ControlValue;
            ControlValue = Utils.valNull(Utils.ToDateString(_NfcCollection.CollectionStartDate)); PrevValue = Utils.valNull(Utils.ToDateString(OldValue.CollectionStartDate));
            if (ControlValue != PrevValue) sql += Models.AD._C8 + ControlValue;
            ControlValue = Utils.valNull(Utils.ToDateString(_NfcCollection.CollectionEndDate)); PrevValue = Utils.valNull(Utils.ToDateString(OldValue.CollectionEndDate));
            if (ControlValue != PrevValue) sql += Models.AD._C9 + ControlValue;
            ControlValue = Utils.valNull(_NfcCollection.UserDeviceFK.ToString(), true); PrevValue = Utils.valNull(OldValue.UserDeviceFK.ToString(), true);
            if (ControlValue != PrevValue) sql += Models.AD._CA + ControlValue;
            ControlValue = Utils.valNull(_NfcCollection.Notes); PrevValue = Utils.valNull(OldValue.Notes);
            if (ControlValue != PrevValue) sql += Models.AD._CB + ControlValue;
            // CreatedBy and CreatedOn are not compared here, so an edit never rewrites them.
            // UpdatedBy and UpdatedOn are written only when they differ from the stored values.
            ControlValue = Utils.valNull(_NfcCollection.UpdatedBy.ToString(), true); PrevValue = Utils.valNull(OldValue.UpdatedBy.ToString(), true);
            if (ControlValue != PrevValue) sql += Models.AD._CC + ControlValue;
            ControlValue = Utils.valNull(Utils.ToDateString(_NfcCollection.UpdatedOn)); PrevValue = Utils.valNull(Utils.ToDateString(OldValue.UpdatedOn));
            if (ControlValue != PrevValue) sql += Models.AD._CD + ControlValue;
            ControlValue = Utils.valNull(_NfcCollection.IsDeleted.ToString(CultureInfo.InvariantCulture), true); PrevValue = Utils.valNull(OldValue.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ControlValue != PrevValue) sql += Models.AD._CE + ControlValue;
            // When no field differs, nothing is sent and callers get null instead of a list, so
            // they must handle null as "no change".
            if (sql == "" )
            {
                return null;
            }


            // Substring(2) and Substring(5) drop the leading characters of the first appended
            // piece. The empty check above keeps sql from being empty here. aq always holds the
            // EntryID piece, and _Cl is replaced by _Cm in the key before the call.
            var DT = DTO.NfcCollection(await Utils.K(Utils.val_logTable, sql.Substring(2), aq.Substring(5).Replace(Models.AD._Cl, Models.AD._Cm)));
            return DT;
        }

        /// <summary>  
        /// Add  
        /// </summary>  
        public static async Task<List<NfcCollection>> Create(NfcCollection _NfcCollection)
        {
            await BusinessLogic.ValidateBeforePost(_NfcCollection, Utils.CrudAction.Create);

            string sql;
            string aq;
            string fieldValue;
            string values;
            string assignments;
            sql = ""; aq = "";
            fieldValue = ""; values = ""; assignments = "";
            // Four strings are built in the same field order: aq holds only NfcCollectorFK, values
            // holds the values, sql holds the column pieces and assignments holds the
            // column-and-value pairs. Their orders must stay aligned, or values land in the wrong
            // columns.
            fieldValue = Utils.valNull(_NfcCollection.NfcCollectorFK.ToString(CultureInfo.InvariantCulture), true); aq = aq + Models.AD._CF + fieldValue; values = values + Models.AD._D2 + fieldValue; sql += Models.AD._CG; assignments = assignments + Models.AD._C6 + fieldValue;
            fieldValue = Utils.valNull(_NfcCollection.FixedAmount.ToString(CultureInfo.InvariantCulture), true); values = values + Models.AD._D2 + fieldValue; sql += Models.AD._CH; assignments = assignments + Models.AD._C7 + fieldValue;
            fieldValue = Utils.valNull(Utils.ToDateString(_NfcCollection.CollectionStartDate)); values = values + Models.AD._D2 + fieldValue; sql += Models.AD._CI; assignments = assignments + Models.AD._C8 + fieldValue;
            fieldValue = Utils.valNull(Utils.ToDateString(_NfcCollection.CollectionEndDate)); values = values + Models.AD._D2 + fieldValue; sql += Models.AD._CJ; assignments = assignments + Models.AD._C9 + fieldValue;
            fieldValue = Utils.valNull(_NfcCollection.UserDeviceFK.ToString(), true); values = values + Models.AD._D2 + fieldValue; sql += Models.AD._CK; assignments = assignments + Models.AD._CA + fieldValue;
            fieldValue = Utils.valNull(_NfcCollection.Notes); values = values + Models.AD._D2 + fieldValue; sql += Models.AD._CL; assignments = assignments + Models.AD._CB + fieldValue;
            fieldValue = Utils.valNull(_NfcCollection.CreatedBy.ToString(),true); values = values + Models.AD._D2 + fieldValue; sql += Models.AD._CM; assignments = assignments + Models.AD._D0 + fieldValue;
            fieldValue = Utils.valNull(Utils.ToDateString(_NfcCollection.CreatedOn)); values = values + Models.AD._D2 + fieldValue; sql += Models.AD._CN; assignments = assignments + Models.AD._D1 + fieldValue;
            // The last three columns ignore the incoming object. UpdatedBy and UpdatedOn always
            // get _ED and IsDeleted always gets _EJ, so a new record never starts with update or
            // delete data from the client.
            fieldValue = Models.AD._ED; values = values + Models.AD._D2 + fieldValue; sql += Models.AD._CO; assignments = assignments + Models.AD._CC + fieldValue;
            fieldValue = Models.AD._ED; values = values + Models.AD._D2 + fieldValue; sql += Models.AD._CP; assignments = assignments + Models.AD._CD + fieldValue;
            fieldValue = Models.AD._EJ; values = values + Models.AD._D2 + fieldValue; sql += Models.AD._CQ; assignments = assignments + Models.AD._CE + fieldValue;
            // Every piece starts with a joining prefix, so each string is trimmed by the prefix
            // length before the call. The result is converted by DTO.NfcCollection.
            var DT = DTO.NfcCollection(await Utils.I(Utils.val_logTable, sql.Substring(2), values.Substring(2), assignments.Substring(2), aq.Substring(5).Replace(Models.AD._Cl, Models.AD._Cm)));
            return DT;
        }
        /// <summary>  
        /// Delete  
        /// </summary>  
        public static async Task<int> Delete(NfcCollection NfcCollectionReponse)
        {
            await BusinessLogic.ValidateBeforePost(NfcCollectionReponse, Utils.CrudAction.Delete);
            string ControlValue = "";
            // The stored row is not used to build the delete. The lookup runs for its checks, so
            // the delete goes ahead only when the row exists, is current and the editor passes the
            // creator checks.
            var OldValue = await NfcCollection(NfcCollectionReponse);
            ControlValue = NfcCollectionReponse.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ControlValue)) ControlValue = Models.AD._ED;
            string sql = ""; sql = sql + Models.AD._C5 + ControlValue;
            // The key is trimmed and has _Cl replaced by _Cm, as in Update. The int from Utils.M
            // is returned to the caller as it is.
            var lastInsertId = await Utils.M(Utils.val_logTable, sql.Substring(5).Replace(Models.AD._Cl, Models.AD._Cm));
            return lastInsertId;
        }
        /// <summary>  
        /// Get all NfcCollection  
        /// </summary>  
        public static async Task<List<NfcCollection>> NfcCollection()
        {
            // Uses an empty where clause, page 1 and 25 rows. Use the paged overloads to get more.
            return DTO.NfcCollection(await Utils.V(ErpWeb.Services.Models.NfcCollection.ALL("",1,25)));
        }
        /// <summary>  
        /// Get NfcCollection by ID  
        /// </summary>  
        public static async Task<List<NfcCollection>> NfcCollection(int val_EntryID)
        {
            return DTO.NfcCollection(await Utils.V(Models.AD._D4 + val_EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>  
        /// Get NfcCollection by ID and check that it may be changed  
        /// </summary>  
        public static async Task<NfcCollection> NfcCollection(NfcCollection _NfcCollection)
        {
            List<NfcCollection> RT = await NfcCollection(_NfcCollection.EntryID);
            // Zero rows and more than one row both throw the same _D3 message.
            if (RT == null || RT.Count != 1) throw new Exception(Models.AD._D3);
            NfcCollection RO = RT[0];
            // A differing row version means the record was saved after the client read it, so the
            // edit or delete is refused rather than overwriting newer data.
            if (RO.SysRowVersion != _NfcCollection.SysRowVersion) throw new Exception(Models.AD._D7);
            // The creator checks run only when both UpdatedBy and CreatedBy are set and differ.
            // Editing your own record, or one with no creator, skips them.
            if (_NfcCollection.UpdatedBy.HasValue && RO.CreatedBy.HasValue == true && RO.CreatedBy.Value != _NfcCollection.UpdatedBy.Value)
            {
                var Config = await DTO.Config(Models.AD._D8 + _NfcCollection.UpdatedBy.Value.ToString() + Models.AD._D9);
                // Any Config row found for the editor returns at once and skips the user and
                // relation lookups.
                if (Config != null && Config.Count > 0)
                {
                    return RO;
                }
                List<UserData> ListUserEntry = await DTO.UserData(Models.AD._E0 + Utils.GetSessionValue(Sessions.UserEntryID, Models.AD._ED) + Models.AD._E1 + Utils.GetSessionValue(Sessions.SessionID, Models.AD._ED) + Models.AD._E2 + RO.CreatedBy.Value.ToString() + Models.AD._E3 + "1" + Models.AD._E4 + "1");
                // The relation lookup runs only when the creator is found as active and not
                // deleted. Otherwise the row is returned without it.
                if (ListUserEntry != null && ListUserEntry.Count > 0 && ListUserEntry[0].IsActive == true && ListUserEntry[0].IsDeleted == false)
                {
                    var dtParents = await Utils.GetDTAsync(Models.AD._E5 + _NfcCollection.UpdatedBy.Value.ToString() + Models.AD._D2 + RO.CreatedBy.Value.ToString() + Models.AD._E6, false, "", "");
                    // No result table, no rows, or a first cell equal to _EJ all throw _E7 and
                    // block the change.
                    if (dtParents == null || dtParents.Rows.Count == 0 || dtParents.Rows[0][0].ToString() == Models.AD._EJ ) throw new Exception(Models.AD._E7);
                    dtParents = null;
                }
                ListUserEntry = null;
            }
            return RO;
        }
    }
}
