/*
 * Reads OverTimeProcessingException rows through several overloads and maps each result with
 * DTO.OverTimeProcessingException, and creates, updates and deletes rows from a model. Create,
 * update and delete all call BusinessLogic.ValidateBeforePost first, so a rejected model never
 * reaches any SQL text. Update and delete then call ReadOverTimeProcessingException, which reloads
 * the row by EntryID through the parameterised overload and applies row-version and ownership
 * checks. Update compares each column of the reloaded row with the model and sends only the
 * columns that differ. Every SQL fragment is built as a prefixed string, and the leading separator
 * is cut off just before the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.UI;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region OverTimeProcessingException

        /// <summary>
        /// Reads with an empty filter and the default page number and page size taken from Utils.
        /// </summary>
        public static async Task<List<OverTimeProcessingException>> OverTimeProcessingException()
        {
            var RDR = await Utils.V(ErpWeb.Services.Models.OverTimeProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.OverTimeProcessingException(RDR);
        }

        /// <summary>
        /// sortOrder is appended as-is after the ALL query text, so IsFilterCondition must accept
        /// it first; otherwise the call throws "Invalid filter" without querying.
        /// </summary>
        public static async Task<List<OverTimeProcessingException>> OverTimeProcessingException(int PageNumber, int PageSize, string sortOrder)
        {
            if (!IsFilterCondition(sortOrder)) throw new Exception("Invalid filter");
            var RDR = await Utils.V(ErpWeb.Services.Models.OverTimeProcessingException.ALL("", PageNumber, PageSize) + sortOrder);
            return DTO.OverTimeProcessingException(RDR);
        }

        /// <summary>
        /// This is the only read in this file that passes its value as a SqlParameter.
        /// ReadOverTimeProcessingException relies on it and expects exactly one row back.
        /// </summary>
        public static async Task<List<OverTimeProcessingException>> OverTimeProcessingException(int ID)
        {
            var RDR = await Utils.V("SELECT * FROM [OverTimeProcessingException] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", ID));

            return DTO.OverTimeProcessingException(RDR);
        }

        /// <summary>
        /// isAll goes into ALL as the filter argument, and the page is always 1 with the default
        /// size.
        /// </summary>
        public static async Task<List<OverTimeProcessingException>> OverTimeProcessingException(string isAll)
        {
            var RDR = await Utils.V(ErpWeb.Services.Models.OverTimeProcessingException.ALL(isAll, 1, Utils.PageSizeDefault));
            return DTO.OverTimeProcessingException(RDR);
        }

        /// <summary>
        /// Validation with CrudAction.Create runs before any string is built, so a failing model
        /// throws before Utils.I is reached.
        /// </summary>
        public static async Task<List<OverTimeProcessingException>> CreateOverTimeProcessingException(OverTimeProcessingException oPET)
        {
            await BusinessLogic.ValidateBeforePost(oPET, Utils.CrudAction.Create);

            // TableFields collects the column list and TableValues the matching value list.
            // TableComboValues holds "column = value" pairs. TableComboFields is an AND-joined
            // condition over only OverTimeFK, ExceptionTypeFK and DateRaised.
            string TableFields = "", TableValues = "", TableValue = "", TableComboFields = "", TableComboValues = "";

            // Every piece starts with ", " or " AND ", so each list needs exactly one trimming
            // Substring before use.
            TableValue = Utils.valNull(oPET.OverTimeFK.ToString(CultureInfo.InvariantCulture), true); TableComboFields += " AND [OverTimeFK] = " + TableValue; TableValues += ", " + TableValue; TableFields += ", [OverTimeFK]"; TableComboValues += ", [OverTimeFK] = " + TableValue;
            TableValue = Utils.valNull(oPET.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true); TableComboFields += " AND [ExceptionTypeFK] = " + TableValue; TableValues += ", " + TableValue; TableFields += ", [ExceptionTypeFK]"; TableComboValues += ", [ExceptionTypeFK] = " + TableValue;

            TableValue = Utils.valNull(Utils.ToDateString(oPET.DateRaised)); TableComboFields += " AND [DateRaised] = " + TableValue; TableValues += ", " + TableValue; TableFields += ", [DateRaised]"; TableComboValues += ", [DateRaised] = " + TableValue;
            // From DateResolved onward, columns are left out of TableComboFields, so the condition
            // covers only the first three columns.
            TableValue = Utils.valNull(Utils.ToDateString(oPET.DateResolved)); TableValues += ", " + TableValue; TableFields += ", [DateResolved]"; TableComboValues += ", [DateResolved] = " + TableValue;
            TableValue = Utils.valNull(oPET.ExceptionNotes); TableValues += ", " + TableValue; TableFields += ", [ExceptionNotes]"; TableComboValues += ", [ExceptionNotes] = " + TableValue;
            TableValue = Utils.valNull(oPET.ResolutionNotes); TableValues += ", " + TableValue; TableFields += ", [ResolutionNotes]"; TableComboValues += ", [ResolutionNotes] = " + TableValue;
            TableValue = Utils.valNull(oPET.CreatedBy.ToString(), true); TableValues += ", " + TableValue; TableFields += ", [CreatedBy]"; TableComboValues += ", [CreatedBy] = " + TableValue;
            TableValue = Utils.valNull(Utils.ToDateString(oPET.CreatedOn)); TableValues += ", " + TableValue; TableFields += ", [CreatedOn]"; TableComboValues += ", [CreatedOn] = " + TableValue;
            // On create, UpdatedBy and UpdatedOn are always sent as NULL and IsDeleted as 0,
            // whatever the model holds.
            TableValue = "NULL"; TableValues += ", " + TableValue; TableFields += ", [UpdatedBy]"; TableComboValues += ", [UpdatedBy] = " + TableValue;
            TableValue = "NULL"; TableValues += ", " + TableValue; TableFields += ", [UpdatedOn]"; TableComboValues += ", [UpdatedOn] = " + TableValue;
            TableValue = "0"; TableValues += ", " + TableValue; TableFields += ", [IsDeleted]"; TableComboValues += ", [IsDeleted] = " + TableValue;

            // Substring(2) removes the leading ", " and Substring(5) removes the leading " AND ".
            // For example, " AND [OverTimeFK] = x AND ..." becomes "[OverTimeFK] = x AND ...".
            // Replace then turns any empty "[]" pair in the condition into NULL.
            var RDR = await Utils.I("[OverTimeProcessingException]", TableFields.Substring(2), TableValues.Substring(2), TableComboValues.Substring(2), TableComboFields.Substring(5).Replace("[]", "NULL"));

            return DTO.OverTimeProcessingException(RDR);
        }

        public static async Task<List<OverTimeProcessingException>> UpdateOverTimeProcessingException(OverTimeProcessingException oPET)
        {
            await BusinessLogic.ValidateBeforePost(oPET, Utils.CrudAction.Edit);

            string TableFields = "", TableId = "", TableValueNewRow = "", TableValueOldRow = "";

            // ReadOverTimeProcessingException throws if the row is missing, the row version
            // differs, or the ownership check fails, so no update text is built in those cases.
            var oldRec = await CRUD.ReadOverTimeProcessingException(oPET);
            OverTimeProcessingException oldRecord = oldRec;
            oldRec = null;

            // EntryID only forms the WHERE condition; it is never compared with the stored row or
            // written back.
            TableValueNewRow = Utils.valNull(oPET.EntryID.ToString(CultureInfo.InvariantCulture), true);
            TableId += " AND [EntryID] = " + TableValueNewRow;

            TableValueNewRow = Utils.valNull(oPET.OverTimeFK.ToString(CultureInfo.InvariantCulture), true);
            TableValueOldRow = Utils.valNull(oldRecord.OverTimeFK.ToString(CultureInfo.InvariantCulture), true);
            // A column is added only when its formatted new and old strings differ, so two values
            // that format the same count as unchanged.
            if (TableValueNewRow != TableValueOldRow)
            {
                TableFields += ", [OverTimeFK] = " + TableValueNewRow;
            }
            TableValueNewRow = Utils.valNull(oPET.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            TableValueOldRow = Utils.valNull(oldRecord.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (TableValueNewRow != TableValueOldRow)
            {
                TableFields += ", [ExceptionTypeFK] = " + TableValueNewRow;
            }
            TableValueNewRow = Utils.valNull(Utils.ToDateString(oPET.DateRaised));
            TableValueOldRow = Utils.valNull(Utils.ToDateString(oldRecord.DateRaised));
            if (TableValueNewRow != TableValueOldRow)
            {
                TableFields += ", [DateRaised] = " + TableValueNewRow;
            }
            TableValueNewRow = Utils.valNull(Utils.ToDateString(oPET.DateResolved));
            TableValueOldRow = Utils.valNull(Utils.ToDateString(oldRecord.DateResolved));
            if (TableValueNewRow != TableValueOldRow)
            {
                TableFields += ", [DateResolved] = " + TableValueNewRow;
            }
            TableValueNewRow = Utils.valNull(oPET.ExceptionNotes);
            TableValueOldRow = Utils.valNull(oldRecord.ExceptionNotes);
            if (TableValueNewRow != TableValueOldRow)
            {
                TableFields += ", [ExceptionNotes] = " + TableValueNewRow;
            }
            TableValueNewRow = Utils.valNull(oPET.ResolutionNotes);
            TableValueOldRow = Utils.valNull(oldRecord.ResolutionNotes);
            if (TableValueNewRow != TableValueOldRow)
            {
                TableFields += ", [ResolutionNotes] = " + TableValueNewRow;
            }
            // UpdatedBy and UpdatedOn follow the same comparison, so they are written only when
            // the model carries values that differ from the stored row.
            TableValueNewRow = Utils.valNull(oPET.UpdatedBy.ToString(), true);
            TableValueOldRow = Utils.valNull(oldRecord.UpdatedBy.ToString(), true);
            if (TableValueNewRow != TableValueOldRow)
            {
                TableFields += ", [UpdatedBy] = " + TableValueNewRow;
            }
            TableValueNewRow = Utils.valNull(Utils.ToDateString(oPET.UpdatedOn));
            TableValueOldRow = Utils.valNull(Utils.ToDateString(oldRecord.UpdatedOn));
            if (TableValueNewRow != TableValueOldRow)
            {
                TableFields += ", [UpdatedOn] = " + TableValueNewRow;
            }
            TableValueNewRow = Utils.valNull(oPET.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            TableValueOldRow = Utils.valNull(oldRecord.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (TableValueNewRow != TableValueOldRow)
            {
                TableFields += ", [IsDeleted] = " + TableValueNewRow;
            }
            // When no column changed, the method returns null rather than an empty list, and
            // Utils.K is not called.
            if (TableFields == "") return null;
            // After trimming, the text looks like "[DateResolved] = ..., [IsDeleted] = ..." with
            // "[EntryID] = n" as the condition.
            var RDR = await Utils.K("[OverTimeProcessingException]", TableFields.Substring(2), TableId.Substring(5).Replace("[]", "NULL"));

            return DTO.OverTimeProcessingException(RDR);
        }

        public static async Task<int> DeleteOverTimeProcessingException(OverTimeProcessingException oPET)
        {
            await BusinessLogic.ValidateBeforePost(oPET, Utils.CrudAction.Delete);

            string TableId = "", TableValue = "";

            // The reloaded record is not used afterwards, but the call still enforces the
            // existence, row-version and ownership checks before the delete goes out.
            var oldRec = await CRUD.ReadOverTimeProcessingException(oPET);
            OverTimeProcessingException oldRecord = oldRec;
            oldRec = null;


            TableValue = oPET.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(TableValue)) { TableValue = ("NULL"); }
            TableId += " AND [EntryID] = " + TableValue;


            // The condition "[EntryID] = n" goes to Utils.M, and its integer result is returned
            // unchanged.
            int RDR = await Utils.M("[OverTimeProcessingException]", TableId.Substring(5).Replace("[]", "NULL"));

            return RDR;
        }

        /// <summary>
        /// Reloads the stored row by EntryID and checks it against the caller's copy before update
        /// or delete; the reloaded row is returned.
        /// </summary>
        public static async Task<OverTimeProcessingException> ReadOverTimeProcessingException(OverTimeProcessingException oPET)
        {
            var RDR = await CRUD.OverTimeProcessingException(oPET.EntryID);

            // Zero rows, more than one row, or a null list all throw.
            if (RDR == null || RDR.Count != 1) throw new Exception("***");

            OverTimeProcessingException rdrRecord = RDR[0];

            // The caller's SysRowVersion must equal the stored one, so a row changed since it was
            // read cannot be overwritten.
            if (rdrRecord.SysRowVersion != oPET.SysRowVersion) throw new Exception("***:***");

            // The extra checks run only when UpdatedBy and CreatedBy are both present and differ;
            // the same user, or a missing value, goes straight to the return.
            if (oPET.UpdatedBy.HasValue && rdrRecord.CreatedBy.HasValue && rdrRecord.CreatedBy.Value != oPET.UpdatedBy.Value)
            {
                // A non-empty Config result for the updating user skips every remaining check.
                var configRDR = await DTO.Config(Utils.MasterSpLang + oPET.UpdatedBy.Value.ToString() + Utils.MasterSpLang2);
                List<Config> cfgL = configRDR;
                configRDR = null;
                if (cfgL == null || cfgL.Count == 0)
                {
                    // Looks up UserData using the session user id, session id and the row's
                    // creator. Session values fall back to "NULL" when absent.
                    var userRDR = await DTO.UserData(Utils.MasterSp + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," + Utils.QM + Utils.GetSessionValue(Sessions.SessionID, "NULL") + Utils.QM + "," + rdrRecord.CreatedBy.Value.ToString() + "," + Utils.NQM + 1.ToString() + Utils.QM + "," + Utils.QM + 1.ToString());
                    List<UserData> ud = userRDR;
                    userRDR = null;
                    // The permission procedure runs only when the first user returned is active
                    // and not deleted; otherwise the record is returned without it.
                    if (ud != null && ud.Count > 0 && ud[0].IsActive == true && ud[0].IsDeleted == false)
                    {
                        var udRDR = await Utils.GetDTAsync("[spCheckRelationToDeletedUser] @UserID = " + oPET.UpdatedBy.Value.ToString() + ",@NewUserID = " + rdrRecord.CreatedBy.Value.ToString() + ", @Table = '[OverTimeProcessingException]'");
                        DataTable dt = udRDR;
                        udRDR = null;
                        // A null table, an empty table, or "0" in the first cell means no
                        // permission, and the method throws.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("***");
                        }
                        else dt = null;
                    }
                    cfgL = null;
                    ud = null;
                }
            }
            return rdrRecord;
        }

        #endregion
    }
}
