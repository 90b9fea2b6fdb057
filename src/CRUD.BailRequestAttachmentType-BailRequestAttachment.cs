/*
 * Builds and runs the SQL that creates and edits BailRequestAttachmentTypes rows, and guards edits
 * by checking the stored row first. Each write calls BusinessLogic.ValidateBeforePost first. Edit
 * then loads the stored row through BailRequestAttachmentTypeCheck, so a missing row or a changed
 * SysRowVersion throws before any SQL is built. Create hands Utils.I four comma-joined lists:
 * columns, values, column=value pairs and a key filter. Edit sends Utils.K only the columns whose
 * SQL literal differs from the stored one. BailRequestAttachmentCheck applies the same version
 * test to BailRequestAttachment and adds a further check when the editor is not the creator.
 */
using System.Collections.Generic;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>The stored row of BailRequestAttachmentType with the EntryID of the one given; it must exist once and have the same SysRowVersion.</summary>
        private static async System.Threading.Tasks.Task<BailRequestAttachmentType> BailRequestAttachmentTypeCheck(BailRequestAttachmentType row)
        {
            List<BailRequestAttachmentType> rows = DTO.BailRequestAttachmentType(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM BailRequestAttachmentTypes WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", row.EntryID)));
            // Zero rows and more than one row both throw MsgUpdateCheckError, so the caller gets
            // exactly one stored row or an exception.
            if (rows == null || rows.Count != 1) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgUpdateCheckError);
            // A differing SysRowVersion means the row was written after the caller read it, so the
            // edit stops here instead of overwriting that change.
            if (rows[0].SysRowVersion != row.SysRowVersion) throw new Exception(ErpWeb.Services.MyCode.Utils.MsgDBVersionConflict);
            return rows[0];
        }

        /// <summary>
        /// Loads the stored BailRequestAttachment and rejects missing or duplicate rows and stale
        /// SysRowVersion values. It then runs a cross-user check and returns the stored row for the
        /// caller to compare against.
        /// </summary>
        private static async System.Threading.Tasks.Task<BailRequestAttachment> BailRequestAttachmentCheck(BailRequestAttachment _BailRequestAttachment)
        {
            List<BailRequestAttachment> list = await BailRequestAttachment(_BailRequestAttachment.EntryID);

            if (list == null || list.Count != 1) throw new Exception("Invalid record reference.");

            BailRequestAttachment dbTable = list[0];

            if (dbTable.SysRowVersion != _BailRequestAttachment.SysRowVersion)
                throw new Exception("Another user has updated this record. Try refreshing your browser.");

            List<Config> pCU = null;
            List<UserData> userDetail = null;

            // The cross-user branch runs only when UpdatedBy and the stored CreatedBy are both set
            // and differ. An edit by the creator, or one with either id missing, returns the
            // stored row directly.
            if (_BailRequestAttachment.UpdatedBy.HasValue && dbTable.CreatedBy.HasValue && dbTable.CreatedBy.Value != _BailRequestAttachment.UpdatedBy.Value)
            {
                pCU = await DTO.Config($"PreventCrossingUser{_BailRequestAttachment.UpdatedBy.Value.ToString()}and");
                // Any Config row found for this updater returns the stored row at once, skipping
                // the account and date checks below.
                if (pCU != null && pCU.Count > 0) return dbTable;

                // Session values fall back to the text "null" when absent, so the statement still
                // forms; SingleQuotesExceptNull quotes the session ID.
                userDetail = await DTO.UserData($"EXEC UserAccountDetail @CurrentUserEntryID = {GetSessionValue(Sessions.UserEntryID, "null")}, @SessionID = {SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "null"))}, @SelectedUserEntryID = {dbTable.CreatedBy.Value.ToString()}, @CheckIfCurrentUserCanAccessUserDetails = {1.ToString()}, @CheckIfSelectedCanAccessUserDetails = {1.ToString()}");
                // Only an active, non-deleted creator leads to the query below; otherwise the edit
                // is allowed.
                if (userDetail != null && userDetail.Count > 0 && userDetail[0].IsActive && !userDetail[0].IsDeleted)
                {
                    DataTable dtChk = await GetDTAsync($"SELECT CreatedBy FROM BailRequestAttachmentTypes WHERE EntryID = {_BailRequestAttachment.UpdatedBy.Value.ToString()} AND DATEDIFF(DAY, CreatedOn, getdate()) <= {dbTable.CreatedBy.Value.ToString()}", false, "", "");
                    // No rows, or a first column whose text is "1", blocks the edit with the
                    // message below.
                    if (dtChk == null || dtChk.Rows.Count == 0 || dtChk.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("You cannot update record created by other users.");
                    }
                    dtChk = null;
                }
                pCU = null;
                userDetail = null;
            }

            return dbTable;
        }

        public static async System.Threading.Tasks.Task<List<BailRequestAttachmentType>> Create(BailRequestAttachmentType BailRequestAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(BailRequestAttachmentType, Utils.CrudAction.Create);

            string columns = "", keyfilter = "", F = "", values = "", columns_values = "";

            // F carries each field's SQL literal. Only the name goes into keyfilter, so it is the
            // sole column in the match condition passed to Utils.I.
            F = valNull(BailRequestAttachmentType.BailRequestAttachmentTypeName);
            keyfilter = keyfilter + " AND BailRequestAttachmentTypeName = " + F;
            values = values + ", " + F;
            columns += ", BailRequestAttachmentTypeName";
            columns_values = columns_values + ", BailRequestAttachmentTypeName = " + F;

            // The second valNull argument is passed for the non-text values here and for
            // CreatedBy; the text and date fields call valNull without it.
            F = valNull(BailRequestAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            values = values + ", " + F;
            columns += ", IsRequired";
            columns_values = columns_values + ", IsRequired = " + F;

            F = valNull(BailRequestAttachmentType.CreatedBy.ToString(), true);
            values = values + ", " + F;
            columns += ", CreatedBy";
            columns_values = columns_values + ", CreatedBy = " + F;

            F = valNull(ToDateString(BailRequestAttachmentType.CreatedOn));
            values = values + ", " + F;
            columns += ", CreatedOn";
            columns_values = columns_values + ", CreatedOn = " + F;

            // On create, UpdatedBy and UpdatedOn are written as null and IsDeleted as 0, whatever
            // the incoming object holds.
            F = "null";
            values = values + ", " + F;
            columns += ", UpdatedBy";
            columns_values = columns_values + ", UpdatedBy = " + F;

            F = "null";
            values = values + ", " + F;
            columns += ", UpdatedOn";
            columns_values = columns_values + ", UpdatedOn = " + F;

            F = "0";
            values = values + ", " + F;
            columns += ", IsDeleted";
            columns_values = columns_values + ", IsDeleted = " + F;

            // Every fragment begins with ", " or " AND ", so Substring(2) and Substring(5) drop
            // the leading separator. The Replace turns a null match into IS NULL: " AND
            // BailRequestAttachmentTypeName = null" becomes "BailRequestAttachmentTypeName IS
            // NULL".
            SqlDataReader rdr = await Utils.I("BailRequestAttachmentTypes", columns.Substring(2), values.Substring(2), columns_values.Substring(2), keyfilter.Substring(5).Replace(" = null", " IS NULL"));
            return DTO.BailRequestAttachmentType(rdr);
        }

        public static async System.Threading.Tasks.Task<List<BailRequestAttachmentType>> Edit(BailRequestAttachmentType BailRequestAttachmentType)
        {
            await BusinessLogic.ValidateBeforePost(BailRequestAttachmentType, Utils.CrudAction.Edit);

            string columns_values = "", keyfilter = "", val = "", valorg = "";

            // The check runs before any SQL is built, so a stale or missing row throws without
            // writing. orgVal then serves as the baseline for every comparison below.
            BailRequestAttachmentType orgVal = await BailRequestAttachmentTypeCheck(BailRequestAttachmentType);

            // The filter uses EntryID alone, the same key the check looked up.
            val = valNull(BailRequestAttachmentType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            keyfilter = keyfilter + " AND EntryID = " + val;

            val = valNull(BailRequestAttachmentType.BailRequestAttachmentTypeName);
            valorg = valNull(orgVal.BailRequestAttachmentTypeName);
            // A column is added only when its literal differs from the stored one. CreatedBy and
            // CreatedOn are not compared, so Edit never changes them.
            if (val != valorg) columns_values = columns_values + ", BailRequestAttachmentTypeName = " + val;

            val = valNull(BailRequestAttachmentType.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            valorg = valNull(orgVal.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (val != valorg) columns_values = columns_values + ", IsRequired = " + val;

            val = valNull(BailRequestAttachmentType.UpdatedBy.ToString(), true);
            valorg = valNull(orgVal.UpdatedBy.ToString(), true);
            if (val != valorg) columns_values = columns_values + ", UpdatedBy = " + val;

            val = valNull(ToDateString(BailRequestAttachmentType.UpdatedOn));
            valorg = valNull(ToDateString(orgVal.UpdatedOn));
            if (val != valorg) columns_values = columns_values + ", UpdatedOn = " + val;

            val = valNull(BailRequestAttachmentType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valorg = valNull(orgVal.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != valorg) columns_values = columns_values + ", IsDeleted = " + val;

            // When nothing changed, no statement runs and the caller receives null rather than an
            // empty list.
            if (columns_values == "") return null;

            SqlDataReader rdr = await Utils.K("BailRequestAttachmentTypes", columns_values.Substring(2), keyfilter.Substring(5).Replace(" = null", " IS NULL"));
            return DTO.BailRequestAttachmentType(rdr);
        }
    }

}
