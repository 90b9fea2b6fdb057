/*
 * Validates t for the Delete action and loads the stored row through
 * UpdatableCourseAttachmentType. It then builds a clause keyed only on t.EntryID and passes it
 * with the table name to Utils.M, returning the int that call yields.
 */
using System;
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
        #region CRUD4

        #region CourseAttachmentType

        public static async Task<int> CourseAttachmentTypeD(CourseAttachmentType t)
        {
            await BusinessLogic.ValidateBeforePost(t, Utils.CrudAction.Delete);

            string sqlSetClause = "";
            CourseAttachmentType oldValue = await UpdatableCourseAttachmentType(t);
            string newVal = t.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(newVal)) newVal = Konstants.CONSTANT_NULL;
            // The clause holds just the EntryID column and value; no other column of t is used.
            sqlSetClause += Konstants.SQLFLD(Models.CourseAttachmentType.crefs.EntryID) + newVal;

            // sqlSetClause is trimmed with Substring(5) and gets the SQL.AN replacement, the same
            // treatment the update path gives its where clause.
            int result = await Utils.M(TableNames.dbo_CourseAttachmentType, sqlSetClause.Substring(5).Replace(SQL.AN, Konstants.COMMA_SPACE));
            return result;
        }
        #endregion

        #endregion
    }
}
