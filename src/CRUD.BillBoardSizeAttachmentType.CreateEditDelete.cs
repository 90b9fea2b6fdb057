/*
 * Creates, edits, deletes and reads billboard-size attachment types by building comma-prefixed SQL
 * fragments and passing them to Utils.I, Utils.K and Utils.M, with each result mapped by
 * DTO.BillBoardSizeAttachmentType. Edit and Delete first call APIGet. APIGet reloads the stored
 * row, rejects a stale SysRowVersion and checks the updater's rights before any write. Edit sends
 * only the fields whose formatted values changed. The name lookup turns the word null into an IS
 * NULL test.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Fills four strings in parallel. HC5C holds the column names, HFF the values joined by ",
        /// ", HYC5FD9 the column=value assignments, and HEY5B only the name assignment. These
        /// become the four arguments to Utils.I.
        /// </summary>
        public static async Task<List<BillBoardSizeAttachmentType>> Create(BillBoardSizeAttachmentType O)
        {
            await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Create);
            string HC5C = "";
            string HEY5B = "";
            string HH = "";
            string HFF = "";
            string HYC5FD9 = "";
            HH = Utils.valNull(O.BillBoardSizeAttachmentTypeName);
            HEY5B += ",BillBoardSizeAttachmentTypeName=" + HH;
            HFF += ", " + HH;
            HC5C += ",BillBoardSizeAttachmentTypeName";
            HYC5FD9 += ",BillBoardSizeAttachmentTypeName=" + HH;
            HH = Utils.valNull(O.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            HFF += ", " + HH;
            HC5C += ",IsRequired";
            HYC5FD9 += ",IsRequired=" + HH;
            HH = Utils.valNull(O.CreatedBy.ToString(), true);
            HFF += ", " + HH;
            HC5C += ",CreatedBy";
            HYC5FD9 += ",CreatedBy=" + HH;
            HH = Utils.valNull(Utils.ToDateString(O.CreatedOn));
            HFF += ", " + HH;
            HC5C += ",CreatedOn";
            HYC5FD9 += ",CreatedOn=" + HH;
            // UpdatedBy and UpdatedOn are always inserted as null and IsDeleted as 0, whatever the
            // object carries.
            HH = "null";
            HFF += ", " + HH;
            HC5C += ",UpdatedBy";
            HYC5FD9 += ",UpdatedBy=" + HH;
            HH = "null";
            HFF += ", " + HH;
            HC5C += ",UpdatedOn";
            HYC5FD9 += ",UpdatedOn=" + HH;
            HH = "0";
            HFF += ", " + HH;
            HC5C += ",IsDeleted";
            HYC5FD9 += ",IsDeleted=" + HH;
            // The prefixes have different lengths, so they are trimmed differently: Substring(2)
            // removes HFF's ", " and Substring(1) removes the single comma from the others. HEY5B
            // then holds only BillBoardSizeAttachmentTypeName=value.
            var q = await Utils.I("BillBoardSizeAttachmentType", HC5C.Substring(1), HFF.Substring(2), HYC5FD9.Substring(1), HEY5B.Substring(1).Replace(",EntryID=", ""));
            var L = DTO.BillBoardSizeAttachmentType(q);
            return L;
        }
        public static async Task<List<BillBoardSizeAttachmentType>> Edit(BillBoardSizeAttachmentType O)
        {
            string HEY5B = "";
            string HYC5FD9 = "";
            string HH = "";
            string HFF = "";
            string HC5C = "";
            // Validation runs before APIGet, so business-rule errors are raised before the stored
            // row is read.
            await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Edit);
            HEY5B = "";
            HYC5FD9 = "";
            HC5C = "";
            HFF = "";
            // TC5C is the stored row returned by APIGet. Each field below is compared against it
            // after both sides go through valNull.
            var H765 = await APIGet(O);
            var TC5C = H765;
            H765 = null;
            HH = Utils.valNull(O.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            HYC5FD9 += ",EntryID=" + HH;
            HH = Utils.valNull(O.BillBoardSizeAttachmentTypeName);
            HFF = Utils.valNull(TC5C.BillBoardSizeAttachmentTypeName);
            // Only changed fields are added to HEY5B. For example, if only IsRequired goes from
            // true to false, HEY5B ends up as ",IsRequired=…" and K receives "IsRequired=…".
            if (HH != HFF) HEY5B += ",BillBoardSizeAttachmentTypeName=" + HH;
            HH = Utils.valNull(O.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            HC5C = Utils.valNull(TC5C.IsRequired.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (HH != HC5C) HEY5B += ",IsRequired=" + HH;
            HH = Utils.valNull(O.UpdatedBy.ToString(), true);
            HFF = Utils.valNull(TC5C.UpdatedBy.ToString(), true);
            if (HH != HFF) HEY5B += ",UpdatedBy=" + HH;
            HH = Utils.valNull(Utils.ToDateString(O.UpdatedOn));
            HFF = Utils.valNull(Utils.ToDateString(TC5C.UpdatedOn));
            if (HH != HFF) HEY5B += ",UpdatedOn=" + HH;
            HH = Utils.valNull(O.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            HC5C = Utils.valNull(TC5C.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (HH != HC5C) HEY5B += ",IsDeleted=" + HH;
            // An edit with no differing fields returns null and never calls K.
            if (HEY5B == "")
            {
                return null;
            }
            else
            {
                // HYC5FD9 holds ",EntryID=id", so after Substring(1) the condition passed to K is
                // "EntryID=id".
                var q = await Utils.K("BillBoardSizeAttachmentType", HEY5B.Substring(1), HYC5FD9.Substring(1).Replace(",EntryID=", ""));
                var L = DTO.BillBoardSizeAttachmentType(q);
                return L;
            }
        }
        public static async Task<int> Delete(BillBoardSizeAttachmentType O)
        {
            string HEY5B = "";
            string HYC5FD9 = "";
            await BusinessLogic.ValidateBeforePost(O, Utils.CrudAction.Delete);
            HEY5B = "";
            HYC5FD9 = "";
            // APIGet runs only for its checks here. A missing, stale or unauthorized row throws
            // before M is reached.
            var TYC5FD9 = await APIGet(O);
            var HC5C = TYC5FD9;
            TYC5FD9 = null;
            HYC5FD9 = O.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(HYC5FD9)) HYC5FD9 = "null";
            HEY5B += ",EntryID=" + HYC5FD9;
            // HEY5B is ",EntryID=id", so after Substring(1) M receives "EntryID=id". Its int
            // result is returned as is.
            var Z = await Utils.M("BillBoardSizeAttachmentType", HEY5B.Substring(1).Replace(",EntryID=", ""));
            var HB = Z;
            return HB;
        }
        /// <summary>
        /// Loads the stored type by EntryID and returns it when the caller's copy is current and
        /// the updater may change it. It throws when the row is missing or duplicated, or the row
        /// version differs. It also throws when the entitlement check fails.
        /// </summary>
        async static Task<BillBoardSizeAttachmentType> APIGet(BillBoardSizeAttachmentType O)
        {
            var H765 = await BillBoardSizeAttachmentType(O.EntryID);
            var HC5C = H765;
            H765 = null;
            if (HC5C == null || HC5C.Count != 1) throw new System.Exception("LowSizeBillBoard not valid");
            var TC5C = HC5C[0];
            if (TC5C.SysRowVersion != O.SysRowVersion) throw new System.Exception("A newer version of " + "LowSizeBillBoard" + " is present");
            // The rights checks apply only when both UpdatedBy and CreatedBy are set and name
            // different users.
            if (O.UpdatedBy.HasValue && TC5C.CreatedBy.HasValue && TC5C.CreatedBy.Value != O.UpdatedBy.Value)
            {
                var VYC5 = await DTO.Config("DC14E08C-F7F2-4A76-B279-ADDB1BC32278" + O.UpdatedBy.Value.ToString() + "");
                var VC5FD9 = VYC5;
                VYC5 = null;
                // Any Config row for the updater ends the check early with the stored row.
                if (VC5FD9 != null && VC5FD9.Count > 0) return TC5C;
                var VFFC5 = await DTO.UserData("@Q*select ActiveProcessed.[Entitlements(UserID" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "-SessionID" + Utils.GetSessionValue(Sessions.SessionID, "null") + "-EntryID" + TC5C.CreatedBy.Value.ToString() + "-nestingLevel" + 1.ToString() + "-OASecurityLevel" + 1.ToString());
                var VEY5B = VFFC5;
                VFFC5 = null;
                // The entitlement query runs only when the UserData lookup returns an active row
                // that is not deleted. Otherwise the stored row is returned without further
                // checks.
                if (VEY5B != null && VEY5B.Count > 0 && VEY5B[0].IsActive && !VEY5B[0].IsDeleted)
                {
                    var VHC5C = await Utils.GetDTAsync("SELECT O" +
                        " FROM Entitlements(@OUserID=" + O.UpdatedBy.Value.ToString() + ", " + TC5C.CreatedBy.Value.ToString() + ")" +
                        " WHERE OAT='o1B765905E053C4C37DBF8D536D09C126'", false, "", "");
                    var VEYC5 = VHC5C;
                    VHC5C = null;
                    // No rows, or a first cell equal to "0", means the updater lacks rights, so
                    // the method throws.
                    if (VEYC5 == null || VEYC5.Rows.Count == 0 || VEYC5.Rows[0][0].ToString() == "0")
                    {
                        throw new System.Exception("User(Update) does not have access rights");
                    }
                }
            }
            return TC5C;
        }
        public static async Task<List<BillBoardSizeAttachmentType>> BillBoardSizeAttachmentType()
        {
            // Reads only the default page, using Utils.PageNumberDefault and
            // Utils.PageSizeDefault.
            var q = await Utils.V(ErpWeb.Services.Models.BillBoardSizeAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var HC5C = DTO.BillBoardSizeAttachmentType(q);
            return HC5C;
        }
        public static async Task<List<BillBoardSizeAttachmentType>> BillBoardSizeAttachmentType(int EntryID)
        {
            // Adds a constant DrFmt1 column of 1 ahead of all table columns. EntryID is formatted
            // with the invariant culture.
            var q = await Utils.V("SELECT 1 DrFmt1,* FROM BillBoardSizeAttachmentType WHERE EntryID= " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            var HC5C = DTO.BillBoardSizeAttachmentType(q);
            return HC5C;
        }
        public static async Task<List<BillBoardSizeAttachmentType>> BillBoardSizeAttachmentTypeByName(string BillBoardSizeAttachmentTypeName)
        {
            // The length limit of 150 does not apply to the word null. A null argument throws from
            // ToLower before any query is built.
            if (BillBoardSizeAttachmentTypeName.ToLower() != "null" && BillBoardSizeAttachmentTypeName.Length > 150)
            {
                throw new System.Exception("BillBoardSizeAttachmentTypeName cannot exceed 150 characters");
            }
            // The text null in any case becomes an IS NULL test, so "NULL" produces WHERE
            // BillBoardSizeAttachmentTypeName IS NULL. Any other name is compared with = after
            // SingleQuotesExceptNull.
            var q = await Utils.V("SELECT 1 DrFmt1, * FROM BillBoardSizeAttachmentType WHERE BillBoardSizeAttachmentTypeName" + (BillBoardSizeAttachmentTypeName.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(BillBoardSizeAttachmentTypeName)));
            var HC5C = DTO.BillBoardSizeAttachmentType(q);
            return HC5C;
        }
    }
}
