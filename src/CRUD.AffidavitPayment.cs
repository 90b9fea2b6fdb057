using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public partial class CRUD {

        #region AffidavitPayment CRUD
        public static async Task<List<AffidavitPayment>> Update(AffidavitPayment newData) {
            string insertValues = "", outputFieldValue = "", sValue, sValue1;
            AffidavitPayment data = await ExistingData(newData);

            sValue1 = ErpWeb.Services.MyCode.Utils.valNull(newData.EntryID.ToString(CultureInfo.InvariantCulture), true);
            outputFieldValue = outputFieldValue + " AND EntryID = " + sValue1;

            sValue = ErpWeb.Services.MyCode.Utils.valNull(data.AffidavitFK.ToString(CultureInfo.InvariantCulture), true);
            sValue1 = ErpWeb.Services.MyCode.Utils.valNull(newData.AffidavitFK.ToString(CultureInfo.InvariantCulture), true);
            if (sValue != sValue1) insertValues = insertValues + ", AffidavitFK = " + sValue1;

            sValue = ErpWeb.Services.MyCode.Utils.valNull(data.Amount.ToString(CultureInfo.InvariantCulture), true);
            sValue1 = ErpWeb.Services.MyCode.Utils.valNull(newData.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (sValue != sValue1) insertValues = insertValues + ", Amount = " + sValue1;

            sValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(data.TransDate));
            sValue1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(newData.TransDate));
            if (sValue != sValue1) insertValues = insertValues + ", TransDate = " + sValue1;

            sValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(data.ValueDate));
            sValue1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(newData.ValueDate));
            if (sValue != sValue1) insertValues = insertValues + ", ValueDate = " + sValue1;

            sValue = ErpWeb.Services.MyCode.Utils.valNull(data.BankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            sValue1 = ErpWeb.Services.MyCode.Utils.valNull(newData.BankAccountFK.ToString(CultureInfo.InvariantCulture), true);
            if (sValue != sValue1) insertValues = insertValues + ", BankAccountFK = " + sValue1;

            sValue = ErpWeb.Services.MyCode.Utils.valNull(data.PaidBy.ToString(), true);
            sValue1 = ErpWeb.Services.MyCode.Utils.valNull(newData.PaidBy.ToString(), true);
            if (sValue != sValue1) insertValues = insertValues + ", PaidBy = " + sValue1;

            sValue = ErpWeb.Services.MyCode.Utils.valNull(data.PaymentRef);
            sValue1 = ErpWeb.Services.MyCode.Utils.valNull(newData.PaymentRef);
            if (sValue != sValue1) insertValues = insertValues + ", PaymentRef = " + sValue1;

            sValue = ErpWeb.Services.MyCode.Utils.valNull(data.ReceiptRef);
            sValue1 = ErpWeb.Services.MyCode.Utils.valNull(newData.ReceiptRef);
            if (sValue != sValue1) insertValues = insertValues + ", ReceiptRef = " + sValue1;

            sValue = ErpWeb.Services.MyCode.Utils.valNull(data.Notes);
            sValue1 = ErpWeb.Services.MyCode.Utils.valNull(newData.Notes);
            if (sValue != sValue1) insertValues = insertValues + ", Notes = " + sValue1;

            sValue = ErpWeb.Services.MyCode.Utils.valNull(data.UpdatedBy.ToString(), true);
            sValue1 = ErpWeb.Services.MyCode.Utils.valNull(newData.UpdatedBy.ToString(), true);
            if (sValue != sValue1) insertValues = insertValues + ", UpdatedBy = " + sValue1;

            sValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(data.UpdatedOn));
            sValue1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(newData.UpdatedOn));
            if (sValue != sValue1) insertValues = insertValues + ", UpdatedOn = " + sValue1;

            sValue = ErpWeb.Services.MyCode.Utils.valNull(data.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sValue1 = ErpWeb.Services.MyCode.Utils.valNull(newData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sValue != sValue1) insertValues = insertValues + ", IsDeleted = " + sValue1;

            if (insertValues == "") {
                return null;
            } else {
                SqlDataReader Rdr = await ErpWeb.Services.MyCode.Utils.K(ErpWeb.Services.Models.AffidavitPayment.SP._update, insertValues.Substring(2), outputFieldValue.Substring(5).Replace("'NULL'", Strings.vNull));
                return DTO.AffidavitPayment(Rdr);
            }
        }

        public static async Task<int> Delete(AffidavitPayment obj) {
            string insertValues = "", outputFieldValue = "";
            AffidavitPayment data = await ExistingData(obj);
            outputFieldValue = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(outputFieldValue)) {
                outputFieldValue = Strings.vNull;
            }
            insertValues = insertValues + " AND EntryID = " + outputFieldValue;
            return await ErpWeb.Services.MyCode.Utils.GetExecAsync(ErpWeb.Services.Models.AffidavitPayment.SP._delete, insertValues.Substring(5).Replace("'NULL'", Strings.vNull));
        }

        private static async Task<AffidavitPayment> ExistingData(AffidavitPayment data) {
            List<AffidavitPayment> Rows = await AffidavitPayment(data.EntryID);
            if (Rows == null || Rows.Count != 1) throw new Exception(sMessages.errCouldNotLoadRecInGet);
            AffidavitPayment DBData = Rows[0];
            if (DBData.SysRowVersion != data.SysRowVersion) throw new Exception(sMessages.errWhileEditingRecRecordUpdatedByOtherUser);
            if (data.UpdatedBy != null && DBData.CreatedBy != null && DBData.CreatedBy.Value != data.UpdatedBy.Value) {
                List<UserData> userDataList = await DTO.UserData(
                    "Sp_GetDetailsByParams" +
                    " '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, Strings.vNull) + "'" +
                    ", '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, Strings.vNull) + "'" +
                    ", 'pkeyEmpID'" +
                    ", '" + DBData.CreatedBy.Value.ToString() + "'" +
                    ", 'AND,IsActive,IsDeleted'" +
                    ", '" + 1.ToString() +
                    "," + 1.ToString() + "'"
                    );
                if (userDataList != null && userDataList.Count > 0 && userDataList[0].IsActive && !userDataList[0].IsDeleted) {
                    DataTable dataTable = await ErpWeb.Services.MyCode.Utils.GetDTAsync(
                        "Select IsNull(dbo.fn_CheckIfUserNCanEditOtherUserV3('0','1','2','" + data.UpdatedBy.Value.ToString() + "', '" + DBData.CreatedBy.Value.ToString() + "', 'NA'), 'No') As CanUpdateV3", false, "", ""
                        );
                    if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == "No") {
                        throw new Exception(sMessages.errWhileViewingDataYouCanViewRecsOnlyOfEmployeeWithWhomYouAreLinked);
                    } else {
                        dataTable = null;
                    }
                }
                userDataList = null;
            }
            return DBData;
        }

        public static async Task<List<AffidavitPayment>> AffidavitPayment() {
            return DTO.AffidavitPayment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AffidavitPayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        #if REPEAT // built in CRUD.AffidavitFee-AffidavitPayment.cs
        public static async Task<List<AffidavitPayment>> AffidavitPayment(int entryId) {
            SqlDataReader rdr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM AffidavitPayment WHERE EntryID = " + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.AffidavitPayment(rdr);
        }
        #endif

        public static async Task<List<AffidavitPayment>> AffidavitPayment(string fieldName, string fieldValue) {
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            return DTO.AffidavitPayment(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM AffidavitPayment WHERE " + fieldName + " = " + fieldValue));
        }

        public static async Task<List<AffidavitPayment>> AffidavitPayment(string where, int pageIndex, int pageSize) {
            return DTO.AffidavitPayment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AffidavitPayment.ALL(where, pageIndex, pageSize)));
        }

        public static async Task<List<AffidavitPayment>> AffidavitPayment(string where, string fieldName, int fieldValue, int pageIndex, int pageSize) {
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            return DTO.AffidavitPayment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AffidavitPayment.ALL(where, pageIndex, pageSize) + " AND " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<AffidavitPayment>> AffidavitPayment(string where, int pageIndex, int pageSize, string orderByField) {
            if (!IsFilterCondition(orderByField)) throw new Exception("Invalid filter");
            return DTO.AffidavitPayment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AffidavitPayment.ALL(where, pageIndex, pageSize) + orderByField));
        }
        #endregion

    }
}
