using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<InspectionTypeFees>> EditInspectionTypeFees(InspectionTypeFees InspectionTypeFees)
        {
            await BusinessLogic.ValidateBeforePost(InspectionTypeFees, Utils.CrudAction.Edit);
            string Value = "";
            InspectionTypeFees OldModel = await GetInspectionTypeFeesByEntryID(InspectionTypeFees);
            SqlDataReader reader;
            string Error;
            string ValCol;
            string OldVal;
            Error = "";
            ValCol = "" + valNull(InspectionTypeFees.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Value += global::A.OTWB.B(1492638) + ValCol;
            ValCol = "" + valNull(InspectionTypeFees.InspectionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            OldVal = "" + valNull(OldModel.InspectionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (ValCol != OldVal) Error = Error + global::A.OTWB.B(1572107) + ValCol;
            ValCol = "" + valNull(InspectionTypeFees.InspectionFee.ToString(CultureInfo.InvariantCulture), true);
            OldVal = "" + valNull(OldModel.InspectionFee.ToString(CultureInfo.InvariantCulture), true);
            if (ValCol != OldVal)
            {
                Error = Error + global::A.OTWB.B(1572181) + ValCol;
            }
            ValCol = "" + valNull(InspectionTypeFees.CurrencyFK.ToString(), true);
            OldVal = "" + valNull(OldModel.CurrencyFK.ToString(), true);
            if (ValCol != OldVal) Error = Error + global::A.OTWB.B(1506558) + ValCol;
            ValCol = "" + valNull(InspectionTypeFees.FeeFrequencyFK.ToString(CultureInfo.InvariantCulture), true);
            OldVal = "" + valNull(OldModel.FeeFrequencyFK.ToString(CultureInfo.InvariantCulture), true);
            if (ValCol != OldVal) Error = Error + global::A.OTWB.B(1572251) + ValCol;
            ValCol = "" + valNull(ToDateString(InspectionTypeFees.StartDate));
            OldVal = "" + valNull(ToDateString(OldModel.StartDate));
            if (ValCol != OldVal) Error = Error + global::A.OTWB.B(1512847) + ValCol;
            ValCol = "" + valNull(ToDateString(InspectionTypeFees.EndDate));
            OldVal = "" + valNull(ToDateString(OldModel.EndDate));
            if (ValCol != OldVal) Error = Error + global::A.OTWB.B(1512926) + ValCol;
            ValCol = "" + valNull(InspectionTypeFees.RevenueFK.ToString(CultureInfo.InvariantCulture), true);
            OldVal = "" + valNull(OldModel.RevenueFK.ToString(CultureInfo.InvariantCulture), true);
            if (ValCol != OldVal) Error = Error + global::A.OTWB.B(1572313) + ValCol;
            ValCol = "" + valNull(InspectionTypeFees.PostingChartFK.ToString(), true);
            OldVal = "" + valNull(OldModel.PostingChartFK.ToString(), true);
            if (ValCol != OldVal) Error = Error + global::A.OTWB.B(1547666) + ValCol;
            ValCol = "" + valNull(InspectionTypeFees.UpdatedBy.ToString(), true);
            OldVal = "" + valNull(OldModel.UpdatedBy.ToString(), true);
            if (ValCol != OldVal) Error = Error + global::A.OTWB.B(1492412) + ValCol;
            ValCol = "" + valNull(ToDateString(InspectionTypeFees.UpdatedOn));
            OldVal = "" + valNull(ToDateString(OldModel.UpdatedOn));
            if (ValCol != OldVal) Error = Error + global::A.OTWB.B(1492464) + ValCol;
            ValCol = "" + valNull(InspectionTypeFees.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldVal = "" + valNull(OldModel.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ValCol != OldVal) Error = Error + global::A.OTWB.B(1492516) + ValCol;
            if (Error == "") return null;
            reader = await Utils.K(global::A.OTWB.B(1572342), Error.Substring(2), Value.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.InspectionTypeFees(reader);
        }
        public static async Task<int> DeleteInspectionTypeFees(InspectionTypeFees InspectionTypeFees)
        {
            await BusinessLogic.ValidateBeforePost(InspectionTypeFees, Utils.CrudAction.Delete);
            string Value = "";
            string IDs = "";
            var OldModel = await GetInspectionTypeFeesByEntryID(InspectionTypeFees);
            IDs = InspectionTypeFees.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(IDs))
            {
                IDs = global::A.OTWB.B(1525);
            }
            Value = Value + global::A.OTWB.B(1492638) + IDs;
            int intAffected = await Utils.M(global::A.OTWB.B(1572342), Value.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return intAffected;
        }

        private static async Task<InspectionTypeFees> GetInspectionTypeFeesByEntryID(InspectionTypeFees InspectionTypeFees)
        {
            var result = await CRUD.InspectionTypeFees(InspectionTypeFees.EntryID);
            if (result == null || result.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            var OldModel = result[0];
            if (OldModel.SysRowVersion != InspectionTypeFees.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            if (InspectionTypeFees.UpdatedBy != null && OldModel.CreatedBy != null && OldModel.CreatedBy.Value != InspectionTypeFees.UpdatedBy.Value)
            {
                var configs = await DTO.Config(global::A.OTWB.B(14533) + InspectionTypeFees.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (configs != null && configs.Count > 0) return OldModel;
                var users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + OldModel.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dtbl = await GetDTAsync(global::A.OTWB.B(1492892) + InspectionTypeFees.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + OldModel.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    if (dtbl == null || dtbl.Rows.Count == 0 || dtbl.Rows[0][0].ToString() == global::A.OTWB.B(1534)) throw new Exception(global::A.OTWB.B(1492988));
                    dtbl = null;
                }
                configs = null;
                users = null;
            }

            return OldModel;
        }

        #if REPEAT // built in CRUD.DiscountType-InspectionTypeFees.cs
        public static async Task<List<InspectionTypeFees>> InspectionTypeFees()
        {
            return DTO.InspectionTypeFees(await Utils.V(ErpWeb.Services.Models.InspectionTypeFees.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        #endif

        #if REPEAT // built in CRUD.DiscountType-InspectionTypeFees.cs
        public static async Task<List<InspectionTypeFees>> InspectionTypeFees(int entryID)
        {
            return DTO.InspectionTypeFees(await Utils.V(global::A.OTWB.B(1572391) + entryID.ToString(CultureInfo.InvariantCulture)));
        }
        #endif
        public static async Task<List<InspectionTypeFees>> InspectionTypeFeesByDate(string fromDateString, string toDateString)
        {
            if (fromDateString.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(fromDateString, out _)) throw new Exception(global::A.OTWB.B(1572514));
            if (toDateString.ToLower() != global::A.OTWB.B(1525) && !DateTime.TryParse(toDateString, out _)) throw new Exception(global::A.OTWB.B(1513186));
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(1572607) + fromDateString + global::A.OTWB.B(1512789) + toDateString);
            return DTO.InspectionTypeFees(reader);
        }

        public static async Task<List<InspectionTypeFees>> InspectionTypeFeesPaged(string whereClause, int pageNo, int pageSize)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.InspectionTypeFees.ALL(whereClause, pageNo, pageSize));
            return DTO.InspectionTypeFees(reader);
        }

        public static async Task<List<InspectionTypeFees>> InspectionTypeFeesPaged(string whereClause, string orderBy, int xUserEntryID, int pageNo, int pageSize)
        {
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.InspectionTypeFees.ALL(whereClause, pageNo, pageSize) + global::A.OTWB.B(1493668) + orderBy + global::A.OTWB.B(1493675) + xUserEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.InspectionTypeFees(reader);
        }

    }
}
