/*
 * Handles inserts, change-only updates, deletes and reads for wire-transfer rows. Every write
 * first awaits BusinessLogic.ValidateBeforePost with the matching CrudAction. It then builds
 * comma-prefixed SQL text fragments from the object's properties, trims the leading separator, and
 * passes them to a Utils helper. Update and delete first go through FormqWireTransferVerify, which
 * reloads the stored row and enforces the version and ownership rules before any write runs. Every
 * reader result is turned into a list by DTO.FormqWireTransfer.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Represents the CRUD (Create, Read, Update, Delete) operations for various entities.
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// Inserts a new form into the database asynchronously.
        /// </summary>
        /// <param name="_object">The form object to be inserted.</param>
        /// <returns>The newly inserted form.</returns>
        public static async Task<List<FormqWireTransfer>> FormqWireTransferINS(FormqWireTransfer _object)
        {
            // Validation runs before any SQL text is built, so a rejection throws and no database
            // call happens.
            await BusinessLogic.ValidateBeforePost(_object, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            // Every column adds a leading ", " to each fragment, and the Substring(2) calls at the
            // end drop only the first one. For example, ", Form , TransferDate " becomes "Form ,
            // TransferDate ".
            string columns = "";
            string values = "";

            // actFK collects "column = value" pairs in step with columns and values, and goes to
            // the helper as the fourth argument.
            string actFK = "";

            string val = "";
            string pmd = "";

            // Numbers are passed to valNull with true, while dates and text are passed without it.
            // The text valNull returns is placed into the SQL as it is.
            val = Utils.valNull(_object.FormqFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            columns = columns + ", Form ";
            values = values + ", " + val;
            actFK = actFK + ", Form = " + val;

            // pmd collects " AND column = value" conditions for Form and TransferRef only. At the
            // call, Substring(5) strips the first " AND ", so " AND Form = 7 AND TransferRef = …"
            // becomes "Form = 7 AND TransferRef = …".
            pmd += " AND Form = " + val;

            val = Utils.valNull(Utils.ToDateString(_object.TransferDate));
            columns = columns + ", TransferDate ";
            values = values + ", " + val;
            actFK = actFK + ", TransferDate = " + val;

            val = Utils.valNull(_object.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            columns = columns + ", Amount ";
            values = values + ", " + val;
            actFK = actFK + ", Amount = " + val;

            val = Utils.valNull(_object.TransferRef);
            columns = columns + ", TransferRef ";
            values = values + ", " + val;
            actFK = actFK + ", TransferRef = " + val;

            pmd += " AND TransferRef = " + val;

            val = Utils.valNull(_object.CreatedBy.ToString(), true);
            columns = columns + ", CreatedBy ";
            values = values + ", " + val;
            actFK = actFK + ", CreatedBy = " + val;

            val = Utils.valNull(Utils.ToDateString(_object.CreatedOn));
            columns = columns + ", CreatedOn ";
            values = values + ", " + val;
            actFK = actFK + ", CreatedOn = " + val;

            // The last three columns always get literal null text, whatever the object's
            // properties hold.
            val = "null";
            columns = columns + ", IsActive ";
            values = values + ", " + val;
            actFK = actFK + ", UpdatedBy = " + val;

            val = "null";
            columns = columns + ", IsDeleted ";
            values = values + ", " + val;
            actFK = actFK + ", UpdatedOn = " + val;

            val = "NULL";
            columns = columns + ", SysRowVersion ";
            values = values + ", " + val;
            actFK = actFK + ", IsDeleted = " + val;

            // Every fragment is always appended before this line, so none of the Substring calls
            // can run on a string that is too short.
            var objReader = await Utils.I("FormWireTransfer", columns.Substring(2), values.Substring(2), actFK.Substring(2), pmd.Substring(5).Replace(",@", ",@_"));
            List<FormqWireTransfer> _FormqWireTransfer = DTO.FormqWireTransfer(objReader);
            return _FormqWireTransfer;
        }

        public static async Task<List<FormqWireTransfer>> FormqWireTransferUPD(FormqWireTransfer _object)
        {

            // Edit runs the same pre-post validation, with the Edit action.
            await BusinessLogic.ValidateBeforePost(_object, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            // columns holds only the "column = value" pairs whose value differs from the stored
            // row.
            string columns = "";
            string WhereClause = "";

            string val = "";
            string fVal = "";

            // This throws when the row is missing, its version differs or the user is refused. The
            // stored row it returns is the baseline for every comparison below.
            FormqWireTransfer formqWireTransfer = await FormqWireTransferVerify(_object);

            // The key fragment starts with ",", and WhereClause.Substring(1) removes it at the
            // call.
            val = _object.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            WhereClause = WhereClause + ",Form " + val;

            val = _object.FormqFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            fVal = formqWireTransfer.FormqFK.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            // Both sides are formatted the same way, so a field counts as changed only when its
            // SQL text differs.
            if (val != fVal) columns = columns + ", Form = " + val;

            val = Utils.valNull(Utils.ToDateString(_object.TransferDate));
            fVal = Utils.valNull(Utils.ToDateString(formqWireTransfer.TransferDate));
            if (val != fVal) columns = columns + ", TransferDate = " + val;

            val = _object.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            fVal = formqWireTransfer.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (val != fVal) columns = columns + ", Amount = " + val;

            val = _object.TransferRef.valNull();
            fVal = formqWireTransfer.TransferRef.valNull();
            if (val != fVal) columns = columns + ", TransferRef = " + val;

            // UpdatedBy is nullable, so when it has no value, ToString gives empty text before it
            // reaches valNull.
            val = _object.UpdatedBy.ToString().valNull(true);
            fVal = formqWireTransfer.UpdatedBy.ToString().valNull(true);
            if (val != fVal) columns = columns + ", UpdatedBy = " + val;

            val = Utils.valNull(Utils.ToDateString(_object.UpdatedOn));
            fVal = Utils.valNull(Utils.ToDateString(formqWireTransfer.UpdatedOn));
            if (val != fVal) columns = columns + ", UpdatedOn = " + val;

            val = _object.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            fVal = formqWireTransfer.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture).valNull(true);
            if (val != fVal) columns = columns + ", IsDeleted = " + val;

            // When no field differs, no update is sent and null is returned, not an empty list, so
            // callers must check for null.
            if (columns == "") return null;
            var objReader = await Utils.K("FormWireTransfer", columns.Substring(2), WhereClause.Substring(1).Replace(",@", ",@_"));
            List<FormqWireTransfer> _FormqWireTransfer = DTO.FormqWireTransfer(objReader);
            return _FormqWireTransfer;

        }

        /// <summary>
        /// Delete returns the integer produced by the helper call.
        /// </summary>
        public static async Task<int> FormqWireTransferDLT(FormqWireTransfer _object)
        {

            await BusinessLogic.ValidateBeforePost(_object, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string columns = "";
            string pKey = "";

            // The call is needed for its checks: a missing row, a version mismatch or a refused
            // permission throws here and stops the delete.
            FormqWireTransfer formqWireTransfer = await FormqWireTransferVerify(_object);

            pKey = _object.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(pKey)) pKey = "null";

            columns = columns + ",Form " + pKey;

            var result = await Utils.M("FormWireTransfer", columns.Substring(1).Replace(",@", ",@_"));
            return result;
        }

        /// <summary>
        /// Exactly one stored row must match EntryID, and its SysRowVersion must equal the
        /// caller's. The cross-user check runs only when UpdatedBy and CreatedBy both have values
        /// and those values differ.
        /// </summary>
        private static async Task<FormqWireTransfer> FormqWireTransferVerify(FormqWireTransfer _object)
        {
            List<FormqWireTransfer> stored = await CRUD.FormqWireTransfer(_object.EntryID);
            if (stored == null || stored.Count != 1) throw new Exception("Record not found");

            FormqWireTransfer current = stored[0];
            if (current.SysRowVersion != _object.SysRowVersion) throw new Exception("The record has been changed by another user");

            if (_object.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != _object.UpdatedBy.Value)
            {
                // If any EditOthersRecords config row exists for the updating user, the stored row
                // is returned at once and the remaining checks are skipped.
                List<Config> config = await DTO.Config(" WHERE ConfigKey = 'EditOthersRecords' AND UserID = " + _object.UpdatedBy.Value.ToString() + " ");
                if (config != null && config.Count > 0) return current;

                // If the creator is not found, is inactive or is deleted, no permission query runs
                // and the stored row is returned.
                List<UserData> owner = await DTO.UserData("EXEC ErpSpUserData @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ", @EntryID = " + current.CreatedBy.Value.ToString() + ", @PageNumber = " + 1.ToString() + ", @PageSize = " + 1.ToString());
                if (owner != null && owner.Count > 0 && owner[0].IsActive && !owner[0].IsDeleted)
                {
                    // Access is refused when the permission result is null, has no rows, or has a
                    // first cell whose text is "NULL".
                    DataTable permission = await Utils.GetDTAsync("EXEC ErpSpCanEditUserRecords " + _object.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ";", false, "", "");
                    if (permission == null || permission.Rows.Count == 0 || permission.Rows[0][0].ToString() == "NULL")
                        throw new Exception("You are not allowed to change records of another user");
                }
            }

            return current;
        }

        /// <summary>
        /// The int argument is the entry id, which is passed to FormqWireTransferReadSP as
        /// invariant text.
        /// </summary>
        public static async Task<List<FormqWireTransfer>> FormqWireTransfer(int WhereClause)
        {
            var objReader = await Utils.V("EXEC FormqWireTransferReadSP " + WhereClause.ToString(System.Globalization.CultureInfo.InvariantCulture));
            List<FormqWireTransfer> _FormqWireTransfer = DTO.FormqWireTransfer(objReader);

            return _FormqWireTransfer;
        }

        public static async Task<List<FormqWireTransfer>> FormqWireTransfer(string SortField, string SortDir)
        {
            // SortField must be integer text or "null" in any case, and SortDir must be "null" or
            // at most 20 characters. For example, ("3", "asc") passes, while ("Amount", "asc")
            // throws.
            if (SortField.ToLower() != "null" && !int.TryParse(SortField, out _)) throw new Exception("Invalid SortField");
            if (SortDir.ToLower() != "null" && SortDir.Length > 20) throw new Exception("Invalid SortDir");

            var objReader = await Utils.V("EXEC FormqWireTransferListSP " + SortField + ", " + Utils.SingleQuotesExceptNull(SortDir) + ";");

            List<FormqWireTransfer> _FormqWireTransfer = DTO.FormqWireTransfer(objReader);

            return _FormqWireTransfer;
        }

        public static async Task<List<FormqWireTransfer>> FormqWireTransfer()
        {
            // Returns the default page, using the default page number and page size and an empty
            // first argument.
            var objReader = await Utils.V(ErpWeb.Services.Models.FormqWireTransfer.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            List<FormqWireTransfer> _FormqWireTransfer = DTO.FormqWireTransfer(objReader);

            return _FormqWireTransfer;
        }
    }

}
