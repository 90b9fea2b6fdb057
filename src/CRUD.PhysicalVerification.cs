/*
 * Reads PhysicalVerification rows through a procedure call or the ALL query builder, with optional
 * filter text. It also creates, edits and deletes rows in tr_PhysicalVerificationAttachment.
 * Writes call BusinessLogic.ValidateBeforePost first, and Edit and Delete then call
 * CRUD.CheckBeforeUpdate, whose returned row supplies the stored values Edit compares against.
 * Create and Edit build "column = value" text annotated with SQL comments naming each column and
 * pass it to Utils.I or Utils.K. Delete passes only the EntryID condition to Utils.M. The static
 * using lets Utils members be called unqualified.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PhysicalVerification>> PhysicalVerification(string entryID, string entryDate)
        {
            // Each argument must either equal Utils.ErpNull after lower-casing or parse as its
            // type; "12" passes, while "abc" throws ErrorInvalidIDType. The parsed values are
            // discarded and the original text is used.
            if (entryID.ToLower() != Utils.ErpNull && !int.TryParse(entryID, out int aEntryID))
            {
                throw new Exception("ErrorInvalidIDType");
            }

            // DateTime.TryParse uses the current culture, so which date strings pass depends on
            // the server culture.
            if (entryDate.ToLower() != Utils.ErpNull && !DateTime.TryParse(entryDate, out DateTime aEntryDate))
            {
                throw new Exception("ErrorInvalidDateFormat");
            }

            // entryID goes into the call as raw text, while entryDate goes through
            // SingleQuotesExceptNull.
            var reader = await Utils.V("call sp_sel_tr_PhysicalVerification(" + entryID + ", " + Utils.SingleQuotesExceptNull(entryDate));
            return DTO.PhysicalVerification(reader);
        }

        public static async Task<List<PhysicalVerification>> PhysicalVerification(string entryDate, int subCompanyID, int locationLookUpID)
        {
            // All three arguments go to the ALL builder, which produces the whole query.
            var reader = await Utils.V(Models.PhysicalVerification.ALL(entryDate, subCompanyID, locationLookUpID));
            return DTO.PhysicalVerification(reader);
        }

        public static async Task<List<PhysicalVerification>> PhysicalVerification(string entryDate, string filterQuery, int filterSubCompanyID, int subCompanyID, int locationLookUpID)
        {
            // filterQuery sits between the base query and the SubCompanyID predicate with single
            // spaces around it, so it must leave the SQL ready for that predicate to follow. The
            // id is formatted with the invariant culture.
            var reader = await Utils.V(Models.PhysicalVerification.ALL(entryDate, subCompanyID, locationLookUpID) + " " + filterQuery + " tr_PhysicalVerification.SubCompanyID=" + filterSubCompanyID.ToString(CultureInfo.InvariantCulture));
            return DTO.PhysicalVerification(reader);
        }

        public static async Task<List<PhysicalVerification>> PhysicalVerification(string entryDate, int subCompanyID, int locationLookUpID, string filterQuery )
        {
            // filterQuery is appended with no separator, so it must pass IsFilterCondition and
            // bring its own leading text.
            if (!IsFilterCondition(filterQuery)) throw new Exception("Invalid filter");
            var reader = await Utils.V(Models.PhysicalVerification.ALL(entryDate, subCompanyID, locationLookUpID) + filterQuery);
            return DTO.PhysicalVerification(reader);
        }

        public static async Task<List<PhysicalVerificationAttachment>> Create(PhysicalVerificationAttachment aPhysicalVerificationAttachment)
        {
            await BusinessLogic.ValidateBeforePost(aPhysicalVerificationAttachment, CrudAction.Create);

            string aFields = string.Empty;
            string aValues = string.Empty;
            string aItem = string.Empty;
            string aItemValues = string.Empty;
            string aFormattedSQLAuditValues = string.Empty;
            
            aItem = valNull(aPhysicalVerificationAttachment.PhysicalVerificationFK.ToString(CultureInfo.InvariantCulture), true);
            aValues = aValues + ",&" + aItem;
            aItemValues = aItemValues + ", " + aItem;
            aFields += ", Column_PhysicalVerification_FK_ID";
            aFormattedSQLAuditValues = aFormattedSQLAuditValues + ", Column_PhysicalVerificationFK /* col:PhysicalVerification_FK_ID */ = " + aItem;

            aItem = valNull(aPhysicalVerificationAttachment.Filename);
            aValues = aValues + ",@" + aItem;
            aItemValues = aItemValues + ", " + aItem;
            aFields += ", Column_Filename";
            aFormattedSQLAuditValues = aFormattedSQLAuditValues + ", Column_Filename /* col:Filename */ = " + aItem;

            // From FileSize on, each column goes only into the names, values and pairs lists, not
            // into aValues.
            aItem = valNull(aPhysicalVerificationAttachment.FileSize.ToString(), true);
            aItemValues = aItemValues + ", " + aItem;
            aFields += ", Column_FileSize";
            aFormattedSQLAuditValues = aFormattedSQLAuditValues + ", Column_FileSize /* col:FileSize */ = " + aItem;

            aItem = valNull(aPhysicalVerificationAttachment.MimeType);
            aItemValues = aItemValues + ", " + aItem;
            aFields += ", Column_MimeType";
            aFormattedSQLAuditValues = aFormattedSQLAuditValues + ", Column_MimeType /* col:MimeType */ = " + aItem;

            aItem = valNull(aPhysicalVerificationAttachment.Notes);
            aItemValues = aItemValues + ", " + aItem;
            aFields += ", Column_Notes";
            aFormattedSQLAuditValues = aFormattedSQLAuditValues + ", Column_Notes /* col:Notes */ = " + aItem;

            aItem = valNull(aPhysicalVerificationAttachment.AttachmentType.ToString(), true);
            aItemValues = aItemValues + ", " + aItem;
            aFields += ", Column_AttachmentType";
            aFormattedSQLAuditValues = aFormattedSQLAuditValues + ", Column_AttachmentType /* col:AttachmentType */ = " + aItem;

            aItem = valNull(aPhysicalVerificationAttachment.CreatedBy.ToString(), true);
            aItemValues = aItemValues + ", " + aItem;
            aFields += ", Column_CreatedBy";
            aFormattedSQLAuditValues = aFormattedSQLAuditValues + ", Column_CreatedBy = " + aItem;

            aItem = valNull(ToDateString(aPhysicalVerificationAttachment.CreatedOn));
            aItemValues = aItemValues + ", " + aItem;
            aFields += ", Column_CreatedOn";
            aFormattedSQLAuditValues = aFormattedSQLAuditValues + ", Column_CreatedOn = " + aItem;

            // UpdatedBy and UpdatedOn start as Utils.ErpNull and IsDeleted as "0", whatever the
            // object holds.
            aItem = Utils.ErpNull;
            aItemValues = aItemValues + ", " + aItem;
            aFields += ", Column_UpdatedBy";
            aFormattedSQLAuditValues = aFormattedSQLAuditValues + ", Column_UpdatedBy /* col:UpdatedBy */ = " + aItem;

            aItem = Utils.ErpNull;
            aItemValues = aItemValues + ", " + aItem;
            aFields += ", Column_UpdatedOn";
            aFormattedSQLAuditValues = aFormattedSQLAuditValues + ", Column_UpdatedOn /* col:UpdatedOn */ = " + aItem;

            aItem = "0";
            aItemValues = aItemValues + ", " + aItem;
            aFields += ", Column_IsDeleted";
            aFormattedSQLAuditValues = aFormattedSQLAuditValues + ", Column_IsDeleted /* col:IsDeleted */ = " + aItem;

            // Substring(2) drops the leading ", " from each list. aValues loses its first five
            // characters and has ", N''" turned into ", NULL" before it goes last to Utils.I.
            var reader = await Utils.I("tr_PhysicalVerificationAttachment", aFields.Substring(2), aItemValues.Substring(2), aFormattedSQLAuditValues.Substring(2), aValues.Substring(5).Replace(", N''", ", NULL"));

            return DTO.PhysicalVerificationAttachment(reader);
        }

        public static async Task<List<PhysicalVerificationAttachment>> Edit(PhysicalVerificationAttachment aPhysicalVerificationAttachment)
        {
            await BusinessLogic.ValidateBeforePost(aPhysicalVerificationAttachment, CrudAction.Edit);

           string anItems = string.Empty;
           string aFormattedSQLAuditKeys = String.Empty;
           // The returned row provides the stored values each column is compared with below.
           PhysicalVerificationAttachment aCurrentPhysicalVerificationAttachment = await CRUD.CheckBeforeUpdate(aPhysicalVerificationAttachment);

            string aOldValue = String.Empty;
            string aNewValue = String.Empty;
            // The row is addressed by EntryID alone; Substring(5) later drops the leading " AND "
            // from this condition.
            aFormattedSQLAuditKeys += " AND Column_EntryID /* col:EntryID */ = " + valNull(aPhysicalVerificationAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // Old and new values go through the same formatting, and only columns whose text
            // differs enter anItems. CreatedBy and CreatedOn are not compared, so Edit leaves them
            // as stored.
            aOldValue = valNull(aCurrentPhysicalVerificationAttachment.PhysicalVerificationFK.ToString(CultureInfo.InvariantCulture), true);
            aNewValue = valNull(aPhysicalVerificationAttachment.PhysicalVerificationFK.ToString(CultureInfo.InvariantCulture), true);
            if (aOldValue != aNewValue) anItems += ", Column_PhysicalVerificationFK /* col:PhysicalVerification_FK_ID */ = " + aNewValue;
            aOldValue = valNull(aCurrentPhysicalVerificationAttachment.Filename);
            aNewValue = valNull(aPhysicalVerificationAttachment.Filename);
            if (aOldValue != aNewValue) anItems += ", Column_Filename /* col:Filename */ = " + aNewValue;
            aOldValue = valNull(aCurrentPhysicalVerificationAttachment.FileSize.ToString(), true);
            aNewValue = valNull(aPhysicalVerificationAttachment.FileSize.ToString(), true);
            if (aOldValue != aNewValue) anItems += ", Column_FileSize /* col:FileSize */ = " + aNewValue;
            aOldValue = valNull(aCurrentPhysicalVerificationAttachment.MimeType);
            aNewValue = valNull(aPhysicalVerificationAttachment.MimeType);
            if (aOldValue != aNewValue) anItems += ", Column_MimeType /* col:MimeType */ = " + aNewValue;
            aOldValue = valNull(aCurrentPhysicalVerificationAttachment.Notes);
            aNewValue = valNull(aPhysicalVerificationAttachment.Notes);
            if (aOldValue != aNewValue) anItems += ", Column_Notes /* col:Notes */ = " + aNewValue;
            aOldValue = valNull(aCurrentPhysicalVerificationAttachment.AttachmentType.ToString(), true);
            aNewValue = valNull(aPhysicalVerificationAttachment.AttachmentType.ToString(), true);
            if (aOldValue != aNewValue) anItems += ", Column_AttachmentType /* col:AttachmentType */ = " + aNewValue;
            aOldValue = valNull(aCurrentPhysicalVerificationAttachment.UpdatedBy.ToString(), true);
            aNewValue = valNull(aPhysicalVerificationAttachment.UpdatedBy.ToString(), true);
            if (aOldValue != aNewValue) anItems += ", Column_UpdatedBy /* col:UpdatedBy */ = " + aNewValue;
            aOldValue = valNull(ToDateString(aCurrentPhysicalVerificationAttachment.UpdatedOn));
            aNewValue = valNull(ToDateString(aPhysicalVerificationAttachment.UpdatedOn));
            if (aOldValue != aNewValue) anItems += ", Column_UpdatedOn /* col:UpdatedOn */ = " + aNewValue;
            aOldValue = valNull(aCurrentPhysicalVerificationAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            aNewValue = valNull(aPhysicalVerificationAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (aOldValue != aNewValue) anItems += ", Column_IsDeleted /* col:IsDeleted */ = " + aNewValue;
            // When no column differs, the method returns null and skips the database, so callers
            // must read null as "no change".
            if (anItems == "") return null;

            // Utils.K receives the table, the changed pairs without their leading ", ", and the
            // EntryID condition after ", N''" has been replaced by ", NULL".
            var reader = await Utils.K("tr_PhysicalVerificationAttachment", anItems.Substring(2), aFormattedSQLAuditKeys.Substring(5).Replace(", N''", ", NULL"));
           return DTO.PhysicalVerificationAttachment(reader);
        }

        public static async Task<int> Delete(PhysicalVerificationAttachment aPhysicalVerificationAttachment)
        {
            await BusinessLogic.ValidateBeforePost(aPhysicalVerificationAttachment, CrudAction.Delete);

           string aFormattedSQLAuditValues = String.Empty;
           // Called before the delete condition is built, so an exception from it stops the
           // delete.
           PhysicalVerificationAttachment aCurrentPhysicalVerificationAttachment = await CRUD.CheckBeforeUpdate(aPhysicalVerificationAttachment);

           string aCurrentValue = aPhysicalVerificationAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
           if (String.IsNullOrEmpty(aCurrentValue))
             aCurrentValue = Utils.ErpNull;
           aFormattedSQLAuditValues += " AND Column_EntryID /* col:EntryID */ = " + aCurrentValue;

            // Returns Utils.M's integer unchanged.
            return await Utils.M("tr_PhysicalVerificationAttachment", aFormattedSQLAuditValues.Substring(5).Replace(", N''", ", NULL"));
        }
    }
}
