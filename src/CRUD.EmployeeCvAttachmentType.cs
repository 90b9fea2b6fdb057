/*
 * Inserts and updates EmployeeCvAttachmentType rows in [HR].[EmployeeCvAttachmentTypes], always
 * after BusinessLogic.ValidateBeforePost. Insert builds column, value and pair lists plus a name
 * condition for I. Update first runs CheckEmployeeCvAttachmentType, which throws on a missing,
 * older or out-of-division record and returns the stored row. It then diffs that row against the
 * incoming object and sends only changed columns to K, located by EntryID.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<EmployeeCvAttachmentType>> InsertEmployeeCvAttachmentType(EmployeeCvAttachmentType o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);

            string Cols = "", Where = "", MyVal = "", Vals = "", Sets = "";
            // The type name is the only part of the lookup condition given to I.
            MyVal = Utils.valNull(o.EmployeeCvAttachmentTypeName);
            Where += " and EmployeeCvAttachmentTypeName = " + MyVal;
            Vals += ", " + MyVal;
            Cols += ", EmployeeCvAttachmentTypeName"; Sets += ", EmployeeCvAttachmentTypeName = " + MyVal;
            MyVal = Utils.valNull(o.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            Vals += ", " + MyVal;
            Cols += ", IsRequired"; Sets += ", IsRequired = " + MyVal;
            MyVal = Utils.valNull(o.CreatedBy.ToString(), true);
            Vals += ", " + MyVal;
            Cols += ", CreatedBy"; Sets += ", CreatedBy = " + MyVal;
            MyVal = Utils.valNull(Utils.ToDateString(o.CreatedOn));
            Vals += ", " + MyVal;
            Cols += ", CreatedOn"; Sets += ", CreatedOn = " + MyVal;
            // The caller's UpdatedBy, UpdatedOn and IsDeleted are not used on insert: the first
            // two are always null and IsDeleted is 0.
            MyVal = "null";
            Vals += ", " + MyVal;
            Cols += ", UpdatedBy"; Sets += ", UpdatedBy = " + MyVal;
            MyVal = "null";
            Vals += ", " + MyVal;
            Cols += ", UpdatedOn"; Sets += ", UpdatedOn = " + MyVal;
            MyVal = "0";
            Vals += ", " + MyVal;
            Cols += ", IsDeleted"; Sets += ", IsDeleted = " + MyVal;

            // The Replace lets a missing name match by IS NULL. If the formatted name is the text
            // null, "EmployeeCvAttachmentTypeName = null" becomes "EmployeeCvAttachmentTypeName is
            // null".
            var dr = await Utils.I("[HR].[EmployeeCvAttachmentTypes]", Cols.Substring(2), Vals.Substring(2), Sets.Substring(2), Where.Substring(5).Replace(" = null", " is null"));
            return DTO.EmployeeCvAttachmentType(dr);
        }

        public static async Task<List<EmployeeCvAttachmentType>> UpdateEmployeeCvAttachmentType(EmployeeCvAttachmentType o)
        {
            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Edit);

            string Sets = "", Where = "", MyVal = "", OldVal = "";
            // The returned stored row supplies every old value compared below.
            var EmployeeCvAttachmentTypeOld = await CheckEmployeeCvAttachmentType(o);

            MyVal = Utils.valNull(o.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Where += " and EntryID = " + MyVal;
            MyVal = Utils.valNull(o.EmployeeCvAttachmentTypeName);
            OldVal = Utils.valNull(EmployeeCvAttachmentTypeOld.EmployeeCvAttachmentTypeName);
            if (MyVal != OldVal) Sets += ", EmployeeCvAttachmentTypeName = " + MyVal;
            MyVal = Utils.valNull(o.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            OldVal = Utils.valNull(EmployeeCvAttachmentTypeOld.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (MyVal != OldVal) Sets += ", IsRequired = " + MyVal;
            MyVal = Utils.valNull(o.UpdatedBy.ToString(), true);
            OldVal = Utils.valNull(EmployeeCvAttachmentTypeOld.UpdatedBy.ToString(), true);
            if (MyVal != OldVal) Sets += ", UpdatedBy = " + MyVal;
            MyVal = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            OldVal = Utils.valNull(Utils.ToDateString(EmployeeCvAttachmentTypeOld.UpdatedOn));
            if (MyVal != OldVal) Sets += ", UpdatedOn = " + MyVal;
            MyVal = Utils.valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OldVal = Utils.valNull(EmployeeCvAttachmentTypeOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (MyVal != OldVal) Sets += ", IsDeleted = " + MyVal;

            // When nothing differs, K is not called and null is returned instead of a list.
            // CreatedBy and CreatedOn are never compared, so this method never changes them.
            if (Sets == "")
            {
                return null;
            }

            var dr = await Utils.K("[HR].[EmployeeCvAttachmentTypes]", Sets.Substring(2), Where.Substring(5).Replace(" = null", " is null"));
            return DTO.EmployeeCvAttachmentType(dr);
        }
    }
}
