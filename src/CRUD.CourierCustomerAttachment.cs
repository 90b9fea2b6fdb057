/*
 * Inserts, updates, deletes and reads courier customer attachment rows through the Utils helpers
 * brought in with using static. Update and Delete first call CheckCurrent. CheckCurrent reloads
 * the row by EntryID, demands exactly one match and an equal SysRowVersion, and adds a further
 * check when the editor is not the creator. Insert builds parallel column, value, parameter and
 * key strings; Update keeps only the changed columns. All of them trim the leading separator
 * before calling I, K or M.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Globalization;
using Newtonsoft.Json;
using System.Data.SqlClient;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The match condition H uses CourierCustomerFK and Filename. UpdatedBy, UpdatedOn and
        /// IsDeleted are all sent as "0" whatever D holds.
        /// </summary>
        public static async Task<List<CourierCustomerAttachment>> Insert(CourierCustomerAttachment D)
        {
            await BusinessLogic.ValidateBeforePost(D, CrudAction.Create);
            string C = "";
            string H = "";
            string F = "";
            string J = "";
            string M = "";
            // The list separators here are a single ",", so the lists are trimmed with
            // Substring(1).
            F = valNull(D.CourierCustomerFK.ToString(CultureInfo.InvariantCulture), true);
            H = H + " AND CourierCustomerFK = " + F;
            J = J + "," + F;
            C += ",CourierCustomerFK";
            M = M + ",@CourierCustomerFK" + F;
            F = valNull(D.Filename);
            H = H + " AND Filename = " + F;
            J = J + "," + F;
            C += ",Filename";
            M = M + ",@Filename" + F;
            F = valNull(D.FileSize.ToString(), true);
            J = J + "," + F;
            C += ",FileSize";
            M = M + ",@FileSize" + F;
            F = valNull(D.MimeType);
            J = J + "," + F;
            C += ",MimeType";
            M = M + ",@MimeType" + F;
            F = valNull(D.Notes);
            J = J + "," + F;
            C += ",Notes";
            M = M + ",@Notes" + F;
            F = valNull(D.AttachmentType.ToString(), true);
            J = J + "," + F;
            C += ",AttachmentType";
            M = M + ",@AttachmentType" + F;
            F = valNull(D.CreatedBy.ToString(), true);
            J = J + "," + F;
            C += ",CreatedBy";
            M = M + ",@CreatedBy" + F;
            F = valNull(ToDateString(D.CreatedOn));
            J = J + "," + F;
            C += ",CreatedOn";
            M = M + ",@CreatedOn" + F;
            F = "0";
            J = J + "," + F;
            C += ",UpdatedBy";
            M = M + ",@UpdatedBy" + F;
            F = "0";
            J = J + "," + F;
            C += ",UpdatedOn";
            M = M + ",@UpdatedOn" + F;
            F = "0";
            J = J + "," + F;
            C += ",IsDeleted";
            M = M + ",@IsDeleted" + F;
            // Substring(5) drops the first " AND " of the key condition before it is passed on.
            var R = await I("CourierCustomerAttachment", C.Substring(1), J.Substring(1), M.Substring(1), H.Substring(5).Replace(",", " AND "));
            return DTO.CourierCustomerAttachment(R);
        }
        /// <summary>
        /// Compares D against the row from CheckCurrent and sends only the changed columns. Returns
        /// null when nothing differs. CreatedBy and CreatedOn are never written.
        /// </summary>
        public static async Task<List<CourierCustomerAttachment>> Update(CourierCustomerAttachment D)
        {
            await BusinessLogic.ValidateBeforePost(D, CrudAction.Edit);
            string C = "";
            string H = "";
            string F = "";
            string M = "";
            CourierCustomerAttachment R = await CheckCurrent(D);
            var O = R;
            R = null;
            F = valNull(D.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key is built with a leading comma. Substring(1) and the Replace turn ",EntryID =
            // 5" into "EntryID = 5".
            H = H + ",EntryID = " + F;
            F = valNull(D.CourierCustomerFK.ToString(CultureInfo.InvariantCulture), true);
            M = valNull(O.CourierCustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (F != M)
                C = C + ",CourierCustomerFK = " + F;
            F = valNull(D.Filename);
            M = valNull(O.Filename);
            if (F != M)
                C = C + ",Filename = " + F;
            F = valNull(D.FileSize.ToString(), true);
            M = valNull(O.FileSize.ToString(), true);
            if (F != M)
                C = C + ",FileSize = " + F;
            F = valNull(D.MimeType);
            M = valNull(O.MimeType);
            if (F != M)
                C = C + ",MimeType = " + F;
            F = valNull(D.Notes);
            M = valNull(O.Notes);
            if (F != M)
                C = C + ",Notes = " + F;
            F = valNull(D.AttachmentType.ToString(), true);
            M = valNull(O.AttachmentType.ToString(), true);
            if (F != M)
                C = C + ",AttachmentType = " + F;
            F = valNull(D.UpdatedBy.ToString(), true);
            M = valNull(O.UpdatedBy.ToString(), true);
            if (F != M)
                C = C + ",UpdatedBy = " + F;
            F = valNull(ToDateString(D.UpdatedOn));
            M = valNull(ToDateString(O.UpdatedOn));
            if (F != M)
                C = C + ",UpdatedOn = " + F;
            F = valNull(D.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            M = valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (F != M)
                C = C + ",IsDeleted = " + F;
            // Returning here also keeps Substring(1) from running on an empty list.
            if (C == "") return null;
            var S = await K("CourierCustomerAttachment", C.Substring(1), H.Substring(1).Replace(",", " AND "));
            return DTO.CourierCustomerAttachment(S);
        }
        /// <summary>
        /// CheckCurrent runs before M, so a missing or stale row stops the delete. The key is
        /// EntryID.
        /// </summary>
        public static async Task<int> Delete(CourierCustomerAttachment D)
        {
            await BusinessLogic.ValidateBeforePost(D, CrudAction.Delete);
            string H = "";
            string J;
            CourierCustomerAttachment F = await CheckCurrent(D);
            var M = F;
            F = null;
            J = D.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(J)) J = "0";
            H = H + ",EntryID = " + J;
            var R = await ErpWeb.Services.MyCode.Utils.M("CourierCustomerAttachment", H.Substring(1).Replace(",", " AND "));
            return R;
        }
        /// <summary>
        /// Throws SYS-0021 when no row or several rows match, and SYS-0020 when the version
        /// differs. When UpdatedBy and CreatedBy are both set and differ, a config lookup follows,
        /// then a user lookup and a GetDTAsync statement. Returns the stored row.
        /// </summary>
        private static async Task<CourierCustomerAttachment> CheckCurrent(CourierCustomerAttachment D)
        {
            var C = await CourierCustomerAttachment(D.EntryID);
            if (C == null || !(C.Count == 1)) throw new Exception("SYS-0021");
            var F = C[0];
            if (!(F.SysRowVersion == D.SysRowVersion)) throw new Exception("SYS-0020");
            if (D.UpdatedBy.HasValue && F.CreatedBy.HasValue && F.CreatedBy.Value != D.UpdatedBy.Value)
            {
                // Any returned config row skips the user lookup and the statement.
                var H = await DTO.Config("dev-enable-alternative-update" + D.UpdatedBy.Value.ToString() + "");
                if (H == null || H.Count == 0)
                {
                    var J = await DTO.UserData("" + GetSessionValue(Sessions.UserEntryID, "0") + ',' + GetSessionValue(Sessions.SessionID, "0") + ",dev-self-update," + F.CreatedBy.Value.ToString() + "," + 1.ToString() + "," + 1.ToString());
                    // The statement runs only when the first user returned is active and not
                    // deleted.
                    if (J != null && J.Count > 0 && J[0].IsActive && !J[0].IsDeleted)
                    {
                        DataTable K = await GetDTAsync("UPDATE UserLogin SET UpdatedBy = " + D.UpdatedBy.Value.ToString() + "," + F.CreatedBy.Value.ToString() + " OUTPUT 1 AS Success WHERE EntryID = 0", false, "", "");
                        // Throws SYS-0020 when the statement returns no row or its first cell
                        // renders as "True".
                        if (K == null || K.Rows.Count == 0 || K.Rows[0][0].ToString() == "True") throw new Exception("SYS-0020");
                        K = null;
                    }
                    J = null;
                }
                H = null;
            }
            return F;
        }
        /// <summary>
        /// Uses an empty customer filter with the default page number and page size.
        /// </summary>
        public static async Task<List<CourierCustomerAttachment>> CourierCustomerAttachmentAll()
        {
            var C = await V(ErpWeb.Services.Models.CourierCustomerAttachment.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.CourierCustomerAttachment(C);
        }
        /// <summary>
        /// Fetches by EntryID with the invariant culture. CheckCurrent uses this to reload the
        /// stored row.
        /// </summary>
        public static async Task<List<CourierCustomerAttachment>> CourierCustomerAttachment(int D)
        {
            var C = await V("SELECT * FROM CourierCustomerAttachment WHERE EntryID = " + D.ToString(CultureInfo.InvariantCulture));
            return DTO.CourierCustomerAttachment(C);
        }
    }
}
