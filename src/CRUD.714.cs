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
            OldValue = await NfcCollection(_NfcCollection);
            ControlValue = Utils.valNull(_NfcCollection.EntryID.ToString(CultureInfo.InvariantCulture), true); aq = aq + AD._C5 + ControlValue;
            ControlValue = Utils.valNull(_NfcCollection.NfcCollectorFK.ToString(CultureInfo.InvariantCulture), true);
            PrevValue = Utils.valNull(OldValue.NfcCollectorFK.ToString(CultureInfo.InvariantCulture), true);
            if (ControlValue != PrevValue) sql += AD._C6 + ControlValue;
            ControlValue = Utils.valNull(_NfcCollection.FixedAmount.ToString(CultureInfo.InvariantCulture), true);
            PrevValue = Utils.valNull(OldValue.FixedAmount.ToString(CultureInfo.InvariantCulture), true);
            if (ControlValue != PrevValue) sql += AD._C7 + ControlValue;
            ControlValue = Utils.valNull(Utils.ToDateString(_NfcCollection.CollectionStartDate)); PrevValue = Utils.valNull(Utils.ToDateString(OldValue.CollectionStartDate));
            if (ControlValue != PrevValue) sql += AD._C8 + ControlValue;
            ControlValue = Utils.valNull(Utils.ToDateString(_NfcCollection.CollectionEndDate)); PrevValue = Utils.valNull(Utils.ToDateString(OldValue.CollectionEndDate));
            if (ControlValue != PrevValue) sql += AD._C9 + ControlValue;
            ControlValue = Utils.valNull(_NfcCollection.UserDeviceFK.ToString(), true); PrevValue = Utils.valNull(OldValue.UserDeviceFK.ToString(), true);
            if (ControlValue != PrevValue) sql += AD._CA + ControlValue;
            ControlValue = Utils.valNull(_NfcCollection.Notes); PrevValue = Utils.valNull(OldValue.Notes);
            if (ControlValue != PrevValue) sql += AD._CB + ControlValue;
            ControlValue = Utils.valNull(_NfcCollection.UpdatedBy.ToString(), true); PrevValue = Utils.valNull(OldValue.UpdatedBy.ToString(), true);
            if (ControlValue != PrevValue) sql += AD._CC + ControlValue;
            ControlValue = Utils.valNull(Utils.ToDateString(_NfcCollection.UpdatedOn)); PrevValue = Utils.valNull(Utils.ToDateString(OldValue.UpdatedOn));
            if (ControlValue != PrevValue) sql += AD._CD + ControlValue;
            ControlValue = Utils.valNull(_NfcCollection.IsDeleted.ToString(CultureInfo.InvariantCulture), true); PrevValue = Utils.valNull(OldValue.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ControlValue != PrevValue) sql += AD._CE + ControlValue;
            if (sql == "" )
            {
                return null;
            }


            var DT = DTO.NfcCollection(await Utils.K(Utils.val_logTable, sql.Substring(2), aq.Substring(5).Replace(AD._Cl, AD._Cm)));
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
            fieldValue = Utils.valNull(_NfcCollection.NfcCollectorFK.ToString(CultureInfo.InvariantCulture), true); aq = aq + AD._CF + fieldValue; values = values + AD._D2 + fieldValue; sql += AD._CG; assignments = assignments + AD._C6 + fieldValue;
            fieldValue = Utils.valNull(_NfcCollection.FixedAmount.ToString(CultureInfo.InvariantCulture), true); values = values + AD._D2 + fieldValue; sql += AD._CH; assignments = assignments + AD._C7 + fieldValue;
            fieldValue = Utils.valNull(Utils.ToDateString(_NfcCollection.CollectionStartDate)); values = values + AD._D2 + fieldValue; sql += AD._CI; assignments = assignments + AD._C8 + fieldValue;
            fieldValue = Utils.valNull(Utils.ToDateString(_NfcCollection.CollectionEndDate)); values = values + AD._D2 + fieldValue; sql += AD._CJ; assignments = assignments + AD._C9 + fieldValue;
            fieldValue = Utils.valNull(_NfcCollection.UserDeviceFK.ToString(), true); values = values + AD._D2 + fieldValue; sql += AD._CK; assignments = assignments + AD._CA + fieldValue;
            fieldValue = Utils.valNull(_NfcCollection.Notes); values = values + AD._D2 + fieldValue; sql += AD._CL; assignments = assignments + AD._CB + fieldValue;
            fieldValue = Utils.valNull(_NfcCollection.CreatedBy.ToString(),true); values = values + AD._D2 + fieldValue; sql += AD._CM; assignments = assignments + AD._D0 + fieldValue;
            fieldValue = Utils.valNull(Utils.ToDateString(_NfcCollection.CreatedOn)); values = values + AD._D2 + fieldValue; sql += AD._CN; assignments = assignments + AD._D1 + fieldValue;
            fieldValue = AD._ED; values = values + AD._D2 + fieldValue; sql += AD._CO; assignments = assignments + AD._CC + fieldValue;
            fieldValue = AD._ED; values = values + AD._D2 + fieldValue; sql += AD._CP; assignments = assignments + AD._CD + fieldValue;
            fieldValue = AD._EJ; values = values + AD._D2 + fieldValue; sql += AD._CQ; assignments = assignments + AD._CE + fieldValue;
            var DT = DTO.NfcCollection(await Utils.I(Utils.val_logTable, sql.Substring(2), values.Substring(2), assignments.Substring(2), aq.Substring(5).Replace(AD._Cl, AD._Cm)));
            return DT;
        }
        /// <summary>  
        /// Delete  
        /// </summary>  
        public static async Task<int> Delete(NfcCollection NfcCollectionReponse)
        {
            await BusinessLogic.ValidateBeforePost(NfcCollectionReponse, Utils.CrudAction.Delete);
            string ControlValue = "";
            var OldValue = await NfcCollection(NfcCollectionReponse);
            ControlValue = NfcCollectionReponse.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ControlValue)) ControlValue = AD._ED;
            string sql = ""; sql = sql + AD._C5 + ControlValue;
            var lastInsertId = await Utils.M(Utils.val_logTable, sql.Substring(5).Replace(AD._Cl, AD._Cm));
            return lastInsertId;
        }
        /// <summary>  
        /// Get all NfcCollection  
        /// </summary>  
        public static async Task<List<NfcCollection>> NfcCollection()
        {
            return DTO.NfcCollection(await Utils.V(ErpWeb.Services.Models.NfcCollection.ALL("",1,25)));
        }
        /// <summary>  
        /// Get NfcCollection by ID  
        /// </summary>  
        public static async Task<List<NfcCollection>> NfcCollection(int val_EntryID)
        {
            return DTO.NfcCollection(await Utils.V(AD._D4 + val_EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>  
        /// Get NfcCollection by ID and check that it may be changed  
        /// </summary>  
        public static async Task<NfcCollection> NfcCollection(NfcCollection _NfcCollection)
        {
            List<NfcCollection> RT = await NfcCollection(_NfcCollection.EntryID);
            if (RT == null || RT.Count != 1) throw new Exception(AD._D3);
            NfcCollection RO = RT[0];
            if (RO.SysRowVersion != _NfcCollection.SysRowVersion) throw new Exception(AD._D7);
            if (_NfcCollection.UpdatedBy.HasValue && RO.CreatedBy.HasValue == true && RO.CreatedBy.Value != _NfcCollection.UpdatedBy.Value)
            {
                var Config = await DTO.Config(AD._D8 + _NfcCollection.UpdatedBy.Value.ToString() + AD._D9);
                if (Config != null)
                {
                    return RO;
                }
                List<UserData> ListUserEntry = await DTO.UserData(AD._E0 + Utils.GetSessionValue(Sessions.UserEntryID, AD._ED) + AD._E1 + Utils.GetSessionValue(Sessions.SessionID, AD._ED) + AD._E2 + RO.CreatedBy.Value.ToString() + AD._E3 + "1" + AD._E4 + "1");
                if (ListUserEntry != null && ListUserEntry.Count > 0 && ListUserEntry[0].IsActive == true && ListUserEntry[0].IsDeleted == false)
                {
                    var dtParents = await Utils.GetDTAsync(AD._E5 + _NfcCollection.UpdatedBy.Value.ToString() + AD._D2 + RO.CreatedBy.Value.ToString() + AD._E6, false, "", "");
                    if (dtParents == null || dtParents.Rows.Count == 0 || dtParents.Rows[0][0].ToString() == AD._EJ ) throw new Exception(AD._E7);
                    dtParents = null;
                }
                ListUserEntry = null;
            }
            return RO;
        }
    }
}
