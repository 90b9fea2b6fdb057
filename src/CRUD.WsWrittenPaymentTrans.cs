/*
 * Reads, updates and deletes WsWrittenPaymentTrans rows. Reads run a SQL text through V and map
 * the result with DTO.WsWrittenPaymentTrans. Update and delete both call
 * BusinessLogic.ValidateBeforePost first and then WsWrittenPaymentTransGetOldData. That method
 * reloads the stored row, rejects a stale SysRowVersion and checks whether the caller may edit
 * another user's record. Only after that does update write the changed columns through K, or
 * delete remove the row through M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using A;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models {
    public partial class CRUD {
        #region R_ ALL,Get Data + CRUD Actions

        /// <summary>
        /// Appends the invariant-culture EntryID to the B(2068144) text. Callers that expect a
        /// single row must check the count themselves, as the old-data check does.
        /// </summary>
        public static async Task<List<WsWrittenPaymentTrans>> WsWrittenPaymentTrans(int EntryID) {
            return DTO.WsWrittenPaymentTrans(await V(OTWB.B(2068144) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        /// <summary>
        /// Uses an empty filter with the shared default page number and page size.
        /// </summary>
        public static async Task<List<WsWrittenPaymentTrans>> WsWrittenPaymentTrans() {
            return DTO.WsWrittenPaymentTrans(await V(Models.WsWrittenPaymentTrans.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public static async Task<List<WsWrittenPaymentTrans>> WsWrittenPaymentTrans(string Filter, int Page, int RecordsPerPage) {
            return DTO.WsWrittenPaymentTrans(await V(Models.WsWrittenPaymentTrans.ALL(Filter, Page, RecordsPerPage)));
        }

        /// <summary>
        /// An empty text skips the length check, and anything over 150 characters throws before the
        /// database is reached. The text reaches the stored procedure through
        /// SingleQuotesExceptNull. A null SearchText fails at ToLower.
        /// </summary>
        public static async Task<List<WsWrittenPaymentTrans>> WsWrittenPaymentTransSearch(string SearchText) {
            if(SearchText.ToLower() != "") {
                if(SearchText.Length > 150) throw new Exception("Max 150 characters allowed for Search Filter");
            }
            return DTO.WsWrittenPaymentTrans(await V(
                  $"EXEC [dbo].[WsWrittenPaymentTrans_Search] {SingleQuotesExceptNull(SearchText)}"
             ));
        }

        /// <summary>
        /// Returns the stored copy of the row and acts as the gate for update and delete. It
        /// requires exactly one row for the EntryID and an equal SysRowVersion, so a caller holding
        /// an older copy gets an exception instead of writing over newer data.
        /// </summary>
        private static async Task<WsWrittenPaymentTrans> WsWrittenPaymentTransGetOldData(WsWrittenPaymentTrans Data) {
            var Rows = await WsWrittenPaymentTrans(Data.EntryID);
            if (Rows == null || Rows.Count != 1) throw new Exception(OTWB.B(1492669));
            var OldData = Rows[0];
            if (OldData.SysRowVersion != Data.SysRowVersion) throw new Exception(OTWB.B(1492740));

            // The permission check runs only when UpdatedBy and CreatedBy are both set and differ.
            // A user editing their own row, or a row with no creator, goes straight to the return.
            if (Data.UpdatedBy.HasValue && OldData.CreatedBy.HasValue && OldData.CreatedBy.Value != Data.UpdatedBy.Value) {
                // A Config row matched on UpdatedBy ends the check early and allows the edit.
                var Configs = await DTO.Config(OTWB.B(14533) + Data.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (Configs != null && Configs.Count > 0) return OldData;

                // The creator is looked up together with the current session's user and session
                // values. If no active, non-deleted user comes back, the function check is skipped
                // and the edit is allowed.
                var Users = await DTO.UserData(OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + OldData.CreatedBy.Value.ToString() + OTWB.B(16452) + 1 + OTWB.B(16477) + 1);
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted) {
                    // The database function receives the editor and the creator. A null result, an
                    // empty table or a first cell equal to B(1534) all refuse the edit.
                    var Table = await GetDTAsync(OTWB.B(1492892) + Data.UpdatedBy.Value.ToString() + OTWB.B(2226) + OldData.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    if (Table == null || Table.Rows.Count == 0 || Table.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988));
                }
            }
            return OldData;
        }

        #endregion R_ ALL,Get Data + CRUD Actions

        #region U_ Update 

        /// <summary>
        /// Compares every column of the incoming row with the stored copy and sends only the
        /// differences. Errors holds the SET list: if only Amount changes it is ", Amount = "
        /// followed by the formatted value, and Substring(2) removes the leading comma and space.
        /// SQL holds " AND EntryID=" plus the key, and Substring(5) removes the five characters of
        /// " AND ".
        /// </summary>
        public static async Task<List<WsWrittenPaymentTrans>> WsWrittenPaymentTransUpdate(WsWrittenPaymentTrans WsWrittenPaymentTrans) {
            await BusinessLogic.ValidateBeforePost(WsWrittenPaymentTrans, CrudAction.Edit);
            string Errors = "", SQL = "", NewValue = "", OldValue = "";
            var OldData = await WsWrittenPaymentTransGetOldData(WsWrittenPaymentTrans);
            var WsWrittenPaymentTransOldData = OldData; OldData = null;

            // EntryID goes only into the WHERE text and never into the SET list, so the key itself
            // cannot be changed here.
            NewValue = valNull(WsWrittenPaymentTrans.EntryID.ToString(CultureInfo.InvariantCulture), true); SQL += " AND EntryID=" + NewValue;
            NewValue = valNull(WsWrittenPaymentTrans.WsWrittenPaymentFK.ToString(CultureInfo.InvariantCulture), true); OldValue = valNull(WsWrittenPaymentTransOldData.WsWrittenPaymentFK.ToString(CultureInfo.InvariantCulture), true); if (NewValue != OldValue) Errors += ", WsWrittenPaymentFK = " + NewValue;
            NewValue = valNull(WsWrittenPaymentTrans.Amount.ToString(CultureInfo.InvariantCulture), true); OldValue = valNull(WsWrittenPaymentTransOldData.Amount.ToString(CultureInfo.InvariantCulture), true); if (NewValue != OldValue) Errors += ", Amount = " + NewValue;
            NewValue = valNull(ToDateString((WsWrittenPaymentTrans.PaymentDate))); OldValue = valNull(ToDateString((WsWrittenPaymentTransOldData.PaymentDate))); if (NewValue != OldValue) Errors += ", PaymentDate = " + NewValue;
            NewValue = valNull(WsWrittenPaymentTrans.Reference); OldValue = valNull(WsWrittenPaymentTransOldData.Reference); if (NewValue != OldValue) Errors += ", Reference = " + NewValue;
            NewValue = valNull(WsWrittenPaymentTrans.Remarks); OldValue = valNull(WsWrittenPaymentTransOldData.Remarks); if (NewValue != OldValue) Errors += ", Remarks = " + NewValue;
            NewValue = valNull(WsWrittenPaymentTrans.BeneficiaryCode); OldValue = valNull(WsWrittenPaymentTransOldData.BeneficiaryCode); if (NewValue != OldValue) Errors += ", BeneficiaryCode = " + NewValue;
            NewValue = valNull(WsWrittenPaymentTrans.BeneficiaryName); OldValue = valNull(WsWrittenPaymentTransOldData.BeneficiaryName); if (NewValue != OldValue) Errors += ", BeneficiaryName = " + NewValue;
            NewValue = valNull(WsWrittenPaymentTrans.BeneficiaryAcctNumber); OldValue = valNull(WsWrittenPaymentTransOldData.BeneficiaryAcctNumber); if (NewValue != OldValue) Errors += ", BeneficiaryAcctNumber = " + NewValue;
            NewValue = valNull(WsWrittenPaymentTrans.BeneficiaryBankCode); OldValue = valNull(WsWrittenPaymentTransOldData.BeneficiaryBankCode); if (NewValue != OldValue) Errors += ", BeneficiaryBankCode = " + NewValue;
            NewValue = valNull(WsWrittenPaymentTrans.ResponseDescription); OldValue = valNull(WsWrittenPaymentTransOldData.ResponseDescription); if (NewValue != OldValue) Errors += ", ResponseDescription = " + NewValue;
            NewValue = valNull(WsWrittenPaymentTrans.ResponseCode); OldValue = valNull(WsWrittenPaymentTransOldData.ResponseCode); if (NewValue != OldValue) Errors += ", ResponseCode = " + NewValue;
            NewValue = valNull(WsWrittenPaymentTrans.BeneficiaryFK.ToString(CultureInfo.InvariantCulture), true); OldValue = valNull(WsWrittenPaymentTransOldData.BeneficiaryFK.ToString(CultureInfo.InvariantCulture), true); if (NewValue != OldValue) Errors += ", BeneficiaryFK = " + NewValue;
            NewValue = valNull(WsWrittenPaymentTrans.PaymentStatus); OldValue = valNull(WsWrittenPaymentTransOldData.PaymentStatus); if (NewValue != OldValue) Errors += ", PaymentStatus = " + NewValue;
            NewValue = valNull(ToDateString((WsWrittenPaymentTrans.LastStatusCheckDate))); OldValue = valNull(ToDateString((WsWrittenPaymentTransOldData.LastStatusCheckDate))); if (NewValue != OldValue) Errors += ", LastStatusCheckDate = " + NewValue;
            NewValue = valNull(WsWrittenPaymentTrans.PaymentStatusRef); OldValue = valNull(WsWrittenPaymentTransOldData.PaymentStatusRef); if (NewValue != OldValue) Errors += ", PaymentStatusRef = " + NewValue;
            // UpdatedBy and UpdatedOn are compared like any other column, so a save that changes
            // only these audit fields still writes them.
            NewValue = valNull(WsWrittenPaymentTrans.UpdatedBy.ToString(), true); OldValue = valNull(WsWrittenPaymentTransOldData.UpdatedBy.ToString(), true); if (NewValue != OldValue) Errors += ", UpdatedBy = " + NewValue;
            NewValue = valNull(ToDateString((WsWrittenPaymentTrans.UpdatedOn))); OldValue = valNull(ToDateString((WsWrittenPaymentTransOldData.UpdatedOn))); if (NewValue != OldValue) Errors += ", UpdatedOn = " + NewValue;
            NewValue = valNull(WsWrittenPaymentTrans.IsDeleted.ToString(CultureInfo.InvariantCulture), true); OldValue = valNull(WsWrittenPaymentTransOldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (NewValue != OldValue) Errors += ", IsDeleted = " + NewValue;
            NewValue = valNull(WsWrittenPaymentTrans.SelectionRowsFK.ToString(), true); OldValue = valNull(WsWrittenPaymentTransOldData.SelectionRowsFK.ToString(), true); if (NewValue != OldValue) Errors += ", SelectionRowsFK = " + NewValue;
            NewValue = valNull(WsWrittenPaymentTrans.IcePaymentFK.ToString(), true); OldValue = valNull(WsWrittenPaymentTransOldData.IcePaymentFK.ToString(), true); if (NewValue != OldValue) Errors += ", IcePaymentFK = " + NewValue;
            // When no column differs there is no database call, and the method returns null rather
            // than an empty list, so callers must handle null.
            if(Errors=="") return null;

            // K receives the same B(2068089) name that Create passes to I, the SET list and the
            // WHERE text after B(1492606) is replaced by B(1492621). The returned rows are mapped
            // back to objects.
            return DTO.WsWrittenPaymentTrans(await K(OTWB.B(2068089), Errors.Substring(2), SQL.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));

        }

        #endregion U_ Update 
        #region D_ Delete;
        /// <summary>
        /// A delete goes through the same version and permission check as an update, so a stale
        /// SysRowVersion or a refused edit stops it. Only EntryID is used to find the row.
        /// </summary>
        public static async Task<int> WsWrittenPaymentTransDelete(WsWrittenPaymentTrans WsWrittenPaymentTrans) {
            await BusinessLogic.ValidateBeforePost(WsWrittenPaymentTrans, CrudAction.Delete);
            string SQL = "";
            var OldData = await WsWrittenPaymentTransGetOldData(WsWrittenPaymentTrans);
            var OldValue = OldData; OldData = null;

            string EntryID = WsWrittenPaymentTrans.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = OTWB.B(1525);
            SQL += " AND EntryID=" + EntryID;
            // Returns the integer that M produces for the table name and the WHERE text.
            return await M(OTWB.B(2068089), SQL.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }
        #endregion D_ Delete;
    }

}
