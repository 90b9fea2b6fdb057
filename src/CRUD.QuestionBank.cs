/*
 * Reads and writes QuestionBank records in the partial CRUD class. Read overloads build query text
 * from a fixed prefix or the model's ALL paging text, run it through V and map it with
 * DTO.QuestionBank. Add validates, inserts through M, then reloads the row with FindNew using the
 * int M returns. Update and Delete call FindCurrent first, which enforces a single stored row, a
 * matching SysRowVersion and an access check. Update then sends only changed fields through K, and
 * Delete sends a key condition to M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<QuestionBank>> QuestionBank()
        {
            return DTO.QuestionBank(await V(ErpWeb.Services.Models.QuestionBank.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<QuestionBank>> QuestionBank(int EntryID)
        {
            // The id is formatted with the invariant culture and appended after a fixed prefix.
            return DTO.QuestionBank(await V(A.OTWB.B(2202539) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<QuestionBank>> QuestionBank(string EntryID, string QuestionSummary)
        {
            // EntryID must be the B(1525) sentinel text, compared case-insensitively, or an int.
            // QuestionSummary may be the sentinel or up to 500 characters. Either failure throws
            // before querying.
            if (EntryID.ToLower() != A.OTWB.B(1525) && !int.TryParse(EntryID, out _)) throw new Exception(A.OTWB.B(1721880));
            if (QuestionSummary.ToLower() != A.OTWB.B(1525) && QuestionSummary.Length > 500) throw new Exception(A.OTWB.B(2202650));
            return DTO.QuestionBank(await V(A.OTWB.B(2202775) + EntryID + A.OTWB.B(2202303) +
                SingleQuotesExceptNull(QuestionSummary)));
        }

        public static async Task<List<QuestionBank>> QuestionBank(string QuestionSummary, int PageNo, int ItemsPerPage)
        {
            return DTO.QuestionBank(await V(ErpWeb.Services.Models.QuestionBank.ALL(QuestionSummary, PageNo, ItemsPerPage)));
        }

        public static async Task<List<QuestionBank>> QuestionBank(string QuestionSummary, string FieldName, int FieldValue, int PageNo, int ItemsPerPage)
        {
            // Only FieldName is validated. FieldValue is an int, so its formatted text is only
            // digits and a sign.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            return DTO.QuestionBank(await V(ErpWeb.Services.Models.QuestionBank.ALL(QuestionSummary, PageNo, ItemsPerPage) + A.OTWB.B(1493668) + FieldName + A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<QuestionBank>> QuestionBank(string QuestionSummary, int PageNo, int ItemsPerPage, string ExtraCondition)
        {
            // ExtraCondition is appended verbatim, so it must pass IsFilterCondition.
            if (!IsFilterCondition(ExtraCondition)) throw new Exception("Invalid filter");
            return DTO.QuestionBank(await V(ErpWeb.Services.Models.QuestionBank.ALL(QuestionSummary, PageNo, ItemsPerPage) + ExtraCondition));
        }

        public static async Task<QuestionBank> Add(QuestionBank NewQuestionBank)
        {
            int pkID;
            // Add uses CrudAction.Add, while the other files use Create for inserts.
            await BusinessLogic.ValidateBeforePost(NewQuestionBank, CrudAction.Add);

            // The value list opens with a literal null, then adds text fields through
            // SingleQuotesExceptNull and foreign keys formatted with the invariant culture. The
            // int returned by M is taken as the new row's id.
            pkID = (await Utils.M(A.OTWB.B(2202798), " null,'" + Utils.SingleQuotesExceptNull(NewQuestionBank.QuestionId) + A.OTWB.B(2202763) + NewQuestionBank.SchoolFK.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(2202821) + NewQuestionBank.QuestionCategoryFK.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(2202240) + Utils.SingleQuotesExceptNull(NewQuestionBank.QuestionSummary) + A.OTWB.B(2202628) + Utils.SingleQuotesExceptNull(NewQuestionBank.QuestionDetails) + A.OTWB.B(1492405)));

            // The caller receives the row as read back, not the object passed in. FindNew throws
            // unless exactly one row matches.
            return await FindNew(pkID);
        }

        public static async Task<List<QuestionBank>> Update(QuestionBank UpdateQuestionBank)
        {
            string CSVNew = "";
            string CSVModifiedContent = "";
            string newValue1 = "";
            string newValue2 = "";
            await BusinessLogic.ValidateBeforePost(UpdateQuestionBank, CrudAction.Edit);
            // Throws on a missing row, stale SysRowVersion or denied access before any change is
            // assembled.
            var ExistRecord = await FindCurrent(UpdateQuestionBank);

            // EntryID goes only into the condition, so it is never changed.
            newValue1 = Utils.valNull(UpdateQuestionBank.EntryID.ToString(CultureInfo.InvariantCulture), true);
            CSVModifiedContent += A.OTWB.B(1492638) + newValue1;
            newValue1 = Utils.valNull(UpdateQuestionBank.SchoolFK.ToString(CultureInfo.InvariantCulture), true);
            newValue2 = Utils.valNull(ExistRecord.SchoolFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue1 != newValue2) CSVNew += A.OTWB.B(1721085) + newValue1;
            newValue1 = Utils.valNull(UpdateQuestionBank.QuestionCategoryFK.ToString(CultureInfo.InvariantCulture), true);
            newValue2 = Utils.valNull(ExistRecord.QuestionCategoryFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue1 != newValue2) CSVNew += A.OTWB.B(2202256) + newValue1;
            newValue1 = Utils.valNull(UpdateQuestionBank.QuestionSummary);
            newValue2 = Utils.valNull(ExistRecord.QuestionSummary);
            if (newValue1 != newValue2) CSVNew += A.OTWB.B(2202385) + newValue1;
            newValue1 = Utils.valNull(UpdateQuestionBank.QuestionDetails);
            newValue2 = Utils.valNull(ExistRecord.QuestionDetails);
            if (newValue1 != newValue2) CSVNew += A.OTWB.B(2202461) + newValue1;
            newValue1 = Utils.valNull(UpdateQuestionBank.UpdatedBy.ToString(), true);
            newValue2 = Utils.valNull(ExistRecord.UpdatedBy.ToString(), true);
            if (newValue1 != newValue2) CSVNew += A.OTWB.B(1492412) + newValue1;
            newValue1 = Utils.valNull(Utils.ToDateString(UpdateQuestionBank.UpdatedOn));
            newValue2 = Utils.valNull(Utils.ToDateString(ExistRecord.UpdatedOn));
            if (newValue1 != newValue2) CSVNew += A.OTWB.B(1492464) + newValue1;
            newValue1 = Utils.valNull(UpdateQuestionBank.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            newValue2 = Utils.valNull(ExistRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue1 != newValue2) CSVNew += A.OTWB.B(1492516) + newValue1;
            // No differing field means no write and a null return.
            if (CSVNew == "") return null;
            return DTO.QuestionBank(await Utils.K(A.OTWB.B(2202502), CSVNew.Substring(2), CSVModifiedContent.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621))));
        }

        public static async Task<int> Delete(QuestionBank PreserveQuestionBank)
        {
            string CSVModifiedContent = "";
            string ValueStr = "";
            await BusinessLogic.ValidateBeforePost(PreserveQuestionBank, CrudAction.Delete);
            // Awaited only for its checks, so a stale or inaccessible record throws before the
            // delete.
            var ExistRecord = await FindCurrent(PreserveQuestionBank);


            ValueStr = PreserveQuestionBank.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ValueStr)) ValueStr = A.OTWB.B(1525);
            CSVModifiedContent = CSVModifiedContent + A.OTWB.B(1492638) + ValueStr;

            // Returns M's result for the delete, built from the EntryID condition after trimming
            // and marker replacement.
            return await Utils.M(A.OTWB.B(2202502), CSVModifiedContent.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));

        }

        /// <summary>
        /// Unlike the type lookup, it reads session values without a fallback. It passes
        /// AccessCode.DownloadCSV and AccessLevel.User as byte values instead of literal 1s.
        /// </summary>
        private static async Task<QuestionBank> FindCurrent(QuestionBank CurrentQuestionBank)
        {
            var ExistRecords = await QuestionBank(CurrentQuestionBank.EntryID);
            if (ExistRecords == null || !(ExistRecords.Count == 1)) throw new Exception(A.OTWB.B(1492669));
            var ExistRecord = ExistRecords[0];
            if (ExistRecord.SysRowVersion != CurrentQuestionBank.SysRowVersion) throw new Exception(A.OTWB.B(1492740));


            if (CurrentQuestionBank.UpdatedBy.HasValue && ExistRecord.CreatedBy.HasValue && ExistRecord.CreatedBy.Value != CurrentQuestionBank.UpdatedBy.Value)
            {

                List<Config> Luser = await DTO.Config(A.OTWB.B(14533) + CurrentQuestionBank.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                // A Config hit for the updater returns the stored record at once and skips the
                // user and department checks.
                if (Luser != null && Luser.Count > 0) return ExistRecord;
                List<UserData> LUpdatedBy = await DTO.UserData(A.OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID) + A.OTWB.B(16392) + GetSessionValue(Sessions.SessionID) + A.OTWB.B(393186) + ExistRecord.CreatedBy.Value.ToString() + A.OTWB.B(16452) +
                                    ((byte)AccessCode.DownloadCSV).ToString() + A.OTWB.B(16477) + ((byte)AccessLevel.User).ToString());

                if (LUpdatedBy != null && LUpdatedBy.Count > 0 && LUpdatedBy[0].IsActive && !LUpdatedBy[0].IsDeleted)
                {
                    System.Data.DataTable DT = await Utils.GetDTAsync(A.OTWB.B(1492892) +
                        CurrentQuestionBank.UpdatedBy.Value.ToString() + A.OTWB.B(2226) +
                        ExistRecord.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false);
                    // Throws with B(1492988) when the count is missing or equals the B(1534) text.
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == A.OTWB.B(1534)) throw new Exception(A.OTWB.B(1492988));
                    DT = null;
                }


                Luser = null;
                LUpdatedBy = null;
            }
            return ExistRecord;
        }

        /// <summary>
        /// Used after insert. It throws B(1492669) unless the new id returns exactly one row.
        /// </summary>
        private static async Task<QuestionBank> FindNew(int pkID)
        {
            List<QuestionBank> lll;
            lll = await QuestionBank(pkID);
            if (lll == null || !(lll.Count == 1)) throw new Exception(A.OTWB.B(1492669));
            return lll[0];
        }
    }
}
