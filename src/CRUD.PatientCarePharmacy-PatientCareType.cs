/*
 * Adds PatientCarePharmacy reads keyed by a vendorID argument, plus create, edit and remove
 * operations for PatientCareType. Every read wraps the reader from Utils.V in a using block and
 * maps it through DTO.PatientCarePharmacy, building the full list before the reader is disposed.
 * The string-taking read checks its arguments before joining them into the query text. The column
 * and where variants check their extra text with IsColumnName or IsFilterCondition. The
 * PatientCareType writes call ValidateBeforePost, then pass string pieces trimmed with Substring
 * to Utils.I, Utils.K or Utils.M; edit and remove first await UpdatePatientCareType.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region PatientCare Pharmacy

        public static async Task<List<PatientCarePharmacy>> GetAllPatientCarePharmacy(int vendorID)
        {
            // The vendorID int is formatted with the invariant culture and joined after a fixed
            // query text.
            using (var R = await Utils.V(global::A.OTWB.B(1682020) + vendorID.ToString(CultureInfo.InvariantCulture)))
            {
                return DTO.PatientCarePharmacy(R);
            }
        }

        /// <summary>
        /// Each string argument must either equal a fixed text (after ToLower) or parse as an int;
        /// otherwise its own exception is thrown. For example, offset "20" passes and "twenty"
        /// throws. Both texts are then joined between fixed strings unchanged.
        /// </summary>
        public static async Task<List<PatientCarePharmacy>> GetAllPatientCarePharmacy(string vendorID, string offset)
        {
            int X;

            if (vendorID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(vendorID, out X)) throw new Exception(global::A.OTWB.B(1679582));
            if (offset.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(offset, out X)) throw new Exception(global::A.OTWB.B(1682145));

            using (var R = await Utils.V(global::A.OTWB.B(1682228) + vendorID + global::A.OTWB.B(1682358) + offset + global::A.OTWB.B(1508159)))
            {
                return DTO.PatientCarePharmacy(R);
            }
        }

        /// <summary>
        /// Passes vendorID, offset and count directly to PatientCarePharmacy.ALL and returns the
        /// mapped rows.
        /// </summary>
        public static async Task<List<PatientCarePharmacy>> GetPatientCarePharmacy(string vendorID, int offset, int count)
        {
            using (var R = await Utils.V(Models.PatientCarePharmacy.ALL(vendorID, offset, count)))
            {
                return DTO.PatientCarePharmacy(R);
            }
        }

        /// <summary>
        /// columnName is joined into the query between fixed strings, so it must pass IsColumnName
        /// or an ArgumentException naming the parameter is thrown. columnValue is an int in
        /// invariant format.
        /// </summary>
        public static async Task<List<PatientCarePharmacy>> GetPatientCarePharmacy(string vendorID, string columnName, int columnValue, int offset, int count)
        {
            if (!IsColumnName(columnName)) throw new ArgumentException("Invalid column name.", nameof(columnName));
            using (var R = await Utils.V(Models.PatientCarePharmacy.ALL(vendorID, offset, count) + global::A.OTWB.B(1493668) + columnName + global::A.OTWB.B(1493675) + columnValue.ToString(CultureInfo.InvariantCulture)))
            {
                return DTO.PatientCarePharmacy(R);
            }
        }

        /// <summary>
        /// whereClauses is appended unchanged after the ALL text and is guarded by
        /// IsFilterCondition.
        /// </summary>
        public static async Task<List<PatientCarePharmacy>> GetPatientCarePharmacy(string vendorID, int offset, int count, string whereClauses)
        {
            if (!IsFilterCondition(whereClauses)) throw new Exception("Invalid filter");
            using (var R = await Utils.V(Models.PatientCarePharmacy.ALL(vendorID, offset, count) + whereClauses))
            {
                return DTO.PatientCarePharmacy(R);
            }
        }

        #endregion

        #region PatientCare Type

        /// <summary>
        /// Builds four strings: Q is the column list, Y holds the values in the same order, Z holds
        /// the column assignments, and W is a condition built from CareTypeName alone.
        /// CareTypeName, CreatedBy and CreatedOn come from P. The remaining three columns take
        /// fixed texts rather than values from P.
        /// </summary>
        public static async Task<List<PatientCareType>> CreatePatientCareType(PatientCareType P)
        {
            await BusinessLogic.ValidateBeforePost(P, Utils.CrudAction.Create);

            string
                Q = "",
                W = "",
                Y = "",
                Z = "",
                C;

            C = Utils.valNull(P.CareTypeName);
            W += global::A.OTWB.B(1682423) + C;
            Y = Y + global::A.OTWB.B(2226) + C;
            Q += global::A.OTWB.B(1682464);
            Z = Z + global::A.OTWB.B(1682493) + C;

            C = Utils.valNull(P.CreatedBy.ToString(), true);
            Y = Y + global::A.OTWB.B(2226) + C;
            Q += global::A.OTWB.B(1492285);
            Z = Z + global::A.OTWB.B(1492308) + C;

            C = Utils.valNull(Utils.ToDateString(P.CreatedOn));
            Y = Y + global::A.OTWB.B(2226) + C;
            Q += global::A.OTWB.B(1492337);
            Z = Z + global::A.OTWB.B(1492360) + C;

            C = global::A.OTWB.B(1525);
            Y = Y + global::A.OTWB.B(2226) + C;
            Q += global::A.OTWB.B(1492389);
            Z = Z + global::A.OTWB.B(1492412) + C;

            C = global::A.OTWB.B(1525);
            Y = Y + global::A.OTWB.B(2226) + C;
            Q += global::A.OTWB.B(1492441);
            Z = Z + global::A.OTWB.B(1492464) + C;

            C = global::A.OTWB.B(1534);
            Y = Y + global::A.OTWB.B(2226) + C;
            Q += global::A.OTWB.B(1492493);
            Z = Z + global::A.OTWB.B(1492516) + C;

            // Q and Y lose their first two characters and W its first five before Utils.I receives
            // them, along with a fixed table text. The Replace swaps one fixed text for another in
            // W.
            using (var R = await Utils.I(global::A.OTWB.B(1682528), Q.Substring(2), Y.Substring(2), Z.Substring(2), W.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))))
            {
                return DTO.PatientCareType(R);
            }
        }

        /// <summary>
        /// Validates P as an edit, then awaits UpdatePatientCareType(P) and uses its result E as
        /// the values to compare against. Only CareTypeName, UpdatedBy, UpdatedOn and IsDeleted are
        /// compared, and each is added to Q only when P's text differs from E's. EntryID goes into
        /// W as the key.
        /// </summary>
        public static async Task<List<PatientCareType>> EditPatientCareType(PatientCareType P)
        {
            await BusinessLogic.ValidateBeforePost(P, Utils.CrudAction.Edit);

            string
                Q = "",
                W = "",
                Y = "",
                Z;

            PatientCareType E = await CRUD.UpdatePatientCareType(P);

            Y = Utils.valNull(P.EntryID.ToString(CultureInfo.InvariantCulture), true);
            W = W + global::A.OTWB.B(1492638) + Y;

            Y = Utils.valNull(P.CareTypeName);
            Z = Utils.valNull(E.CareTypeName);
            if (Y != Z) Q = Q + global::A.OTWB.B(1682493) + Y;

            Y = Utils.valNull(P.UpdatedBy.ToString(), true);
            Z = Utils.valNull(E.UpdatedBy.ToString(), true);
            if (Y != Z) Q = Q + global::A.OTWB.B(1492412) + Y;

            Y = Utils.valNull(Utils.ToDateString(P.UpdatedOn));
            Z = Utils.valNull(Utils.ToDateString(E.UpdatedOn));
            if (Y != Z) Q = Q + global::A.OTWB.B(1492464) + Y;

            Y = Utils.valNull(P.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Z = Utils.valNull(E.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (Y != Z) Q = Q + global::A.OTWB.B(1492516) + Y;

            // With no differing field, Utils.K is skipped and null is returned.
            if (Q == "") return null;

            using (var R = await Utils.K(global::A.OTWB.B(1682528), Q.Substring(2), W.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))))
            {
                return DTO.PatientCareType(R);
            }
        }

        /// <summary>
        /// Validates P as a delete and awaits UpdatePatientCareType(P) before building the EntryID
        /// condition, so an exception from that call stops the removal. Returns the int from
        /// Utils.M.
        /// </summary>
        public static async Task<int> RemovePatientCareType(PatientCareType P)
        {
            await BusinessLogic.ValidateBeforePost(P, Utils.CrudAction.Delete);

            string
                Q = "",
                W = "";

            PatientCareType E = await CRUD.UpdatePatientCareType(P);

            W = P.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(W)) W = global::A.OTWB.B(1525);
            Q = Q + global::A.OTWB.B(1492638) + W;

            return await Utils.M(global::A.OTWB.B(1682528), Q.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        #endregion
    }
}
