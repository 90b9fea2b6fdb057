/*
 * Reads LicensedActivityRate rows and creates, edits and deletes AlertType rows. Every SQL
 * fragment, table argument and message text is given as an A.OTWB.B call with a numeric argument.
 * The rate readers build a query, pass it to Utils.V and map the reader with
 * DTO.LicensedActivityRate. The AlertType writers first await BusinessLogic.ValidateBeforePost.
 * Edit and Delete also await AlertTypeValidateUpdate, and Edit uses the row it returns as the
 * baseline for a field-by-field comparison. All three writers pass the same A.OTWB.B(1608824)
 * value as the first argument to Utils.I, K or M.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<LicensedActivityRate>> LicensedActivityRate(int V)
        {
            SqlDataReader A1 = await Utils.V(global::A.OTWB.B(1608139) + V.ToString(CultureInfo.InvariantCulture));
            List<LicensedActivityRate> result = DTO.LicensedActivityRate(A1);
            return result;
        }
        public async static Task<List<LicensedActivityRate>> LicensedActivityRate(string Q, string R, string S)
        {
            // Each input is first lowercased and compared with A.OTWB.B(1525). When it differs, Q
            // and S must parse as int and R as a DateTime, or an exception is thrown before any
            // query. The raw texts, not the parsed values, are then joined with A.OTWB.B pieces
            // into the query.
            if (Q.ToLower() != global::A.OTWB.B(1525) && int.TryParse(Q, out int numericValue) == false)
            {
                throw new Exception(global::A.OTWB.B(1608266));
            }

            if (R.ToLower() != global::A.OTWB.B(1525) && DateTime.TryParse(R, out DateTime dateValue) == false)
            {
                throw new Exception(global::A.OTWB.B(1513186));
            }

            if (S.ToLower() != global::A.OTWB.B(1525) && int.TryParse(S, out numericValue) == false)
            {
                throw new Exception(global::A.OTWB.B(1608371));
            }

            SqlDataReader A1 = await Utils.V(global::A.OTWB.B(1608472) + Q + global::A.OTWB.B(1512789) + R + global::A.OTWB.B(1608630) + S + global::A.OTWB.B(1508159));
            List<LicensedActivityRate> result = DTO.LicensedActivityRate(A1);
            return result;
        }
        public async static Task<List<LicensedActivityRate>> LicensedActivityRate(String T, int U, int W)
        {
            SqlDataReader A1 = await Utils.V(Models.LicensedActivityRate.ALL(T, U, W));
            List<LicensedActivityRate> result = DTO.LicensedActivityRate(A1);
            return result;
        }
        public async static Task<List<LicensedActivityRate>> LicensedActivityRate(string X, string V, int Y, int U, int W)
        {
            // V must pass IsFilterCondition. Then V and Y, in invariant form, are placed between
            // A.OTWB.B pieces after ALL's output, and ALL receives X, U and W in that order.
            if (!IsFilterCondition(V)) throw new Exception("Invalid filter");
            SqlDataReader A1 = await Utils.V(Models.LicensedActivityRate.ALL(X, U, W) + global::A.OTWB.B(1493668) + V + global::A.OTWB.B(1493675) + Y.ToString(CultureInfo.InvariantCulture));
            List<LicensedActivityRate> result = DTO.LicensedActivityRate(A1);
            return result;
        }
        public async static Task<List<LicensedActivityRate>> LicensedActivityRate(string X, int U, int W, string V)
        {
            if (!IsFilterCondition(V)) throw new Exception("Invalid filter");
            SqlDataReader A1 = await Utils.V(Models.LicensedActivityRate.ALL(X, U, W) + V);
            List<LicensedActivityRate> result = DTO.LicensedActivityRate(A1);
            return result;
        }
        public async static Task<List<AlertType>> Create(AlertType AlertType)
        {
            await BusinessLogic.ValidateBeforePost(AlertType, Utils.CrudAction.Create);

            string V;
            string W;
            string X;
            string Y;
            string Z;

            // Four lists grow in step for each column: V gathers column pieces, Y value pieces, Z
            // column-and-value pieces and W the condition. Only AlertTypeName enters W, and the
            // last three columns take fixed A.OTWB.B values rather than anything from AlertType.
            V = "";
            W = "";
            X = "";
            Y = "";
            Z = "";

            X = Utils.valNull(AlertType.AlertTypeName);
            W = W + global::A.OTWB.B(1608713) + X;
            Y = Y + global::A.OTWB.B(2226) + X;

            V += global::A.OTWB.B(1608756);

            Z = Z + global::A.OTWB.B(1608787) + X;

            X = Utils.valNull(AlertType.CreatedBy.ToString(), true);
            Y = Y + global::A.OTWB.B(2226) + X;

            V += global::A.OTWB.B(1492285);

            Z = Z + global::A.OTWB.B(1492308) + X;

            X = Utils.valNull(Utils.ToDateString(AlertType.CreatedOn));
            Y = Y + global::A.OTWB.B(2226) + X;

            V += global::A.OTWB.B(1492337);

            Z = Z + global::A.OTWB.B(1492360) + X;

            X = global::A.OTWB.B(1525);
            Y = Y + global::A.OTWB.B(2226) + X;

            V += global::A.OTWB.B(1492389);

            Z = Z + global::A.OTWB.B(1492412) + X;

            X = global::A.OTWB.B(1525);
            Y = Y + global::A.OTWB.B(2226) + X;

            V += global::A.OTWB.B(1492441);

            Z = Z + global::A.OTWB.B(1492464) + X;

            X = global::A.OTWB.B(1534);
            Y = Y + global::A.OTWB.B(2226) + X;

            V += global::A.OTWB.B(1492493);

            Z = Z + global::A.OTWB.B(1492516) + X;

            // Substring(2) cuts the first two characters of V, Y and Z, and Substring(5) cuts the
            // first five of W, before they go to Utils.I. A Replace between two A.OTWB.B values is
            // applied to the condition only.
            SqlDataReader A1 = await Utils.I(global::A.OTWB.B(1608824), V.Substring(2), Y.Substring(2), Z.Substring(2), W.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            List<AlertType> result = DTO.AlertType(A1);
            return result;
        }
        public async static Task<List<AlertType>> Edit(AlertType AlertType)
        {
            await BusinessLogic.ValidateBeforePost(AlertType, Utils.CrudAction.Edit);

            string V;
            string W;
            string X;
            string Y;
            AlertType A0;
            AlertType A1;

            V = "";
            W = "";
            X = "";
            Y = "";

            // The row from AlertTypeValidateUpdate is kept in A0 as the baseline. EntryID is not
            // compared and only forms the condition W.
            A1 = await AlertTypeValidateUpdate(AlertType);
            A0 = A1;
            A1 = null;

            X = Utils.valNull(AlertType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            W = W + global::A.OTWB.B(1492638) + X;

            X = Utils.valNull(AlertType.AlertTypeName);
            Y = Utils.valNull(A0.AlertTypeName);

            // A field adds to V only when its formatted new and old values differ. If V stays
            // empty, null is returned without calling Utils.K.
            if (X != Y) V = V + global::A.OTWB.B(1608787) + X;

            X = Utils.valNull(AlertType.UpdatedBy.ToString(),true);
            Y = Utils.valNull(A0.UpdatedBy.ToString(), true);

            if (X != Y) V = V + global::A.OTWB.B(1492412) + X;

            X = Utils.valNull(Utils.ToDateString(AlertType.UpdatedOn));
            Y = Utils.valNull(Utils.ToDateString(A0.UpdatedOn));

            if (X != Y) V = V + global::A.OTWB.B(1492464) + X;

            X = Utils.valNull(AlertType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Y = Utils.valNull(A0.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            if (X != Y) V = V + global::A.OTWB.B(1492516) + X;

            if (V == "")
            {
                return null;
            }

            // V loses its first two characters and W its first five before Utils.K, and the mapped
            // reader is returned.
            SqlDataReader A_1 = await Utils.K(global::A.OTWB.B(1608824), V.Substring(2), W.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            List<AlertType> result = DTO.AlertType(A_1);
            return result;
        }
        public async static Task<int> Delete(AlertType AlertType)
        {
            await BusinessLogic.ValidateBeforePost(AlertType, Utils.CrudAction.Delete);

            int V;
            string W;
            string X;
            AlertType A0;
            AlertType A1;
            int A2;

            V = 0;
            W = "";
            X = "";

            // AlertTypeValidateUpdate is awaited before the condition is built, so any exception
            // it raises stops the delete before Utils.M.
            A1 = await AlertTypeValidateUpdate(AlertType);
            A0 = A1;
            A1 = null;
            X = AlertType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(X)) X = global::A.OTWB.B(1525);
            // The condition is built from EntryID alone, then trimmed and rewritten the same way
            // as in Create and Edit. Delete returns the integer that Utils.M yields.
            W = W + global::A.OTWB.B(1492638) + X;
            A2 = await Utils.M(global::A.OTWB.B(1608824), W.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            V = A2;

            return V;
        }
    }
}
