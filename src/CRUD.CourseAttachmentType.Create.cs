/*
 * Inserts one CourseAttachmentType row. After validation, each column goes into three parallel
 * strings: column names in lst_fld, values in vals, and column=value pairs in ref_lst_fld, while
 * val holds only the name. Each string is trimmed at its start and passed with the table name to
 * Utils.I. DTO.CourseAttachmentType turns the result into the returned list.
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
        #region CRUD3

        #region CourseAttachmentType

        public static async Task<List<CourseAttachmentType>> CourseAttachmentTypeC(CourseAttachmentType t)
        {
            await BusinessLogic.ValidateBeforePost(t, Utils.CrudAction.Create); //throws

            // Every append starts with Konstants.CMA, so each list begins with a separator.
            // Columns must be added to lst_fld and vals in the same order so that each name lines
            // up with its value.
            string lst_fld = "", vals = "", fld = "", val = "", ref_lst_fld = "";
            fld = Utils.valNull(t.CourseAttachmentTypeName);
            // Only the name is added to val, prefixed with SQL.Q. None of the later columns are
            // added to it.
            val += SQL.Q + fld;
            vals += Konstants.CMA + fld;
            lst_fld += Konstants.CMA + Models.CourseAttachmentType.crefs.CourseAttachmentTypeName;
            ref_lst_fld += Konstants.CMA + Models.CourseAttachmentType.crefs.CourseAttachmentTypeName + Konstants.EQU + fld;

            // IsRequired is written with CultureInfo.InvariantCulture, so the text does not depend
            // on the server's culture settings.
            fld = Utils.valNull(t.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            ref_lst_fld += Konstants.CMA + Models.CourseAttachmentType.crefs.IsRequired + Konstants.EQU + fld;
            vals += Konstants.CMA + fld;
            lst_fld += Konstants.CMA + Models.CourseAttachmentType.crefs.IsRequired;

            fld = Utils.valNull(t.CreatedBy.ToString(), true);
            ref_lst_fld += Konstants.CMA + Models.CourseAttachmentType.crefs.CreatedBy + Konstants.EQU + fld;
            vals += Konstants.CMA + fld;
            lst_fld += Konstants.CMA + Models.CourseAttachmentType.crefs.CreatedBy;

            fld = Utils.valNull(Utils.ToDateString(t.CreatedOn));
            ref_lst_fld += Konstants.CMA + Models.CourseAttachmentType.crefs.CreatedOn + Konstants.EQU + fld;
            vals += Konstants.CMA + fld;
            lst_fld += Konstants.CMA + Models.CourseAttachmentType.crefs.CreatedOn;

            // On creation, UpdatedBy and UpdatedOn are always written as Konstants.CONSTANT_NULL,
            // whatever values t carries.
            fld = Konstants.CONSTANT_NULL;
            ref_lst_fld += Konstants.CMA + Models.CourseAttachmentType.crefs.UpdatedBy + Konstants.EQU + fld;
            vals += Konstants.CMA + fld;
            lst_fld += Konstants.CMA + Models.CourseAttachmentType.crefs.UpdatedBy;

            fld = Konstants.CONSTANT_NULL;
            ref_lst_fld += Konstants.CMA + Models.CourseAttachmentType.crefs.UpdatedOn + Konstants.EQU + fld;
            vals += Konstants.CMA + fld;
            lst_fld += Konstants.CMA + Models.CourseAttachmentType.crefs.UpdatedOn;

            // IsDeleted is always written as Konstants.CONSTANT_FALSE, so t.IsDeleted is never
            // used when a row is created.
            fld = Konstants.CONSTANT_FALSE;
            ref_lst_fld += Konstants.CMA + Models.CourseAttachmentType.crefs.IsDeleted + Konstants.EQU + fld;
            vals += Konstants.CMA + fld;
            lst_fld += Konstants.CMA + Models.CourseAttachmentType.crefs.IsDeleted;

            // Substring(2) removes the leading Konstants.CMA characters from each list. val is
            // instead cut by five characters and has SQL.AN replaced with Konstants.COMMA_SPACE
            // before it is passed.
            var r = await Utils.I(
                           TableNames.dbo_CourseAttachmentType,
                           lst_fld.Substring(2),
                           vals.Substring(2),
                           ref_lst_fld.Substring(2),
                           val.Substring(5).Replace(SQL.AN, Konstants.COMMA_SPACE)
                       );
            return DTO.CourseAttachmentType(r);
        }
        #endregion

        #endregion
    }
}
