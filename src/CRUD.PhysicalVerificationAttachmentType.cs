/*
 * Inserts and updates VerificationType rows through the INSERT and UPDATE texts of
 * Models.PhysicalVerificationAttachmentType. The insert overload shares its name with the read
 * overloads but takes an entity; it builds a list of values, a list of default expressions aliased
 * DefaultX_ISNULL and a list of "Column = value" pairs, all in the same column order, and passes
 * them to I. The update reloads the row with CheckRecordBeforeChange, sends only changed columns
 * to K with EntryID as the key, and returns null when nothing changed.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Every column appends to three lists with a ", " prefix that Substring(2) removes:
        /// SQLField gets the formatted value, SQLValue a literal default with an alias, and
        /// SysDefault "Column = value". The lists must keep the same column order.
        /// </summary>
        public async static Task<List<PhysicalVerificationAttachmentType>> PhysicalVerificationAttachmentType(PhysicalVerificationAttachmentType A)
        {
            await BusinessLogic.ValidateBeforePost(A, CrudAction.Create);
            String SQLValue = String.Empty;
            String SQLField = String.Empty;
            String SysDefault = String.Empty;
            String SQLValuesDB = String.Empty;
            String SQLValue_ = String.Empty;
            SQLValue_ = valNull(A.PhysicalVerificationAttachmentTypeName);
            SQLValuesDB += SQL.Quote + SQLValue_;
            SQLField += ", " + SQLValue_;
            // Each default is a fixed SQL literal or function such as GETUTCDATE(), independent of
            // the entity.
            SQLValue += ", " + "'' AS DefaultPhysicalVerificationAttachmentTypeName_ISNULL";
            SysDefault += ", PhysicalVerificationAttachmentTypeName = " + SQLValue_;
            SQLValue_ = valNull(A.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            SQLField += ", " + SQLValue_;
            SQLValue += ", " + "false AS DefaultIsRequired_ISNULL";
            SysDefault += ", IsRequired = " + SQLValue_;
            SQLValue_ = valNull(A.CreatedBy.ToString(), true);
            SQLField += ", " + SQLValue_;
            SQLValue += ", " + "NULL AS DefaultCreatedBy_ISNULL";
            SysDefault += ", CreatedBy = " + SQLValue_;
            SQLValue_ = valNull(ToDateString(A.CreatedOn));
            SQLField += ", " + SQLValue_;
            SQLValue += ", " + "GETUTCDATE() AS DefaultCreatedOn_ISNULL";
            SysDefault += ", CreatedOn = " + SQLValue_;
            // A new row always gets SQL.N for UpdatedBy and UpdatedOn and SQL.Zero for IsDeleted,
            // whatever the entity holds.
            SQLValue_ = SQL.N;
            SQLField += ", " + SQLValue_;
            SQLValue += ", " + "NULL AS DefaultUpdatedBy_ISNULL";
            SysDefault += ", UpdatedBy = " + SQLValue_;
            SQLValue_ = SQL.N;
            SQLField += ", " + SQLValue_;
            SQLValue += ", " + "NULL AS DefaultUpdatedOn_ISNULL";
            SysDefault += ", UpdatedOn = " + SQLValue_;
            SQLValue_ = SQL.Zero;
            SQLField += ", " + SQLValue_;
            SQLValue += ", " + "0 AS DefaultIsDeleted_ISNULL";
            SysDefault += ", IsDeleted = " + SQLValue_;
            return DTO.PhysicalVerificationAttachmentType(await I(Models.PhysicalVerificationAttachmentType.INSERT(), SQLValue.Substring(2), SQLField.Substring(2), SysDefault.Substring(2), SQLValuesDB.Substring(5).Replace(SQL.SingleQuoteComma, SQL.Comma)));
        }
        /// <summary>
        /// CheckRecordBeforeChange runs first and throws on a missing row, a version mismatch or a
        /// refused ownership check; its row is the baseline for the comparisons.
        /// </summary>
        public async static Task<List<PhysicalVerificationAttachmentType>> PhysicalVerificationAttachmentTypeUpdate(PhysicalVerificationAttachmentType A)
        {
            await BusinessLogic.ValidateBeforePost(A, CrudAction.Edit);
            String SQLValue = String.Empty;
            String SQLValues = String.Empty;
            String SQLValue_ = String.Empty;
            String SQLValueNew = String.Empty;
            PhysicalVerificationAttachmentType O = null;
            O = await CheckRecordBeforeChange(A);
            // EntryID always goes into the key text, never into the SET text, so it is not changed
            // by the update.
            SQLValue_ = valNull(A.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQLValues += ", EntryID = " + SQLValue_;
            SQLValue_ = valNull(A.PhysicalVerificationAttachmentTypeName);
            SQLValueNew = valNull(O.PhysicalVerificationAttachmentTypeName);
            // Both sides pass through the same valNull formatting, so a name unchanged in content
            // adds nothing, while a different name appends ",
            // PhysicalVerificationAttachmentTypeName = " plus the new formatted value.
            SQLValue += SQLValue_ != SQLValueNew ? ", PhysicalVerificationAttachmentTypeName = " + SQLValue_ : String.Empty;
            SQLValue_ = valNull(A.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            SQLValueNew = valNull(O.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            SQLValue += SQLValue_ != SQLValueNew ? ", IsRequired = " + SQLValue_ : String.Empty;
            // CreatedBy and CreatedOn are not compared, so an update never changes them.
            SQLValue_ = valNull(A.UpdatedBy.ToString(), true);
            SQLValueNew = valNull(O.UpdatedBy.ToString(), true);
            SQLValue += SQLValue_ != SQLValueNew ? ", UpdatedBy = " + SQLValue_ : String.Empty;
            SQLValue_ = valNull(ToDateString(A.UpdatedOn));
            SQLValueNew = valNull(ToDateString(O.UpdatedOn));
            SQLValue += SQLValue_ != SQLValueNew ? ", UpdatedOn = " + SQLValue_ : String.Empty;
            SQLValue_ = valNull(A.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            SQLValueNew = valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            SQLValue += SQLValue_ != SQLValueNew ? ", IsDeleted = " + SQLValue_ : String.Empty;
            // An empty SET text returns null without a database call; otherwise the leading ", "
            // is removed from both the SET and key texts before K is called.
            return SQLValue == String.Empty ? null : DTO.PhysicalVerificationAttachmentType(await K(Models.PhysicalVerificationAttachmentType.UPDATE(), SQLValue.Substring(2), SQLValues.Substring(2).Replace(SQL.SingleQuoteComma, SQL.Comma)));
        }
    }
}
