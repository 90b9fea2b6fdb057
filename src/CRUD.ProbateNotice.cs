/*
 * Inserts a probate notice. After business validation, it turns each notice value into SQL text
 * and appends it to parallel strings of column names, value lists and parameter pairs. It then
 * hands these, with a table name from global::A.OTWB.B, to Utils.I, and DTO.ProbateNotice maps the
 * returned reader to a list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public static async Task<List<ProbateNotice>> CreateProbateNotice(ProbateNotice ProbateNotice)
        {
            try
            {
                // Validation runs before any SQL text is built, so a rejected notice stops here by
                // exception and nothing reaches Utils.I.
                await BusinessLogic.ValidateBeforePost(ProbateNotice, Utils.CrudAction.Create);
                string fk;
                string sqlFields = "";
                string sqlFieldsParam = "";
                string sqlParam = "";
                string sqlParamSp = "";
                // Each column block appends to sqlFields and sqlFieldsParam in the same order, so
                // the nth column name pairs with the nth value. Reordering one append without the
                // other would put values in the wrong columns. InvariantCulture keeps the number
                // text independent of the server culture.
                fk = ProbateNotice.ProbateFK.ToString(CultureInfo.InvariantCulture).valNull(true);
                sqlFields += ",ProbateFK";
                sqlFieldsParam += "," + fk;
                sqlParam += "ProbateFK:int:" + fk;
                sqlParamSp += "@ProbateFK" + "=" + fk;
                fk = ProbateNotice.DatePublished.ToDateString().valNull();
                sqlFields += ",DatePublished";
                sqlFieldsParam += "," + fk;
                sqlParam += "DatePublished:datetime:" + fk;
                sqlParamSp += "@DatePublished" + "=" + fk;
                fk =ProbateNotice.NewsPaperFK.ToString(CultureInfo.InvariantCulture).valNull(true);
                sqlFields += ",NewsPaperFK";
                sqlFieldsParam += "," + fk;
                sqlParam += "NewsPaperFK:int:" + fk;
                sqlParamSp += "@NewsPaperFK" + "=" + fk;
                fk = ProbateNotice.ProbateAttachmentFK.ToString(CultureInfo.InvariantCulture).valNull(true);
                sqlFields += ",ProbateAttachmentFK";
                sqlFieldsParam += "," + fk;
                sqlParamSp += "@ProbateAttachmentFK" + "=" + fk;
                fk = ProbateNotice.CreatedBy.ToString().valNull(true);
                sqlFields += ",CreatedBy";
                sqlFieldsParam += "," + fk;
                sqlParamSp += "@CreatedBy" + "=" + fk;
                fk = ProbateNotice.CreatedOn.ToDateString().valNull();
                sqlFields += ",CreatedOn";
                sqlFieldsParam += "," + fk;
                sqlParamSp += "@CreatedOn" + "=" + fk;
                // The last three columns take fixed values from global::A.OTWB.B instead of the
                // notice, so the caller's UpdatedBy, UpdatedOn and IsActive are not used on
                // create. UpdatedBy and UpdatedOn get the same value.
                fk = global::A.OTWB.B(1525);
                sqlFields += ",UpdatedBy";
                sqlFieldsParam += "," + fk;
                sqlParamSp += "@UpdatedBy" + "=" + fk;
                fk = global::A.OTWB.B(1525);
                sqlFields += ",UpdatedOn";
                sqlFieldsParam += "," + fk;
                sqlParamSp += "@UpdatedOn" + "=" + fk;
                fk = global::A.OTWB.B(1534);
                sqlFields += ",IsActive";
                sqlFieldsParam += "," + fk;
                sqlParamSp += "@IsActive" + "=" + fk;
                // Substring(1) drops the leading comma that every append adds, e.g.
                // ",ProbateFK,DatePublished" becomes "ProbateFK,DatePublished".
                SqlDataReader Dr = await Utils.I(global::A.OTWB.B(2400914), sqlFields.Substring(1), sqlFieldsParam.Substring(1), sqlParamSp.Substring(2), sqlParam.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
                return DTO.ProbateNotice(Dr);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
