/*
 * Updates a CourseAttachmentType row, writing only the columns whose values changed. After
 * validation the stored row is loaded and a where clause is built from t.EntryID. Each editable
 * column of t is formatted through valNull and compared with the stored value formatted the same
 * way. Changed columns are collected in ref_lst_fld, which Utils.K receives together with the
 * table name and the where clause.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using Microsoft.CSharp.RuntimeBinder;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region CRUD6

        #region CourseAttachmentType

        public static async Task<List<CourseAttachmentType>> CourseAttachmentTypeU(CourseAttachmentType t)
        {
            await BusinessLogic.ValidateBeforePost(t, Utils.CrudAction.Edit);

            string ref_lst_fld = "", whr = "";
            CourseAttachmentType old = await UpdatableCourseAttachmentType(t); // checks for obsolete info

            string new_val = Utils.valNull(t.EntryID.ToString(CultureInfo.InvariantCulture), true), old_val;
            whr += Konstants.SQLFLD(Models.CourseAttachmentType.crefs.EntryID) + new_val;

            // prepare earmarked-for-editing CourseAttachmentType
            new_val = Utils.valNull(t.CourseAttachmentTypeName);
            // Values are compared as text after valNull on both sides, so a column counts as
            // changed only when its formatted text differs. For example, if only IsRequired
            // differs, ref_lst_fld ends up holding just that one column=value pair.
            old_val = Utils.valNull(old.CourseAttachmentTypeName);
            if (new_val != old_val) ref_lst_fld += Konstants.CMA + Models.CourseAttachmentType.crefs.CourseAttachmentTypeName + Konstants.EQU + new_val;
            new_val = Utils.valNull(t.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            old_val = Utils.valNull(old.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (new_val != old_val) ref_lst_fld += Konstants.CMA + Models.CourseAttachmentType.crefs.IsRequired + Konstants.EQU + new_val;

            // CreatedBy and CreatedOn are never compared, so this method never changes them.
            // UpdatedBy and UpdatedOn are taken from t as supplied.
            new_val = Utils.valNull(t.UpdatedBy.ToString(), true);
            old_val = Utils.valNull(old.UpdatedBy.ToString(), true);
            if (new_val != old_val) ref_lst_fld += Konstants.CMA + Models.CourseAttachmentType.crefs.UpdatedBy + Konstants.EQU + new_val;
            new_val = Utils.valNull(Utils.ToDateString(t.UpdatedOn));
            old_val = Utils.valNull(Utils.ToDateString(old.UpdatedOn));
            if (new_val != old_val) ref_lst_fld += Konstants.CMA + Models.CourseAttachmentType.crefs.UpdatedOn + Konstants.EQU + new_val;

            new_val = Utils.valNull(t.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            old_val = Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (new_val != old_val) ref_lst_fld += Konstants.CMA + Models.CourseAttachmentType.crefs.IsDeleted + Konstants.EQU + new_val;

            // When nothing changed, callers get null rather than an empty list, and Utils.K is
            // never called.
            if (ref_lst_fld == "") return null; // no changes were made

            // Substring(2) removes the leading Konstants.CMA characters in front of the first
            // column=value pair.
            var r = await Utils.K(
                TableNames.dbo_CourseAttachmentType,
                ref_lst_fld.Substring(2),
                whr.Substring(5).Replace(SQL.AN, Konstants.COMMA_SPACE)
            );
            return DTO.CourseAttachmentType(r);
        }
        #endregion

        #endregion
    }
}
