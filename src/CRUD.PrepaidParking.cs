using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PrepaidParking>> EditAsync(PrepaidParking item)
        {
            string table = "zt_tblTActParkingPrepaid", query = "";
            PrepaidParking current;
            string edited = "", value = "", currentValue = "";

            //Validate the record first.
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Edit);

            current = await GetCurrentRecordAsync(item);

            edited = edited + global::A.OTWB.B(1492638) + MyCode.Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            value = MyCode.Utils.valNull(item.ParkingID.ToString(CultureInfo.InvariantCulture), true);
            currentValue = MyCode.Utils.valNull(current.ParkingID.ToString(CultureInfo.InvariantCulture), true);
                if (value != currentValue) query += global::A.OTWB.B(1796383) + value;
            value = MyCode.Utils.valNull(item.PrepaidParkingZoneFK.ToString(), true);
            currentValue = MyCode.Utils.valNull(current.PrepaidParkingZoneFK.ToString(), true);
                if (value != currentValue) query += global::A.OTWB.B(1794228) + value;
            value = MyCode.Utils.valNull(item.PrepaidDurationFK.ToString(), true);
            currentValue = MyCode.Utils.valNull(current.PrepaidDurationFK.ToString(), true);
                if (value != currentValue) query += global::A.OTWB.B(1795079) + value;
            value = MyCode.Utils.valNull(item.EndDate.ToDateString());
            currentValue = MyCode.Utils.valNull(current.EndDate.ToDateString());
                if (value != currentValue) query += global::A.OTWB.B(1512926) + value;
            value = MyCode.Utils.valNull(item.AuthorisedPhone.ToString(), true);
            currentValue = MyCode.Utils.valNull(current.AuthorisedPhone.ToString(), true);
                if (value != currentValue) query += global::A.OTWB.B(1796447) + value;
            value = MyCode.Utils.valNull(item.FaceValue.ToString(CultureInfo.InvariantCulture), true);
            currentValue = MyCode.Utils.valNull(current.FaceValue.ToString(CultureInfo.InvariantCulture), true);
                if (value != currentValue) query += global::A.OTWB.B(1796511) + value;
            value = MyCode.Utils.valNull(item.DiscountedValue.ToString(CultureInfo.InvariantCulture), true);
            currentValue = MyCode.Utils.valNull(current.DiscountedValue.ToString(CultureInfo.InvariantCulture), true);
                if (value != currentValue) query += global::A.OTWB.B(1796575) + value;
            value = MyCode.Utils.valNull(item.CurrencyFK.ToString(), true);
            currentValue = MyCode.Utils.valNull(current.CurrencyFK.ToString(), true);
                if (value != currentValue) query += global::A.OTWB.B(1506558) + value;
            value = MyCode.Utils.valNull(item.BillDetailsFK.ToString(), true);
            currentValue = MyCode.Utils.valNull(current.BillDetailsFK.ToString(), true);
                if (value != currentValue) query += global::A.OTWB.B(1547192) + value;
            value = MyCode.Utils.valNull(item.PostingChartFaceValueFK.ToString(), true);
            currentValue = MyCode.Utils.valNull(current.PostingChartFaceValueFK.ToString(), true);
                if (value != currentValue) query += global::A.OTWB.B(1796667) + value;
            value = MyCode.Utils.valNull(item.PostingChartDiscountedValueFK.ToString(), true);
            currentValue = MyCode.Utils.valNull(current.PostingChartDiscountedValueFK.ToString(), true);
                if (value != currentValue) query += global::A.OTWB.B(1796787) + value;
            value = MyCode.Utils.valNull(item.UpdatedBy.ToString(), true);
            currentValue = MyCode.Utils.valNull(current.UpdatedBy.ToString(), true);
                if (value != currentValue) query += global::A.OTWB.B(1492412) + value;
            value = MyCode.Utils.valNull(item.UpdatedOn.ToDateString());
            currentValue = MyCode.Utils.valNull(current.UpdatedOn.ToDateString());
                if (value != currentValue) query += global::A.OTWB.B(1492464) + value;
            value = MyCode.Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            currentValue = MyCode.Utils.valNull(current.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (value != currentValue) query += global::A.OTWB.B(1492516) + value;

            if (query == "") return null; //no changes?

            return DTO.PrepaidParking(await MyCode.Utils.K(table, query.Substring(2), edited.Substring(5).Replace("''", "NULL")));
        }

        public static async Task<int> DeleteAsync(PrepaidParking item)
        {
            string table = "zt_tblTActParkingPrepaid", query = "";
            PrepaidParking current;

            //Validate the record first.
            await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Delete);

            current = await GetCurrentRecordAsync(item);

            string entryID = item.EntryID.ToString(CultureInfo.InvariantCulture);

    if(String.IsNullOrEmpty(entryID)) {
        entryID=global::A.OTWB.B(1525);
    }
query+=global::A.OTWB.B(1492638) + entryID;
            
            return await MyCode.Utils.M(table, query.Substring(5).Replace("''", "NULL"));
        }

        /// <summary>
        /// Loads the stored record of the passed item and checks its row version and the rights of the updating user.
        /// </summary>
        /// <param name="item">Record about to be changed</param>
        /// <returns>The stored record</returns>
        private static async Task<PrepaidParking> GetCurrentRecordAsync(PrepaidParking item)
        {
            List<PrepaidParking> records = await PrepaidParking(item.EntryID);
            if (records == null || records.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            PrepaidParking current = records[0];
            if (current.SysRowVersion != item.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (configs != null && configs.Count > 0) return current;

                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString()
                    + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());

                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable rights = await MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    if (rights == null || rights.Rows.Count == 0 || rights.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }

            return current;
        }


        //START: RECORD BASED FUNCTIONS
        /// <summary>
        /// Returns available records in the target table with the default paging.
        /// </summary>
        /// <returns>PrepaidParking object</returns>
        public static async Task<List<PrepaidParking>> PrepaidParking()
        {
            return DTO.PrepaidParking(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PrepaidParking.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Returns all records belonging to the passed parent ID. This function doesnt support paging.
        /// </summary>
        /// <param name="ParkingID">Parent ID for the target</param>
        /// <returns>PrepaidParking object</returns>
        public static async Task<List<PrepaidParking>> PrepaidParking(int ParkingID)
        {
            return DTO.PrepaidParking(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1796897) + ParkingID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Returns the record belonging to the passed ID
        /// </summary>
        /// <param name="EntryID">ID of the target record</param>
        /// <returns>PrepaidParking object</returns>
        public static async Task<List<PrepaidParking>> PrepaidParking(string EntryID)
        {
            if (EntryID.ToLower() != "" && false == int.TryParse(EntryID, out var parsedEntryID)) {
                throw new Exception(global::A.OTWB.B(1797012));
            }
            return DTO.PrepaidParking(await ErpWeb.Services.MyCode.Utils.V(global::A.OTWB.B(1797091) + EntryID));
        }

        /// <summary>
        /// Returns all available records that fulfill passed criteria, with passed Paging feature.
        /// </summary>
        /// <param name="filterCriteria">SQL Query Text used to filter the result</param>
        /// <param name="pageSize">Used as TOP X in the first SQL Query</param>
        /// <param name="pageNo">Used as SKIP Y in the second SQL Query</param>
        /// <returns>PrepaidParking object</returns>
        public static async Task<List<PrepaidParking>> PrepaidParking(string filterCriteria, int pageSize, int pageNo)
        {
            return DTO.PrepaidParking(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PrepaidParking.ALL(filterCriteria, pageNo, pageSize)));
        }

        /// <summary>
        /// Returns all records belonging to the passed parent ID id, with passed SQL filtering and Paging feature
        /// </summary>
        /// <param name="filterCriteria">SQL Query Text used to filter the result</param>
        /// <param name="parentField">SQL Query Text placed before the parent ID</param>
        /// <param name="ParkingID">Parent ID for the target</param>
        /// <param name="pageSize">Used as TOP X in the first SQL Query</param>
        /// <param name="pageNo">Used as SKIP Y in the second SQL Query</param>
        /// <returns>PrepaidParking object</returns>
        public static async Task<List<PrepaidParking>> PrepaidParking(string filterCriteria, string parentField, int ParkingID, int pageSize, int pageNo)
        {
            if (!IsColumnName(parentField)) throw new ArgumentException("Invalid column name.", nameof(parentField));
            return DTO.PrepaidParking(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.PrepaidParking.ALL(filterCriteria, pageNo, pageSize) + global::A.OTWB.B(1493668) + parentField + global::A.OTWB.B(1493675) + ParkingID.ToString(CultureInfo.InvariantCulture)));
        }



    }
}
