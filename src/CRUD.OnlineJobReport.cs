/*
 * Edits and deletes OnlineJobReport rows after checking that the caller may change them. Both
 * operations first run ValidateBeforePost and then GetOriginal, which reloads the row, rejects a
 * changed SysRowVersion, and applies the EditAllRecords, UserDataS and dbo.CanEditFor checks. Edit
 * writes only the columns that differ from that original, while Delete keys on EntryID alone.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //Edit
        public static async Task<List<OnlineJobReport>> Edit(OnlineJobReport C)
        {
            await BusinessLogic.ValidateBeforePost(C, CrudAction.Edit);

            string sSaveFields = "";
            string sWhere = "";
            string sVO = "";
            string sVN = "";

            // The original row is the baseline for every comparison below, and fetching it also
            // enforces the concurrency and edit-right checks.
            OnlineJobReport EOrig = await GetOriginal(C);

            // EntryID only forms the key and never enters sSaveFields.
            sVO = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sWhere = sWhere + " AND EntryID = " + sVO;

            // In each pair, sVO holds the incoming value and sVN the stored one, both in valNull
            // form, and a column is appended only when they differ. For example, if only
            // ReportNotes changed, sSaveFields becomes ", ReportNotes = " plus the new value.
            sVO = Utils.valNull(C.OnlineJobItemFK.ToString(CultureInfo.InvariantCulture), true); sVN = Utils.valNull(EOrig.OnlineJobItemFK.ToString(CultureInfo.InvariantCulture), true); if (sVO != sVN) sSaveFields += ", OnlineJobItemFK = " + sVO;
            sVO = Utils.valNull(C.ReportNotes); sVN = Utils.valNull(EOrig.ReportNotes); if (sVO != sVN) sSaveFields += ", ReportNotes = " + sVO;
            sVO = Utils.valNull(Utils.ToDateString(C.ReportDate)); sVN = Utils.valNull(Utils.ToDateString(EOrig.ReportDate)); if (sVO != sVN) sSaveFields += ", ReportDate = " + sVO;
            sVO = Utils.valNull(C.HoursCompleted.ToString(), true); sVN = Utils.valNull(EOrig.HoursCompleted.ToString(), true); if (sVO != sVN) sSaveFields += ", HoursCompleted = " + sVO;
            sVO = Utils.valNull(C.SalaryDue?.ToString(CultureInfo.InvariantCulture) ?? "", true); sVN = Utils.valNull(EOrig.SalaryDue?.ToString(CultureInfo.InvariantCulture) ?? "", true); if (sVO != sVN) sSaveFields += ", SalaryDue = " + sVO;
            sVO = Utils.valNull(C.IcePaymentFK.ToString(), true); sVN = Utils.valNull(EOrig.IcePaymentFK.ToString(), true); if (sVO != sVN) sSaveFields += ", IcePaymentFK = " + sVO;
            sVO = Utils.valNull(C.UpdatedBy.ToString(), true); sVN = Utils.valNull(EOrig.UpdatedBy.ToString(), true); if (sVO != sVN) sSaveFields += ", UpdatedBy = " + sVO;
            sVO = Utils.valNull(Utils.ToDateString(C.UpdatedOn)); sVN = Utils.valNull(Utils.ToDateString(EOrig.UpdatedOn)); if (sVO != sVN) sSaveFields += ", UpdatedOn = " + sVO;
            sVO = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true); sVN = Utils.valNull(EOrig.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (sVO != sVN) sSaveFields += ", IsDeleted = " + sVO;

            // No column changed, so K is never called and the caller gets null.
            if (sSaveFields == "") { return null; }

            // Substring(2) drops the leading ", ", and Substring(5) drops " AND ", which leaves
            // "EntryID = n" as the condition.
            var EN = await Utils.K("OnlineJobReport", sSaveFields.Substring(2), sWhere.Substring(5).Replace("<VALnull>", "null"));

            return DTO.OnlineJobReport(EN);
        }

        //Delete
        public static async Task<int> Delete(OnlineJobReport C)
        {
            await BusinessLogic.ValidateBeforePost(C, CrudAction.Delete);

            string sWhere = "";
            string EntryID = "";

            // Awaited only for its exceptions. A missing, stale or protected record stops the
            // delete before M runs.
            await GetOriginal(C);

            EntryID = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(EntryID)) { EntryID = "null"; }
            sWhere = sWhere + " AND EntryID = " + EntryID;

            int rows = await Utils.M("OnlineJobReport", sWhere.Substring(5).Replace("<VALnull>", "null"));

            return rows;
        }

        //Original record, checked for concurrent changes and edit rights
        public static async Task<OnlineJobReport> GetOriginal(OnlineJobReport C)
        {
            // Requires exactly one stored row for C.EntryID, then an equal SysRowVersion. The
            // ownership checks run only when UpdatedBy and the stored CreatedBy are both set and
            // are different values.
            List<OnlineJobReport> ES = await OnlineJobReport(C.EntryID);
            if (ES == null || ES.Count != 1) { throw new Exception("CRUD.OnlineJobReport : EntryID is null or non-unique"); }

            OnlineJobReport EOrig = ES[0];
            if (EOrig.SysRowVersion != C.SysRowVersion) { throw new Exception("CRUD.OnlineJobReport : the record was changed by another user"); }

            if (C.UpdatedBy.HasValue && EOrig.CreatedBy.HasValue && EOrig.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // An 'EditAllRecords' Config row for the updater returns the original immediately
                // and skips the remaining checks.
                List<Config> CS = await DTO.Config(" AND UserFK = " + C.UpdatedBy.Value.ToString() + " AND ConfigKey = N'EditAllRecords'");
                if (CS != null && CS.Count > 0) { return EOrig; }

                // UserDataS is asked for one row describing the creator, using the session's user
                // and session IDs. Only an active, not-deleted result leads to the CanEditFor
                // query. Otherwise the original is returned.
                List<UserData> US = await DTO.UserData("EXEC UserDataS @LoginUser = " + GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = '" + GetSessionValue(Sessions.SessionID, "null") + "', @EntryID = " + EOrig.CreatedBy.Value.ToString() + ", @Page = 1, @PageSize = 1");
                if (US != null && US.Count > 0 && US[0].IsActive && !US[0].IsDeleted)
                {
                    // dbo.CanEditFor receives the updater ID, then the creator ID. No row, or a
                    // first cell of "0", means the change is refused.
                    DataTable DT = await GetDTAsync("SELECT dbo.CanEditFor(" + C.UpdatedBy.Value.ToString() + ", " + EOrig.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("CRUD.OnlineJobReport : no right to change this record");
                    }
                }
            }

            return EOrig;
        }
    }
}
