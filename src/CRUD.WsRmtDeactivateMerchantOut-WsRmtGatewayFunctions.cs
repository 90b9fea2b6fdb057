/*
 * Reads merchant deactivation results, and reads, creates, updates and deletes
 * WsRmtGatewayFunctions rows for the partial CRUD class. Most query text is built by joining
 * global::A.OTWB.B values with the record's formatted values and is handed to Utils.V, I, K or M;
 * DTO methods map the readers they return to lists. Create and update both call
 * BusinessLogic.ValidateBeforePost first. Create sends every column, update sends only columns
 * whose formatted value differs from the stored row, and delete sends only an EntryID condition.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// id must either equal global::A.OTWB.B(1525) after lower-casing or parse as an int, or an
        /// exception is thrown before any query runs; a null id throws from ToLower.
        /// </summary>
        public static async Task<List<WsRmtDeactivateMerchantOut>> DeactivateMerchant(
            string id)
        {
            // When id passes the check it is appended to the query text as given, not reformatted
            // from the parsed value.
            if (id.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(id, out int eid))
                throw new Exception(global::A.OTWB.B(1931337));

            var reader = await Utils.V(global::A.OTWB.B(1931839) + id);
            var merchants = DTO.WsRmtDeactivateMerchantOut(reader);

            return merchants;
        }



        /// <summary>
        /// Unlike SearchDeactivateMerchants, this adds no condition to the text the
        /// WsRmtDeactivateMerchantOut ALL helper returns.
        /// </summary>
        public static async Task<List<WsRmtDeactivateMerchantOut>> DeactivateMerchants(
            string SortCol, int eid, int pgNo, int PgSize)
        {
            var reader = await Utils.V(Models.WsRmtDeactivateMerchantOut.ALL
                   (SortCol, pgNo, PgSize));

            var MrhntsLst = DTO.WsRmtDeactivateMerchantOut(reader);

            return MrhntsLst;
        }


        /// <summary>
        /// SrcTrm is the argument checked with IsColumnName and placed in the query text, between
        /// two fixed values and before eid in invariant form.
        /// </summary>
        public static async Task<List<WsRmtDeactivateMerchantOut>> SearchDeactivateMerchants
          (string SortCol, int eid, int pgNo, int PgSize, string SrcTrm, string SrcCol)
        {
            // A value failing the column-name check throws ArgumentException naming SrcTrm before
            // any query is built.
            if (!IsColumnName(SrcTrm)) throw new ArgumentException("Invalid field name.", nameof(SrcTrm));
            var reader = await Utils.V(Models.WsRmtDeactivateMerchantOut.ALL
                    (SortCol, pgNo, PgSize) + global::A.OTWB.B(1493668) + SrcTrm
                    + global::A.OTWB.B(1493675) + eid.ToString(System.Globalization.CultureInfo.InvariantCulture));

            var MrhntsLst = DTO.WsRmtDeactivateMerchantOut(reader);

            return MrhntsLst;
        }


        /// <summary>
        /// Builds on the WsRmtDeactivateMerchantOut ALL helper but maps the reader with
        /// DTO.WsRmtGatewayFunctions; whereCond is appended verbatim, so it must already be text
        /// that fits after what ALL returns.
        /// </summary>
        public static async Task<List<WsRmtGatewayFunctions>> WsRmtGatewayFunctions
           (string sortCol, int eid, int pgNo, int pgSize, string whereCond)
        {
            var reader = await Utils.V(Models.WsRmtDeactivateMerchantOut.ALL
                   (sortCol, pgNo, pgSize) + whereCond);

            var MrhntsLst = DTO.WsRmtGatewayFunctions(reader);

            return MrhntsLst;
        }



        /// <summary>
        /// Add rows to dbo.WsRmtGatewayFunctions.
        /// </summary>
        public static async Task<List<WsRmtGatewayFunctions>>
            CreateWsRmtGatewayFunctions(WsRmtGatewayFunctions q)
        {
            // Validation runs before any value is formatted, so a rejected record never reaches
            // Utils.I.
            await BusinessLogic.ValidateBeforePost(q, CrudAction.Create);

            string sqlCols;
            // fld_cols and fld_values collect each formatted value behind its own fixed text,
            // fld_names gets one fixed value per column, and sqlCols holds a condition built from
            // FunctionName alone.
            string fld_cols = "", fld_names = "", fld_values = "";
            string fld;


            // Every column follows the same steps: format the value with valNull, then append it
            // to fld_cols and fld_values and add that column's value to fld_names.
            fld = Utils.valNull(q.FunctionName);
            sqlCols = global::A.OTWB.B(1932021) + fld;
            fld_cols += global::A.OTWB.B(2226) + fld;
            fld_names += global::A.OTWB.B(1932062);
            fld_values += global::A.OTWB.B(1932091) + fld;


            fld = Utils.valNull(q.FunctionCode);
            fld_cols += global::A.OTWB.B(2226) + fld;
            fld_names += global::A.OTWB.B(1932126);
            fld_values += global::A.OTWB.B(1932155) + fld;


            fld = Utils.valNull(q.HttpEndPoint);
            fld_cols += global::A.OTWB.B(2226) + fld;
            fld_names += global::A.OTWB.B(1932190);
            fld_values += global::A.OTWB.B(1932219) + fld;


            fld = Utils.valNull(q.HttpMethod);
            fld_cols += global::A.OTWB.B(2226) + fld;
            fld_names += global::A.OTWB.B(1932254);
            fld_values += global::A.OTWB.B(1932279) + fld;



            fld = Utils.valNull(q.Notes);
            fld_cols += global::A.OTWB.B(2226) + fld;
            fld_names += global::A.OTWB.B(1493949);
            fld_values += global::A.OTWB.B(1493964) + fld;


            fld = Utils.valNull(q.CreatedBy.ToString(), true);
            fld_cols += global::A.OTWB.B(2226) + fld;
            fld_names += global::A.OTWB.B(1492285);
            fld_values += global::A.OTWB.B(1492308) + fld;


            // CreatedOn goes through ToDateString before valNull, so what is stored is what that
            // helper renders.
            fld = Utils.valNull(ToDateString(q.CreatedOn));
            fld_cols += global::A.OTWB.B(2226) + fld;
            fld_names += global::A.OTWB.B(1492337);
            fld_values += global::A.OTWB.B(1492360) + fld;


            // The next three columns take fixed values from global::A.OTWB.B and not from q, so
            // the caller cannot set them on create; Update later writes UpdatedBy, UpdatedOn and
            // IsDeleted through the same three fld_values fragments.
            fld = global::A.OTWB.B(1525);
            fld_cols += global::A.OTWB.B(2226) + fld;
            fld_names += global::A.OTWB.B(1492389);
            fld_values += global::A.OTWB.B(1492412) + fld;


            fld = global::A.OTWB.B(1525);
            fld_cols += global::A.OTWB.B(2226) + fld;
            fld_names += global::A.OTWB.B(1492441);
            fld_values += global::A.OTWB.B(1492464) + fld;


            fld = global::A.OTWB.B(1534);
            fld_cols += global::A.OTWB.B(2226) + fld;
            fld_names += global::A.OTWB.B(1492493);
            fld_values += global::A.OTWB.B(1492516) + fld;

            fld = Utils.valNull(q.HttpResponseEndPoint);
            fld_cols += global::A.OTWB.B(2226) + fld;
            fld_names += global::A.OTWB.B(1932310);
            fld_values += global::A.OTWB.B(1932355) + fld;


            // fld_names, fld_cols and fld_values lose their first two characters and sqlCols its
            // first five, with a Replace on the condition, before all four go to Utils.I.
            var reader = await Utils.I(global::A.OTWB.B(1932406),
                fld_names.Substring(2), fld_cols.Substring(2), fld_values.Substring(2),
                sqlCols.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            var Gt = DTO.WsRmtGatewayFunctions(reader);
            return Gt;
        }//CreateWsRmtGatewayFunctions

        /// <summary>
        /// Returns null when no compared column changed; otherwise sends the changed-column list
        /// and an EntryID condition to Utils.K and maps the returned reader.
        /// </summary>
        public static async Task<List<WsRmtGatewayFunctions>>
            UpdateWsRmtGatewayFunctions(WsRmtGatewayFunctions q)
        {
            string fld_values = "", sqlCols = "", fldName = "",
                fldNameOld = "", fld = "";

            await BusinessLogic.ValidateBeforePost(q, CrudAction.Edit);

            // The object returned for q becomes the baseline for every comparison below; qOld and
            // qNew share one reference, so setting qOld to null leaves qNew intact.
            var qOld = await WsRmtGatewayFunctions(q);
            var qNew = qOld;
            qOld = null;
            // EntryID goes only into the condition and never into the value list, so an update
            // does not change the key.
            fld = Utils.valNull(q.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlCols = sqlCols + global::A.OTWB.B(1492638) + fld;


            fldName = Utils.valNull(q.FunctionName);
            fldNameOld = Utils.valNull(qNew.FunctionName);
            // A column is sent only when its formatted new value differs from the baseline's, and
            // each one uses the same fragment Create appends to fld_values for that column.
            if (fldName != fldNameOld)
                fld_values = fld_values + global::A.OTWB.B(1932091) + fldName;


            fldName = Utils.valNull(q.FunctionCode);
            fldNameOld = Utils.valNull(qNew.FunctionCode);
            if (fldName != fldNameOld)
                fld_values = fld_values + global::A.OTWB.B(1932155) + fldName;


            fldName = Utils.valNull(q.HttpEndPoint);
            fldNameOld = Utils.valNull(qNew.HttpEndPoint);
            if (fldName != fldNameOld)
                fld_values = fld_values + global::A.OTWB.B(1932219) + fldName;


            fldName = Utils.valNull(q.HttpMethod);
            fldNameOld = Utils.valNull(qNew.HttpMethod);
            if (fldName != fldNameOld)
                fld_values = fld_values + global::A.OTWB.B(1932279) + fldName;


            fldName = Utils.valNull(q.Notes);
            fldNameOld = Utils.valNull(qNew.Notes);
            if (fldName != fldNameOld)
                fld_values = fld_values + global::A.OTWB.B(1493964) + fldName;



            // UpdatedBy, UpdatedOn and IsDeleted reuse the fragments of Create's three fixed-value
            // columns, so those columns keep their create-time values until a later update changes
            // them.
            fldName = Utils.valNull(q.UpdatedBy.ToString(), true);
            fldNameOld = Utils.valNull(qNew.UpdatedBy.ToString(), true);
            if (fldName != fldNameOld)
                fld_values = fld_values + global::A.OTWB.B(1492412) + fldName;


            fldName = Utils.valNull(ToDateString(q.UpdatedOn));
            fldNameOld = Utils.valNull(ToDateString(qNew.UpdatedOn));
            if (fldName != fldNameOld)
                fld_values = fld_values + global::A.OTWB.B(1492464) + fldName;


            fldName = Utils.valNull(q.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            fldNameOld = Utils.valNull(qNew.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (fldName != fldNameOld)
                fld_values = fld_values + global::A.OTWB.B(1492516) + fldName;


            fldName = Utils.valNull(q.HttpResponseEndPoint);
            fldNameOld = Utils.valNull(qNew.HttpResponseEndPoint);
            if (fldName != fldNameOld)
                fld_values = fld_values + global::A.OTWB.B(1932355) + fldName;


            // With nothing changed the method returns null before Substring(2), which would throw
            // on an empty string.
            if (fld_values == "")
                return null;


            // The condition gets the same Substring(5) and Replace treatment as in Create and
            // Delete.
            var reader = await Utils.K(global::A.OTWB.B(1932406), fld_values.Substring(2), sqlCols.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            var Gt = DTO.WsRmtGatewayFunctions(reader);
            return Gt;
        }//UpdateWsRmtGatewayFunctions

        /// <summary>
        /// Delete rows to dbo.WsRmtGatewayFunctions.
        /// q: are key fields in the object WsRmtGatewayFunctions
        /// </summary>
        public static async Task<int> DeleteWsRmtGatewayFunctions
          (WsRmtGatewayFunctions q)
        {
            // Validation with the Delete action runs before the stored row is fetched, so a
            // rejected request never reaches Utils.M.
            await BusinessLogic.ValidateBeforePost(q, CrudAction.Delete);
            string fld_lft = "", fld_rt = "";
            // This lookup runs before the condition is built, so any exception it throws stops the
            // delete.
            var qOld = await WsRmtGatewayFunctions(q);
            fld_rt = q.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(fld_rt)) fld_rt = global::A.OTWB.B(1525);
            // The condition uses the same fragment as Update's EntryID condition, so both target a
            // row by key in the same way.
            fld_lft = fld_lft + global::A.OTWB.B(1492638) + fld_rt;
            var rows = await Utils.M(global::A.OTWB.B(1932406),
                fld_lft.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return rows;
        }

    }//CRUD
}//ns
