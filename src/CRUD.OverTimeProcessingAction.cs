/*
 * Guards, edits, deletes and reads OverTimeProcessingAction rows. The public
 * OverTimeProcessingAction(item) loads the stored row by EntryID and applies the same checks as
 * UpdateOverTimeProcessing: one row, a matching SysRowVersion and a permission chain when another
 * user is updating. It returns the stored row. The private Delete and Edit call it after
 * ValidateBeforePost, then send key and change text to Utils.M or Utils.K. The read overloads pass
 * SQL to Utils.V and map the results with DTO.OverTimeProcessingAction.
 */
using System.Data;
using System;
using System.Globalization;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;
using A;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Controllers;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{

    public partial class CRUD
    {

        public static async Task<OverTimeProcessingAction> OverTimeProcessingAction(OverTimeProcessingAction item)
        {

            // Throws unless exactly one row comes back for the EntryID, so a missing id and a
            // duplicated id fail alike.
            List<OverTimeProcessingAction> ExistingList = await CRUD.OverTimeProcessingAction(item.EntryID); if (ExistingList == null || ExistingList.Count != 1) throw new Exception(OTWB.B(1492669)); OverTimeProcessingAction existing = ExistingList[0];
            if (existing.SysRowVersion != item.SysRowVersion) throw new Exception(OTWB.B(1492740));

            // The remaining checks apply only when both ids are present and the updater is not the
            // creator.
            if (item.UpdatedBy.HasValue && existing.CreatedBy.HasValue && !(existing.CreatedBy.Value == item.UpdatedBy.Value))
            {
                // Any Config row found for the updater ends the checks, and the stored row is
                // returned.
                List<Config> APPUSER = await DTO.Config(OTWB.B(14533) + item.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (APPUSER == null || APPUSER.Count == 0)
                {
                    // When a session value is missing, the OTWB.B(1525) text is used in its place.
                    // Only an active, not-deleted first user row leads on to the table check.
                    List<UserData> UD = await DTO.UserData(OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + existing.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    if (UD != null && UD.Count > 0 && UD[0].IsActive && !UD[0].IsDeleted)
                    {

                        DataTable DT = await GetDTAsync(OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + OTWB.B(2226) + existing.CreatedBy.Value.ToString() + OTWB.B(1492969), false);
                        // Throws when the table is null or empty, or when its first cell equals
                        // the OTWB.B(1534) text.
                        if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == OTWB.B(1534)) throw new Exception(OTWB.B(1492988)); DT = null;
                    }
                    UD = null; APPUSER = null;
                }
            }
            return existing;
        }

        //op1
        private static async Task<int> Delete(OverTimeProcessingAction item)
        {
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Delete);

            string SQL = ""; string entryid = "";
            // The returned row is not used. The call is there for its throws, so a stale or
            // unpermitted delete stops here.
            OverTimeProcessingAction existingOverTimeProcessingAction = await OverTimeProcessingAction(item);

            entryid = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryid)) entryid = OTWB.B(1525);

            SQL = SQL + OTWB.B(1492638) + entryid;

            // Returns the count that Utils.M reports.
            return await M(OTWB.B(2779030), SQL.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }

        /// <summary>
        /// Here Old holds the incoming value and New the stored one. Only columns whose formatted
        /// values differ are appended to Message, using the incoming value.
        /// </summary>
        private static async Task<List<OverTimeProcessingAction>> Edit(OverTimeProcessingAction item)
        {
            await BusinessLogic.ValidateBeforePost(item, CrudAction.Edit);
            string SQL = ""; string Message = ""; string Old = ""; string New = "";

            OverTimeProcessingAction Existing = await OverTimeProcessingAction(item);

            Old = valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true); SQL = SQL + OTWB.B(1492638) + Old;
            Old = valNull(item.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true); New = valNull(Existing.ProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            if (Old != New) { Message = Message + OTWB.B(1589264) + Old; }

            Old = valNull(item.ParentFK.ToString(), true); New = valNull(Existing.ParentFK.ToString(), true); if (Old != New) Message = Message + OTWB.B(1515456) + Old;

            Old = valNull(item.ActionBy.ToString(CultureInfo.InvariantCulture), true); New = valNull(Existing.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            if (Old != New) Message = Message + OTWB.B(1529930) + Old;

            Old = valNull(item.ActionRequired); New = valNull(Existing.ActionRequired);
            if (Old != New) Message = Message + OTWB.B(1589344) + Old;

            Old = valNull(item.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true); New = valNull(Existing.ExpectedDuration.ToString(CultureInfo.InvariantCulture), true);
            if (Old != New) Message = Message + OTWB.B(1589420) + Old;

            Old = valNull(item.DurationUnit.ToString(CultureInfo.InvariantCulture), true); New = valNull(Existing.DurationUnit.ToString(CultureInfo.InvariantCulture), true);
            if (Old != New) Message = Message + OTWB.B(1589492) + Old;

            Old = valNull(item.SortOrder); New = valNull(Existing.SortOrder);
            if (Old != New) Message = Message + OTWB.B(1589550) + Old;

            Old = valNull(item.IsRequired.ToString(CultureInfo.InvariantCulture), true); New = valNull(Existing.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (Old != New) Message = Message + OTWB.B(1511143) + Old;

            Old = valNull(item.UpdatedBy.ToString(), true); New = valNull(Existing.UpdatedBy.ToString(), true);
            if (Old != New) Message = Message + OTWB.B(1492412) + Old;

            Old = valNull(ToDateString(item.UpdatedOn)); New = valNull(ToDateString(Existing.UpdatedOn));
            if (Old != New) Message = Message + OTWB.B(1492464) + Old;

            Old = valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true); New = valNull(Existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Old != New) Message = Message + OTWB.B(1492516) + Old;

            // If no column changed, no update is sent and null is returned.
            if (Message == "") return null;

            List<OverTimeProcessingAction> L = DTO.OverTimeProcessingAction(await K(OTWB.B(2779030), Message.Substring(2), SQL.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
            return L;
        }

        //op2
        private static async Task<List<OverTimeProcessingAction>> OverTimeProcessingAction(int intEntryId)
        {

            // Looks up a single id, and DTO.OverTimeProcessingAction maps whatever rows come back.
            string SQL = OTWB.B(2779091) + intEntryId.ToString(CultureInfo.InvariantCulture);
            return DTO.OverTimeProcessingAction(await V(SQL));
        }

        //op3 ALL
        private static async Task<List<OverTimeProcessingAction>> OverTimeProcessingAction()
        {
            // Uses an empty filter with the default page number and page size.
            return DTO.OverTimeProcessingAction(await V(ErpWeb.Services.Models.OverTimeProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        //op4
        private static async Task<List<OverTimeProcessingAction>> OverTimeProcessingAction(string ProcessingActionFK, string ActionRequired, string DurationUnit)
        {
            int i;

            // Each argument must equal the OTWB.B(1525) text when lowercased, or parse as an int,
            // so ActionRequired must also be numeric here.
            if (ProcessingActionFK.ToLower() != OTWB.B(1525) && !int.TryParse(ProcessingActionFK, out i)) throw new Exception(OTWB.B(1589804));
            if (ActionRequired.ToLower() != OTWB.B(1525) && !int.TryParse(ActionRequired, out i)) throw new Exception(OTWB.B(1516294));
            if (DurationUnit.ToLower() != OTWB.B(1525) && !int.TryParse(DurationUnit, out i)) throw new Exception(OTWB.B(1588935));

            string SQL = OTWB.B(2779227) + ProcessingActionFK + OTWB.B(1516751) + ActionRequired + OTWB.B(1590073) + DurationUnit;
            return DTO.OverTimeProcessingAction(await V(SQL));
        }


        //op5 
        private static async Task<List<OverTimeProcessingAction>> OverTimeProcessingAction(string strWhere, string strColumn, int intValue, int intPage, int intSize)
        {
            // strColumn must pass IsColumnName before it is concatenated. intValue is then
            // appended in invariant form after the OTWB.B(1493675) fragment.
            if (!IsColumnName(strColumn)) throw new ArgumentException("Invalid column name.", nameof(strColumn));

            string SQL = ErpWeb.Services.Models.OverTimeProcessingAction.ALL(strWhere, intPage, intSize) + OTWB.B(1493668) + strColumn + OTWB.B(1493675) + intValue.ToString(CultureInfo.InvariantCulture);
            return DTO.OverTimeProcessingAction(await V(SQL));

        }


        //op6
        public static async Task<List<OverTimeProcessingAction>> OverTimeProcessingAction(string strWhere, int intPage, int intSize)
        {
            // strWhere and the paging values go straight to OverTimeProcessingAction.ALL with no
            // further check here.
            return DTO.OverTimeProcessingAction(await V(ErpWeb.Services.Models.OverTimeProcessingAction.ALL(strWhere, intPage, intSize)));

        }

    }
}
