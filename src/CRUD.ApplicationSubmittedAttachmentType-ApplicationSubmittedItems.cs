/*
 * Builds SQL text for two tables, hands it to Utils helpers and turns each result into model lists
 * through DTO. ApplicationSubmittedAttachmentType is only read: by page, with raw filter text, or
 * with one integer column match. ApplicationSubmittedItems can be created, updated, deleted and
 * listed from a view. Update and delete call GetApplicationSubmittedItemsCurrent after
 * BusinessLogic.ValidateBeforePost and before Utils.K or Utils.M, so a stale row version or a
 * failed ownership check stops the write.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ApplicationSubmittedAttachmentType>> ApplicationSubmittedAttachmentType(string SortBy, int PageNumber, int PageSize)
        {
            // SortBy, PageNumber and PageSize go unchanged to the model's ALL builder, and its
            // result is the entire SQL handed to Utils.V.
            var sdr = await Utils.V(Models.ApplicationSubmittedAttachmentType.ALL(SortBy, PageNumber, PageSize));
            return DTO.ApplicationSubmittedAttachmentType(sdr);
        }

        public static async Task<List<ApplicationSubmittedAttachmentType>> ApplicationSubmittedAttachmentTypeByCSV(string SortBy, int PageNumber, int PageSize, string CSV)
        {
            // The filter text is appended verbatim after the ALL statement, so it reaches the
            // query only once IsFilterCondition accepts it; a rejected string throws before any
            // SQL is sent.
            if (!IsFilterCondition(CSV)) throw new Exception("Invalid filter");
            var sdr = await Utils.V(Models.ApplicationSubmittedAttachmentType.ALL(SortBy, PageNumber, PageSize) + CSV);
            return DTO.ApplicationSubmittedAttachmentType(sdr);
        }

        public static async Task<List<ApplicationSubmittedAttachmentType>> ApplicationSubmittedAttachmentTypeByColInt(string SortBy, string ColName, int ColValue, int PageNumber, int PageSize)
        {
            // The statement is ALL(...) followed by Utils.COMMAND_WHERE, ColName,
            // Utils.COMMAND_EQUAL and the number; the invariant culture keeps a value such as -42
            // written with an ASCII minus whatever the thread culture is.
            string sql = string.Concat(Models.ApplicationSubmittedAttachmentType.ALL(SortBy, PageNumber, PageSize), Utils.COMMAND_WHERE, ColName, Utils.COMMAND_EQUAL, ColValue.ToString(CultureInfo.InvariantCulture));
            var sdr = await Utils.V(sql);
            return DTO.ApplicationSubmittedAttachmentType(sdr);
        }

        public static async Task<List<ApplicationSubmittedItems>> ApplicationSubmittedItems(ApplicationSubmittedItems ApplicationSubmittedItems)
        {
            await BusinessLogic.ValidateBeforePost(ApplicationSubmittedItems, Utils.CrudAction.Create);

            // Each field adds a piece starting with ", " so that Substring(2) later removes only
            // the first separator: after three fields, columns is ", ApplicationSubmittedFK,
            // ApplicationItemFK, RowID" and becomes "ApplicationSubmittedFK, ApplicationItemFK,
            // RowID".
            string sqlValues = "";
            string columns = "";
            string values = "";
            string dateValue = "";
            string setValues = "";

            dateValue = Utils.valNull(ApplicationSubmittedItems.ApplicationSubmittedFK.ToString(CultureInfo.InvariantCulture), true);
            columns += ", ApplicationSubmittedFK";
            values += ", " + dateValue;
            // Only the two foreign keys get a parameter entry, and each is the name joined
            // directly to its value, so if valNull yields 17 the entry is
            // @ApplicationSubmittedFK17.
            sqlValues += ", ";
            sqlValues += "@ApplicationSubmittedFK" + dateValue;
            setValues += ", " + dateValue;
            dateValue = Utils.valNull(ApplicationSubmittedItems.ApplicationItemFK.ToString(CultureInfo.InvariantCulture), true);
            columns += ", ApplicationItemFK";
            values += ", " + dateValue;
            sqlValues += ", ";
            sqlValues += "@ApplicationItemFK" + dateValue;
            setValues += ", " + dateValue;
            dateValue = Utils.valNull(ApplicationSubmittedItems.RowID.ToString(), true);
            columns += ", RowID";
            values += ", " + dateValue;
            setValues += ", " + dateValue;
            // Numeric fields call valNull with true, while text and date strings use the
            // one-argument form; keep that split when adding columns.
            dateValue = Utils.valNull(ApplicationSubmittedItems.ValueSupplied);
            columns += ", ValueSupplied";
            values += ", " + dateValue;
            setValues += ", " + dateValue;
            dateValue = Utils.valNull(ApplicationSubmittedItems.CreatedBy.ToString(), true);
            columns += ", CreatedBy";
            values += ", " + dateValue;
            setValues += ", " + dateValue;
            dateValue = Utils.valNull(Utils.ToDateString(ApplicationSubmittedItems.CreatedOn));
            columns += ", CreatedOn";
            values += ", " + dateValue;
            setValues += ", " + dateValue;
            // A new row ignores any UpdatedBy and UpdatedOn the caller sent: both are fixed to
            // Utils.ErpNull, and SysRowVersion starts as Utils.GLOBAL_FALSE.
            dateValue = Utils.ErpNull;
            columns += ", UpdatedBy";
            values += ", " + dateValue;
            setValues += ", " + dateValue;
            dateValue = Utils.ErpNull;
            columns += ", UpdatedOn";
            values += ", " + dateValue;
            setValues += ", " + dateValue;
            dateValue = Utils.GLOBAL_FALSE;
            columns += ", SysRowVersion";
            values += ", " + dateValue;
            setValues += ", " + dateValue;

            // In sqlValues, the ", " left between the two parameter entries becomes
            // Utils.COMMAND_ADD_PARAMETER, so the order of the foreign-key blocks above fixes the
            // parameter order.
            var sdr = await Utils.I("eRecruitmentSystem.ApplicationSubmittedItems", columns.Substring(2), values.Substring(2), setValues.Substring(2), sqlValues.Substring(2).Replace(", ", Utils.COMMAND_ADD_PARAMETER));
            return DTO.ApplicationSubmittedItems(sdr);
        }

        public static async Task<List<ApplicationSubmittedItems>> ApplicationSubmittedItemsPut(ApplicationSubmittedItems ApplicationSubmittedItems)
        {
            await BusinessLogic.ValidateBeforePost(ApplicationSubmittedItems, Utils.CrudAction.Edit);

            string sqlValues = "";
            string values = "";
            string dateValue = "";

            // Loading the stored row first enforces the version and ownership checks and supplies
            // the old values; a failure throws before any comparison.
            ApplicationSubmittedItems ApplicationSubmittedItemsCurrent = await GetApplicationSubmittedItemsCurrent(ApplicationSubmittedItems);
            ApplicationSubmittedItems ApplicationSubmittedItemsOld = ApplicationSubmittedItemsCurrent;
            ApplicationSubmittedItemsCurrent = null;

            dateValue = Utils.valNull(ApplicationSubmittedItems.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlValues += ", ";
            sqlValues += "@EntryID" + dateValue;
            // Each new value is compared with the stored one after the same valNull formatting,
            // and only differing values are appended. For example, with RowID 3 stored, sending 3
            // adds nothing and sending 4 adds ", 4".
            dateValue = Utils.valNull(ApplicationSubmittedItems.ApplicationSubmittedFK.ToString(CultureInfo.InvariantCulture), true);
            string oldApplicationSubmittedFK = Utils.valNull(ApplicationSubmittedItemsOld.ApplicationSubmittedFK.ToString(CultureInfo.InvariantCulture), true);
            if (dateValue != oldApplicationSubmittedFK) values += ", " + dateValue;
            dateValue = Utils.valNull(ApplicationSubmittedItems.ApplicationItemFK.ToString(CultureInfo.InvariantCulture), true);
            string oldApplicationItemFK = Utils.valNull(ApplicationSubmittedItemsOld.ApplicationItemFK.ToString(CultureInfo.InvariantCulture), true);
            if (dateValue != oldApplicationItemFK) values += ", " + dateValue;
            dateValue = Utils.valNull(ApplicationSubmittedItems.RowID.ToString(), true);
            string oldRowID = Utils.valNull(ApplicationSubmittedItemsOld.RowID.ToString(), true);
            if (dateValue != oldRowID) values += ", " + dateValue;
            dateValue = Utils.valNull(ApplicationSubmittedItems.ValueSupplied);
            string oldValueSupplied = Utils.valNull(ApplicationSubmittedItemsOld.ValueSupplied);
            if (dateValue != oldValueSupplied) values += ", " + dateValue;
            dateValue = Utils.valNull(ApplicationSubmittedItems.UpdatedBy.ToString(), true);
            string oldUpdatedBy = Utils.valNull(ApplicationSubmittedItemsOld.UpdatedBy.ToString(), true);
            if (dateValue != oldUpdatedBy) values += ", " + dateValue;
            dateValue = Utils.valNull(Utils.ToDateString(ApplicationSubmittedItems.UpdatedOn));
            string oldUpdatedOn = Utils.valNull(Utils.ToDateString(ApplicationSubmittedItemsOld.UpdatedOn));
            if (dateValue != oldUpdatedOn) values += ", " + dateValue;
            dateValue = Utils.valNull(ApplicationSubmittedItems.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            string oldIsDeleted = Utils.valNull(ApplicationSubmittedItemsOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (dateValue != oldIsDeleted) values += ", " + dateValue;

            // An empty values string means nothing differed, so null is returned and Utils.K is
            // never called.
            if (values != "")
            {
                var sqlParams = sqlValues.Substring(2).Replace(", ", Utils.COMMAND_ADD_PARAMETER);

                var sdr = await Utils.K("eRecruitmentSystem.ApplicationSubmittedItems", values.Substring(2), sqlParams);
                return DTO.ApplicationSubmittedItems(sdr);
            }
            else return null;
        }

        public static async Task<int> ApplicationSubmittedItemsDelete(ApplicationSubmittedItems ApplicationSubmittedItems)
        {
            await BusinessLogic.ValidateBeforePost(ApplicationSubmittedItems, Utils.CrudAction.Delete);

            string sqlValues = "";
            string dateValue = "";

            // The stored row is loaded only for its checks: a missing row, a different
            // SysRowVersion or a failed ownership test throws before Utils.M is reached.
            ApplicationSubmittedItems ApplicationSubmittedItemsCurrent = await GetApplicationSubmittedItemsCurrent(ApplicationSubmittedItems);
            ApplicationSubmittedItems ApplicationSubmittedItemsOld = ApplicationSubmittedItemsCurrent;
            ApplicationSubmittedItemsCurrent = null;
            dateValue = ApplicationSubmittedItems.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(dateValue)) dateValue = (Utils.ErpNull);
            sqlValues += ", ";
            // Deletion is keyed on EntryID alone, passed as the single @EntryID parameter entry.
            sqlValues += "@EntryID" + dateValue;

            return await Utils.M("eRecruitmentSystem.ApplicationSubmittedItems", sqlValues.Substring(2).Replace(", ", Utils.COMMAND_ADD_PARAMETER));
        }

        private static async Task<ApplicationSubmittedItems> GetApplicationSubmittedItemsCurrent(ApplicationSubmittedItems ApplicationSubmittedItems)
        {
            // Exactly one row must come back for the EntryID; null, zero or several rows all raise
            // ERROR_RECORD_NO_LONGER_EXISTS.
            var list = await CRUD.ApplicationSubmittedItems(ApplicationSubmittedItems.EntryID);
            if (list == null) throw new Exception(Utils.ERROR_RECORD_NO_LONGER_EXISTS);
            if (list.Count != 1) throw new Exception(Utils.ERROR_RECORD_NO_LONGER_EXISTS);
            var myCurrentInDb = list[0];
            // A SysRowVersion that differs from the caller's copy means the row changed since it
            // was read, and this raises ERROR_RECORD_ALREADY_SAVED.
            if (myCurrentInDb.SysRowVersion != ApplicationSubmittedItems.SysRowVersion) throw new Exception(Utils.ERROR_RECORD_ALREADY_SAVED);

            // Ownership is checked only when the caller's UpdatedBy and the stored CreatedBy are
            // both set and differ; editing one's own row, or a row with no creator, skips the
            // check.
            if (ApplicationSubmittedItems.UpdatedBy != null && myCurrentInDb.CreatedBy != null && myCurrentInDb.CreatedBy.Value != ApplicationSubmittedItems.UpdatedBy.Value)
            {
                var configList = await DTO.Config(Utils.SELECT_FROM + ApplicationSubmittedItems.UpdatedBy + Utils.COMMAND_WHERE_CONFIGID);
                // Any Config row for the updating user ends the check without error. Otherwise,
                // the session user must be found active and not deleted before the structure query
                // runs; if not, the row is returned without that query.
                if (configList == null || configList.Count == 0)
                {
                    var DC = await DTO.UserData(Utils.SELECT_FROM + Utils.GetSessionValue(Sessions.UserEntryID, Utils.ErpNull) + Utils.COMMAND_WHERE_ENTRYID + Utils.GetSessionValue(Sessions.SessionID, Utils.ErpNull) +
                                                            Utils.COMMAND_WHERE_USERID_OP + myCurrentInDb.CreatedBy.Value + Utils.COMMAND_ACTIVE_AND_IS_NOT_DELETED);
                    if (DC != null && DC.Count > 0 && DC[0].IsActive && !DC[0].IsDeleted)
                    {
                        var structList = await Utils.GetDTAsync(Utils.SELECT_STRUCTURE_ORGANIZATIONAL_TREE + ApplicationSubmittedItems.UpdatedBy + ", " + myCurrentInDb.CreatedBy + Utils.COMMAND_CAREER_ORGANIZATIONAL_POSITION_MAX1);
                        // The structure query must return a first cell other than
                        // Utils.GLOBAL_FALSE; no table, no rows or that value throws
                        // ERROR_RECORD_BELONGS_TO_OTHER_USER.
                        if (structList == null || structList.Rows.Count == 0 || structList.Rows[0][0].ToString() == Utils.GLOBAL_FALSE)
                        {
                            throw new Exception(Utils.ERROR_RECORD_BELONGS_TO_OTHER_USER);
                        }
                        structList = null;
                    }
                    DC = null;
                }
                configList = null;
            }

            return myCurrentInDb;
        }

        public async static Task<List<ApplicationSubmittedItems>> ApplicationSubmittedItems()
        {
            // Columns are named one by one from the view, including SysRowVersion, the field that
            // GetApplicationSubmittedItemsCurrent compares. The leading spaces keep each name
            // apart from the prefix and the commas.
            string columns = ""
                + " eRecruitmentSystem.v_eRS_AppSubmittedItems.EntryID "
                + ",eRecruitmentSystem.v_eRS_AppSubmittedItems.ApplicationSubmittedFK "
                + ",eRecruitmentSystem.v_eRS_AppSubmittedItems.ApplicationItemFK "
                + ",eRecruitmentSystem.v_eRS_AppSubmittedItems.RowID "
                + ",eRecruitmentSystem.v_eRS_AppSubmittedItems.ValueSupplied "
                + ",eRecruitmentSystem.v_eRS_AppSubmittedItems.CreatedBy "
                + ",eRecruitmentSystem.v_eRS_AppSubmittedItems.CreatedOn "
                + ",eRecruitmentSystem.v_eRS_AppSubmittedItems.UpdatedBy "
                + ",eRecruitmentSystem.v_eRS_AppSubmittedItems.UpdatedOn "
                + ",eRecruitmentSystem.v_eRS_AppSubmittedItems.IsDeleted "
                + ",eRecruitmentSystem.v_eRS_AppSubmittedItems.SysRowVersion ";
            // No filter or paging arguments are taken, so the size of the result depends on the
            // Utils.SELECT_TOP_WITH_COLUMNS prefix alone.
            var sdr = await Utils.V(Utils.SELECT_TOP_WITH_COLUMNS + columns + Utils.COMMAND_FROM + Utils.TABLENAME_V_ERS_APPSUBMITTEDITEMS);
            return DTO.ApplicationSubmittedItems(sdr);
        }
    }
}
