/*
 * Reads and writes NQR issued attachment type and NQR type records by concatenating SQL text,
 * passing it to V, I, K or KeyField, and mapping each returned SqlDataReader through a DTO
 * converter. The list overloads differ only in which SQL fragment follows the paged query from
 * Models.NqrIssuedAttachmentType.ALL. Edit and Delete for NqrType first call GetNqrType, which
 * loads the stored row and rejects a stale SysRowVersion or a refused edit by another user before
 * any write text is built. IssuedAttachmentTypeValidations applies the same kind of checks to
 * attachment types and returns the stored row.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Globalization;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.DTO;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        // Nqr Issued Attachment specific
        public static async Task<List<NqrIssuedAttachmentType>> NqrIssuedAttachmentType()
        {
            // An empty filter with Utils' default page number and size gives the unfiltered
            // default page.
            System.Data.SqlClient.SqlDataReader dr = await V(Models.NqrIssuedAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NqrIssuedAttachmentType(dr);
        }
        public static async Task<List<NqrIssuedAttachmentType>> NqrIssuedAttachmentType(string _NqrTypeName)
        {
            // The 150-character limit is skipped when the argument is "all" in any letter case, so
            // "ALL" passes while a 151-character name throws TooManyCharacters; a null argument
            // fails at ToLower before any SQL is built.
            if (_NqrTypeName.ToLower() != "all" && _NqrTypeName.Length > 150)
            {
                throw (new Exception(ExceptionMessage.TooManyCharacters));
            }

            // The name follows the procedure name from PROCEDURES directly, formatted by
            // SingleQuotesExceptNull, with no paging.
            System.Data.SqlClient.SqlDataReader dr = await V(PROCEDURES.espNqrIssuedAttachmentType + SingleQuotesExceptNull(_NqrTypeName));
            return DTO.NqrIssuedAttachmentType(dr);
        }

        public static async Task<List<NqrIssuedAttachmentType>> NqrIssuedAttachmentType(string _NqrTypeName, int _PageNumber, int _PageSize)
        {
            System.Data.SqlClient.SqlDataReader dr = await V(Models.NqrIssuedAttachmentType.ALL(_NqrTypeName, _PageNumber, _PageSize));
            return DTO.NqrIssuedAttachmentType(dr);
        }

        public static async Task<List<NqrIssuedAttachmentType>> NqrIssuedAttachmentType(string _NqrTypeName, string _ParentNqr, int _ParentEntryId, int _PageNumber, int _PageSize)
        {
            // After the paged query comes a second call with action 3, the parent NQR and the
            // parent entry id; single quotes in the parent are doubled so O'Neil stays inside the
            // literal as 'O''Neil', and a null parent becomes ''.
            System.Data.SqlClient.SqlDataReader dr = await V(Models.NqrIssuedAttachmentType.ALL(_NqrTypeName, _PageNumber, _PageSize) + PROCEDURES.spNqrIssuedAttachmentType + " 3, '" + (_ParentNqr ?? "").Replace("'", "''") + "', " + _ParentEntryId.ToString(CultureInfo.InvariantCulture));
            return DTO.NqrIssuedAttachmentType(dr);
        }

        public static async Task<List<NqrIssuedAttachmentType>> NqrIssuedAttachmentType(string _NqrTypeName, int _PageNumber, int _PageSize, string endCommand)
        {
            // The extra SQL is appended verbatim after the paged query, so it must pass
            // IsFilterCondition or an "Invalid filter" exception is thrown.
            if (!IsFilterCondition(endCommand)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader dr = await V(Models.NqrIssuedAttachmentType.ALL(_NqrTypeName, _PageNumber, _PageSize) + endCommand);
            return DTO.NqrIssuedAttachmentType(dr);
        }

        /// <summary>
        /// Loads the stored attachment type for the EntryID and throws unless exactly one row
        /// exists and its SysRowVersion equals the caller's, which rejects edits made from stale
        /// data. When UpdatedBy and the stored CreatedBy are both set and differ, the editor must
        /// pass a chain of permission checks; otherwise the stored row is returned for callers to
        /// compare against.
        /// </summary>
        static async Task<NqrIssuedAttachmentType> IssuedAttachmentTypeValidations(NqrIssuedAttachmentType nqrIssuedAttachmentType)
        {

            List<NqrIssuedAttachmentType> olds = (await NqrIssuedAttachmentType(nqrIssuedAttachmentType.EntryID));

            if (olds == null || olds.Count != 1)
                throw (new Exception("Record not found"));

            NqrIssuedAttachmentType old = olds[0];

            if (old.SysRowVersion != nqrIssuedAttachmentType.SysRowVersion)
                throw (new Exception(string.Format("{0}:{1}", ExceptionMessage.EditPermissionMessage, "NQR Issued Attachment")));

            // Edits by the creator, or with either id missing, skip the permission chain entirely.
            if (nqrIssuedAttachmentType.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != nqrIssuedAttachmentType.UpdatedBy.Value)
            {
                // A config entry keyed on the editor's id lets the edit through; only when none is
                // found is the session user looked up.
                List<Config> Admins = (await DTO.Config("Unit_Admin_UserUI" + nqrIssuedAttachmentType.UpdatedBy.Value.ToString() + ":edittypeuser"));

                if (Admins == null || Admins.Count == 0)
                {
                    List<UserData> UserDataRequired = await DTO.UserData(
                        "SELECT * FROM [vwAppUser_And_Unit] WHERE "
                        + " EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                        + " AND SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
                        + " AND CreatedBy <> " + old.CreatedBy.Value.ToString()
                        + " AND IsActive = " + 1.ToString()
                        + " AND IsDeleted = " + 0.ToString()
                        );
                    // The permission procedure runs only when the session user row is active and
                    // not deleted; if no such row is found, nothing is thrown and the stored row
                    // is returned.
                    if (UserDataRequired != null && UserDataRequired.Count > 0 && UserDataRequired[0].IsActive && !UserDataRequired[0].IsDeleted)
                    {
                        DataTable dt = await GetDTAsync(
                        "EXECUTE [spHour_Request] @Action = 21, @RequestType = 'NQRUser', @Attr1 = "
                        + nqrIssuedAttachmentType.UpdatedBy.Value.ToString() + ", @Attr2 = " + old.CreatedBy.Value.ToString(), false, "", "");

                        // No rows, or a first cell reading "Actor Required", blocks the edit with
                        // IssuedTypeEditPermissionMessage.
                        if (dt == null
                            || dt.Rows.Count == 0
                            || dt.Rows[0][0].ToString() == "Actor Required") // Operation Not permited
                        {
                            throw (new Exception(ExceptionMessage.IssuedTypeEditPermissionMessage));
                        }
                        else
                        {
                            dt = null;
                        }
                    }
                    UserDataRequired = null;
                }
                Admins = null;
            }

            return old;
        }

        public static async Task<List<NqrIssuedAttachmentType>> NqrIssuedAttachmentType(int entryId)
        {
            // InvariantCulture keeps the id's text culture-independent when it is appended to the
            // GET text.
            System.Data.SqlClient.SqlDataReader dr = await V(
                Models.NqrIssuedAttachmentType.GET + entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.NqrIssuedAttachmentType(dr);
        }

        public static async Task<List<NqrType>> Create(NqrType nqrType)
        {
            await BusinessLogic.ValidateBeforePost(nqrType, CrudAction.Create);

            string valuesA = "", fieldsA = "", valuesB = "", fieldsB = "", tempstr = "";

            tempstr = valNull(nqrType.NqrTypeName);
            fieldsA += ", NqrTypeName";
            valuesB += ", " + tempstr;
            fieldsB += ", NqrTypeName = " + tempstr;
            valuesA += ", NqrTypeName = " + tempstr;

            tempstr = valNull(nqrType.CreatedBy.ToString(), true);
            fieldsA += ", CreatedBy";
            valuesB += ", " + tempstr;
            fieldsB += ", CreatedBy = " + tempstr;

            tempstr = valNull(ToDateString(nqrType.CreatedOn));
            fieldsA += ", CreatedOn";
            valuesB += ", " + tempstr;
            fieldsB += ", CreatedOn = " + tempstr;

            // UpdatedBy and UpdatedOn are written as NULL and IsDeleted as 0 on create, whatever
            // the incoming object holds.
            tempstr = "NULL";
            fieldsA += ", UpdatedBy";
            valuesB += ", " + tempstr;
            fieldsB += ", UpdatedBy = " + tempstr;

            tempstr = "NULL";
            fieldsA += ", UpdatedOn";
            valuesB += ", " + tempstr;
            fieldsB += ", UpdatedOn = " + tempstr;

            tempstr = "0";
            fieldsA += ", IsDeleted";
            valuesB += ", " + tempstr;
            fieldsB += ", IsDeleted = " + tempstr;

            System.Data.SqlClient.SqlDataReader dr = await I(PROCEDURES.espNqrIssuedAttachmentType, fieldsA.Substring(2), valuesB.Substring(2), fieldsB.Substring(2), valuesA.Substring(2).Replace("espNqrIssuedAttachmentType", "spNqr_Issued_Attachment_Type"));

            return DTO.NqrType(dr);
        }

        public static async Task<List<NqrType>> Edit(NqrType nqrType)
        {
            // Validation runs first; GetNqrType then loads the stored row and throws on a missing
            // record, a changed SysRowVersion or a refused edit by another user.
            await BusinessLogic.ValidateBeforePost(nqrType, CrudAction.Edit);

            string setter = "", fields = "", tempstrA, tempstrB;

            NqrType oldNqrType = (await GetNqrType(nqrType));

            tempstrA = valNull(nqrType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            fields += ", EntryID = " + tempstrA;


            // User Fields
            tempstrA = valNull(nqrType.NqrTypeName);
            tempstrB = valNull(oldNqrType.NqrTypeName);
            // Only fields whose rendered text differs from the stored row go into setter, so an
            // unchanged name adds nothing.
            if (tempstrA != tempstrB) 
                setter += ", NqrTypeName = " + tempstrA;

            tempstrA = valNull(nqrType.UpdatedBy.ToString(), true);
            tempstrB = valNull(oldNqrType.UpdatedBy.ToString(), true);
            if (tempstrA != tempstrB) setter += ", UpdatedBy = " + tempstrA;


            tempstrA = valNull(ToDateString(nqrType.UpdatedOn));
            tempstrB = valNull(ToDateString(oldNqrType.UpdatedOn));
            if (tempstrA != tempstrB) setter += ", UpdatedOn = " + tempstrA;


            tempstrA = valNull(nqrType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            tempstrB = valNull(oldNqrType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (tempstrA != tempstrB) setter += ", IsDeleted = " + tempstrA;

            // With no changed field the method returns null rather than an empty list, so callers
            // must check for null.
            if (setter == "")
            {
                return null;
            }
            System.Data.SqlClient.SqlDataReader dr = await K(
                PROCEDURES.espNqrIssuedAttachmentType,
                setter.Substring(2),
                fields.Substring(2).Replace("espNqrIssuedAttachmentType", "spNqr_Issued_Attachment_Type"));

            return DTO.NqrType(dr);
        }

        public static async Task<int> Delete(NqrType nqrType)
        {
            try
            {


                string tempstrA, tempstrB;
                // GetNqrType throws on a version mismatch or refused permission; those exceptions,
                // like any other here, end in the catch and a result of 0.
                NqrType oldNqrType = await CRUD.GetNqrType(nqrType);


                tempstrB = valNull(oldNqrType.NqrTypeName);

                string NqrIssuedAttachmentTypeName = valNull(nqrType.NqrTypeName);

                // The stored and incoming names must render identically; a different name throws
                // SysRowVersionChangeMessage.
                if (NqrIssuedAttachmentTypeName.ToString() != tempstrB) throw (new Exception(ExceptionMessage.SysRowVersionChangeMessage));

                // Passes IsDeleted with value 1, and NqrTypeName as the key column, to KeyField.
                System.Data.SqlClient.SqlDataReader dr = await KeyField(PROCEDURES.espNqrIssuedAttachmentType + SingleQuotesExceptNull(nqrType.NqrTypeName), "IsDeleted", "1", "NqrTypeName");
                return nqrType.EntryID;

            }
            catch
            {
                return 0;
            }
        }
    }
}
