/*
 * Reads Births rows in several ways, inserts BirthsAttachment rows and deletes Births rows,
 * building each statement as SQL text for the Utils helpers and mapping readers through DTO.
 * Create and Delete first await BusinessLogic.ValidateBeforePost. Delete then calls
 * ValidateConcurrency, which reloads the stored row, compares SysRowVersion and checks ownership
 * when another user made the change. If any of these throws, the delete stops before the database
 * is touched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // ---------------------------------------------------------------------

        public static async Task<List<Births>> Births()
        {
            // Passes an empty filter with Utils.PageNumberDefault and Utils.PageSizeDefault to
            // Births.ALL.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.Births.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.Births(dr);
        }

        // ---------------------------------------------------------------------

        public static async Task<List<Births>> Births(int entryid)
        {
            // Selects the SelectAll columns by EntryID with no IsDeleted condition, so deleted
            // rows are returned too. ValidateConcurrency relies on this call returning exactly one
            // row.
            SqlDataReader dr = await Utils.V(
                "select " + ErpWeb.Services.Models.Births.SelectAll + " from Births where entryid = " + 
                entryid.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.Births(dr);
        }

        public static async Task<List<Births>> Births(string entryid, string orgparententryid)
        {
            // Either argument may be "all", in any letter case, to drop that condition. Anything
            // else must parse as an int or the method throws, and a null argument throws from
            // ToLower.
            if (entryid.ToLower() != "all" && !int.TryParse(entryid, out _))
            {
                throw new Exception("invalid entryid");
            }

            if (orgparententryid.ToLower() != "all" && !int.TryParse(orgparententryid, out _))
            {
                throw new Exception("invalid parententryid");
            }

            // "where 1 = 1" lets each optional condition start with " and ". For example, ("all",
            // "12") gives "where 1 = 1 and OrgParent_EntryID = 12".
            SqlDataReader dr = await Utils.V(
                "select " + ErpWeb.Services.Models.Births.SelectAll + " from Births where 1 = 1" + (entryid.ToLower() != "all" ? " and EntryID = " + entryid : "") +
                    (orgparententryid.ToLower() != "all" ? " and OrgParent_EntryID = " + orgparententryid : ""));

            return DTO.Births(dr);
        }

        // ---------------------------------------------------------------------
        public static async Task<List<Births>> Ex2(string Filter, int page, int pagesize)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.Births.ALL(Filter, page, pagesize));
            return DTO.Births(dr);
        }

        public static async Task<List<Births>> Ex5(string Filter, string FieldName, int FieldValue, int page, int pagesize)
        {
            // FieldName must pass IsColumnName, and FieldValue is formatted as an
            // invariant-culture integer. The " and ..." condition is appended after the text from
            // Births.ALL, so it only forms valid SQL where that text ends in a condition it can
            // extend.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader dr = await Utils.V(
                ErpWeb.Services.Models.Births.ALL(Filter, page, pagesize) +
                    " and " + FieldName + " = " + 
                    FieldValue.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.Births(dr);
        }

        public static async Task<List<Births>> Ex3(string Filter, int page, int pagesize, string MyParms)
        {
            // MyParms is appended as raw SQL after the Births.ALL text, so it must pass
            // IsFilterCondition first.
            if (!IsFilterCondition(MyParms)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.Births.ALL(Filter, page, pagesize) + MyParms);
            return DTO.Births(dr);
        }

        // ---------------------------------------------------------------------
        public static async Task<List<BirthsAttachment>> Create(BirthsAttachment C)
        {
            // Validation runs before any string is built. Four strings then grow together:
            // InsertFields and InsertValues in matching column order, InsertLog as "column :
            // value" pairs, and value as a lookup condition.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

            string InsertFields = "";
            string InsertValues = "";
            string strval = "";
            string InsertLog = "";
            string value = "";

            strval = Utils.valNull(C.BirthsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); // int32
            InsertValues += ", " + strval;
            // Only BirthsFK and Filename go into the lookup condition; the other columns are
            // inserted but not matched.
            value = value + " and BirthsFK = " + strval;
            InsertLog = InsertLog + ", BirthsFK : " + strval;
            InsertFields += ", BirthsFK ";

            strval = Utils.valNull(C.Filename); // nvarchar
            InsertValues += ", " + strval;
            value = value + " and Filename = " + strval;
            InsertLog = InsertLog + ", Filename : " + strval;
            InsertFields += ", Filename ";

            strval = Utils.valNull(C.FileSize.ToString(), true); // int64
            InsertValues += ", " + strval;
            InsertLog = InsertLog + ", FileSize : " + strval;
            InsertFields += ", FileSize ";

            strval = Utils.valNull(C.MimeType); // nvarchar
            InsertValues += ", " + strval;
            InsertLog = InsertLog + ", MimeType : " + strval;
            InsertFields += ", MimeType ";

            strval = Utils.valNull(C.Notes); // nvarchar
            InsertValues += ", " + strval;
            InsertLog = InsertLog + ", Notes : " + strval;
            InsertFields += ", Notes ";

            strval = Utils.valNull(C.AttachmentType.ToString(), true); // int16
            InsertValues += ", " + strval;
            InsertLog = InsertLog + ", AttachmentType : " + strval;
            InsertFields += ", AttachmentType ";

            strval = Utils.valNull(C.CreatedBy.ToString(), true); // int32
            InsertValues += ", " + strval;
            InsertLog = InsertLog + ", CreatedBy : " + strval;
            InsertFields += ", CreatedBy ";

            strval = Utils.valNull(Utils.ToDateString(C.CreatedOn)); // date
            InsertValues += ", " + strval;
            InsertLog = InsertLog + ", CreatedOn : " + strval;
            InsertFields += ", CreatedOn ";

            // CreatedEntrySessionID and CreatedEntryChecksum are always inserted as null, and
            // SysRowState as 'N'.
            strval = "null"; // guid
            InsertValues += ", " + strval;
            InsertLog = InsertLog + ", CreatedEntrySessionID : " + strval;
            InsertFields += ", CreatedEntrySessionID ";

            strval = "null"; // guid
            InsertValues += ", " + strval;
            InsertLog = InsertLog + ", CreatedEntryChecksum : " + strval;
            InsertFields += ", CreatedEntryChecksum ";

            strval = "'N'"; // binary
            InsertValues += ", " + strval;
            InsertLog = InsertLog + ", SysRowState : " + strval;
            InsertFields += ", SysRowState ";

            // Substring(2) removes the leading ", " from the field, value and log lists, and
            // Substring(5) removes the leading " and " from the condition. So " and BirthsFK = 5"
            // becomes "BirthsFK = 5".
            SqlDataReader dr = await Utils.I("BirthsAttachment",
                    InsertFields.Substring(2),
                    InsertValues.Substring(2),
                    InsertLog.Substring(2),
                    value.Substring(5));

            return DTO.BirthsAttachment(dr);
        }

        // ---------------------------------------------------------------------
        private static async Task<Births> ValidateConcurrency(Births C)
        {
            // ticket checking
            List<Births> rows = await Births(C.EntryID);

            // The row must exist exactly once and its SysRowVersion must equal the caller's, or
            // the change is refused as a concurrent edit. The stored row is returned to the
            // caller.
            if (rows == null || rows.Count != 1)
            {
                throw new Exception("Invalid EntryID");
            }

            Births DBC = rows[0];

            if (DBC.SysRowVersion != C.SysRowVersion)
            {
                throw new Exception("You cannot update someone worked on it before your changes.<br>" +
                    "Please contact your database admin to check for errors on Optimistic Concurrency");
            }

            // Ownership is checked only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (C.UpdatedBy.HasValue && DBC.CreatedBy.HasValue &&
                DBC.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // An active Config row with key 'owner' created by the updater skips every further
                // check.
                List<Config> owner = await DTO.Config("SELECT " + Models.Config.SelectAll +
                    " from Config with (nolock) where CreatedBy = " + C.UpdatedBy.Value.ToString() + " and IsActive = 1 and configkey = 'owner'");

                if (owner == null || owner.Count == 0)
                {
                    // The creator is looked up among the session user's UserData rows, excluding
                    // user id 1 and user type 1. If no active, non-deleted row is found, the
                    // change is allowed.
                    List<UserData> userData = await DTO.UserData("SELECT " + Models.UserData.SelectAll +
                        " from UserData with (nolock) where" +
                        "    entryid = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                        "    and sessionid = '" + Utils.GetSessionValue(Sessions.SessionID) + "' and " +
                        "    userentryid = " + DBC.CreatedBy.Value.ToString() + " and " +
                        "    userentryid <> " + 1.ToString() + " and " +
                        "    usertype <> " + 1.ToString());

                    if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                    {
                        // Otherwise there must be a non-deleted Births row whose EntryID equals
                        // the updater's id and whose CreatedBy equals the creator. Its 't' marker
                        // is the only value that passes.
                        DataTable dt = await Utils.GetDTAsync(
                            "select top(1) 't' from Births with (nolock) where " +
                            "    EntryID = " + C.UpdatedBy.Value.ToString() +
                            "    and CreatedBy = " + DBC.CreatedBy.Value.ToString() +
                            "    and IsDeleted = 0 ");

                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "t")
                        {
                            throw new Exception("You are not the owner of the data, please ask permission");
                        }

                        dt = null;
                    }

                    userData = null;
                }
            }

            return DBC;
        }

        // ---------------------------------------------------------------------
        public static async Task<int> Delete(Births C)
        {
            // Business validation runs before ValidateConcurrency, and either can throw before
            // Utils.M is reached.
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

            string value = "";
            string strval = "";

            await ValidateConcurrency(C);

            strval = C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strval))
            {
                strval = "null";
            }

            value = value + " and EntryID = " + strval;

            // The five-character " and " prefix is cut off and any single quotes are doubled. The
            // condition holds only a number, so "EntryID = 42" passes through unchanged. Returns
            // the int Utils.M gives back.
            int result = await Utils.M("Births", value.Substring(5).Replace("'", "''"));

            return result;
        }

        // ---------------------------------------------------------------------
    }
}
