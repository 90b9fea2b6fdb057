/*
 * Edits, deletes and looks up BiometricFaceProcessing records by building command strings, sending
 * them through ok.K, ok.M or ok.V, and turning the replies into objects with
 * DTO.BiometricFaceProcessing. Update and delete both run BusinessLogic.ValidateBeforePost first
 * and then call GetBiometricFaceProcessingForChange. That method reloads the stored row by EntryID
 * and throws on a row-version mismatch or a failed creator check. The overloads at the end run
 * filtered or paged reads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ok = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models {


    public partial class CRUD {
        /// <summary>
        /// Compares each field of X with the stored copy H as strings after ok.valNull, and appends
        /// only the differing fields to U.
        /// </summary>
        public static async Task<List<BiometricFaceProcessing>> UpdateBiometricFaceProcessing(BiometricFaceProcessing X) {
            await BusinessLogic.ValidateBeforePost(X, ok.CrudAction.Edit);

            String U = "", E = "", m, l;
            BiometricFaceProcessing H = await CRUD.GetBiometricFaceProcessingForChange(X);

            // EntryID goes only into the key string E, never into U, so it identifies the row and
            // is never itself changed.
            m = ok.valNull(X.EntryID.ToString(CultureInfo.InvariantCulture), true); E += A.OTWB.B(1492638) + m;
            m = ok.valNull(X.BiometricFaceFK.ToString(CultureInfo.InvariantCulture), true);
            // Values are compared in their formatted form. A field counts as changed only when its
            // invariant-culture text differs.
            l = ok.valNull(H.BiometricFaceFK.ToString(CultureInfo.InvariantCulture), true); if (m != l) U += A.OTWB.B(1617706) + m;
            m = ok.valNull(X.BiometricFaceProcessingActionFK.ToString(CultureInfo.InvariantCulture), true);
            l = ok.valNull(H.BiometricFaceProcessingActionFK.ToString(CultureInfo.InvariantCulture), true); if (m != l) U += A.OTWB.B(1619056) + m;
            m = ok.valNull(X.ActionBy.ToString(CultureInfo.InvariantCulture), true);
            l = ok.valNull(H.ActionBy.ToString(CultureInfo.InvariantCulture), true); if (m != l) U += A.OTWB.B(1529930) + m;
            m = ok.valNull(ok.ToDateString(X.DateStarted)); l = ok.valNull(ok.ToDateString(H.DateStarted)); if (m != l) U += A.OTWB.B(1494610) + m;
            m = ok.valNull(ok.ToDateString(X.DateCompleted)); l = ok.valNull(ok.ToDateString(H.DateCompleted)); if (m != l) U += A.OTWB.B(1508997) + m;
            m = ok.valNull(X.Notes); l = ok.valNull(H.Notes); if (m != l) U += A.OTWB.B(1493964) + m;
            m = ok.valNull(X.UpdatedBy.ToString(), true); l = ok.valNull(H.UpdatedBy.ToString(), true); if (m != l) U += A.OTWB.B(1492412) + m;
            m = ok.valNull(ok.ToDateString(X.UpdatedOn)); l = ok.valNull(ok.ToDateString(H.UpdatedOn)); if (m != l) U += A.OTWB.B(1492464) + m;
            m = ok.valNull(X.IsDeleted.ToString(CultureInfo.InvariantCulture), true); l = ok.valNull(H.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (m != l) U += A.OTWB.B(1492516) + m;
            // With no differences no command is sent and null is returned rather than an empty
            // list, so callers must allow for null.
            if (U == "") return null;
            // Substring(2) and Substring(5) cut fixed-length starts off U and E. Both strings must
            // be at least that long, or Substring throws.
            return DTO.BiometricFaceProcessing(await ok.K(A.OTWB.B(1619129), U.Substring(2), E.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621))));
        }
        /// <summary>
        /// Returns the integer result of ok.M. The fetch below runs only for its version and
        /// creator checks, which throw to stop the delete.
        /// </summary>
        public static async Task<int> DeleteBiometricFaceProcessing(BiometricFaceProcessing X) {
            await BusinessLogic.ValidateBeforePost(X, ok.CrudAction.Delete);

            string E = "", m;
            BiometricFaceProcessing H = await CRUD.GetBiometricFaceProcessingForChange(X);
            m = X.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(m)) m = A.OTWB.B(1525);
            E += A.OTWB.B(1492638) + m;
            return await ok.M(A.OTWB.B(1619129), E.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621)));
        }
        /// <summary>
        /// Throws unless exactly one stored row matches X.EntryID and its SysRowVersion equals the
        /// one X carries.
        /// </summary>
        public static async Task<BiometricFaceProcessing> GetBiometricFaceProcessingForChange(BiometricFaceProcessing X) {
            List<BiometricFaceProcessing> Y = await CRUD.BiometricFaceProcessing(X.EntryID);
            if (Y == null || Y.Count != 1) throw new Exception(A.OTWB.B(1492669));
            BiometricFaceProcessing H = Y[0];

            if (H.SysRowVersion != X.SysRowVersion) throw new Exception(A.OTWB.B(1492740));

            // The extra checks run only when UpdatedBy and CreatedBy are both set and name
            // different users.
            if (X.UpdatedBy != null && H.CreatedBy != null && H.CreatedBy.Value != X.UpdatedBy.Value) {
                var C = await DTO.Config(A.OTWB.B(14533) + X.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                // Any Config row found for the updater ends the check early and returns H.
                if (C != null && C.Count > 0) return H;

                // The creator lookup passes the session's user and session IDs, falling back to
                // the same default string used elsewhere when either is missing.
                var N = await DTO.UserData(A.OTWB.B(393123) + ok.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ok.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + H.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());

                // The final query runs only for an active, non-deleted creator; otherwise H is
                // returned unchecked.
                if (N != null && N.Count > 0 && N[0].IsActive && !N[0].IsDeleted) {
                    var J = await ok.GetDTAsync(A.OTWB.B(1492892) + X.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + H.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");
                    // An empty result, or a first cell equal to one given string, rejects the
                    // change.
                    if (J == null || J.Rows.Count == 0 || J.Rows[0][0].ToString() == A.OTWB.B(1534)) {
                        throw new Exception(A.OTWB.B(1492988));
                    }
                }
            }
            return H;
        }
        /// <summary>
        /// Each argument must either equal a fixed marker string, ignoring case, or parse as an int
        /// (the first three) or a DateTime (DC). A null argument fails at ToLower.
        /// </summary>
        public static async Task<List<BiometricFaceProcessing>> BiometricFaceProcessing(String EC, String UBC, String AIC, String DC) {
            int f; DateTime dt;
            if (EC.ToLower() != A.OTWB.B(1525) && !Int32.TryParse(EC, out f)) throw new Exception(A.OTWB.B(1617940));
            if (UBC.ToLower() != A.OTWB.B(1525) && !Int32.TryParse(UBC, out f)) throw new Exception(A.OTWB.B(1619322));
            if (AIC.ToLower() != A.OTWB.B(1525) && !Int32.TryParse(AIC, out f)) throw new Exception(A.OTWB.B(1588935));
            if (DC.ToLower() != A.OTWB.B(1525) && !DateTime.TryParse(DC, out dt)) throw new Exception(A.OTWB.B(1495405));
            return DTO.BiometricFaceProcessing(await ok.V(A.OTWB.B(1619445) + EC + A.OTWB.B(1618910) + UBC + A.OTWB.B(1588574) + AIC + A.OTWB.B(1494544) + DC));
        }
        /// <summary>
        /// Uses the default page number and page size from Utils.
        /// </summary>
        public static async Task<List<BiometricFaceProcessing>> BiometricFaceProcessing() => DTO.BiometricFaceProcessing(await ok.V(ErpWeb.Services.Models.BiometricFaceProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        public static async Task<List<BiometricFaceProcessing>> BiometricFaceProcessing(Int32 EntryID) => DTO.BiometricFaceProcessing(await ok.V(A.OTWB.B(1619188) + EntryID.ToString(CultureInfo.InvariantCulture)));
        public static async Task<List<BiometricFaceProcessing>> BiometricFaceProcessing(String O, Int32 FP, Int32 PS) => DTO.BiometricFaceProcessing(await ok.V(ErpWeb.Services.Models.BiometricFaceProcessing.ALL(O, FP, PS)));
        public static async Task<List<BiometricFaceProcessing>> BiometricFaceProcessing(String O, String C, Int32 M, Int32 FP, Int32 PS) {
            // C must pass IsFilterCondition before it is appended to the query.
            if (!IsFilterCondition(C)) throw new Exception("Invalid filter");
            return DTO.BiometricFaceProcessing(await ok.V(ErpWeb.Services.Models.BiometricFaceProcessing.ALL(O, FP, PS) + A.OTWB.B(1493668) + C + A.OTWB.B(1493675) + M.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
