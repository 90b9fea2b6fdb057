/*
 * Updates, deletes and reads signatory address rows. Put and Delete validate with
 * BusinessLogic.ValidateBeforePost and then call AllatiaSignatoryAddressCheck. That check reloads
 * the row by EntryID, rejects a missing row or a changed SysRowVersion, and can refuse a change
 * made by someone other than the creator. Put collects a "~Label:value" text of the differing
 * fields for Utils.K, and Delete passes an EntryID condition to Utils.M. The read methods build
 * SQL around AllatiaSignatoryAddress.ALL or a direct EntryID select, run it with Utils.V and map
 * it with DTO.AllatiaSignatoryAddress.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region All Delete Update Save

        #region > Update > PUT

        /// <summary>
        /// Compares each field of the incoming model with the stored row returned by the check. For
        /// each field that differs, it appends the model's value under a readable label.
        /// </summary>
        public static async Task<List<AllatiaSignatoryAddress>> AllatiaSignatoryAddressPut(AllatiaSignatoryAddress model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);

            var logText = "";
            var entryID = "";
            var strOld = "";
            var strNew = "";

            //Getting old data
            var item = await AllatiaSignatoryAddressCheck(model);

            //Creating log
            strNew = Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The leading " AND " is five characters, which Substring(5) later removes: for a
            // value text v, " AND EntryID = v" becomes "EntryID = v".
            entryID += " AND EntryID = " + strNew;

            //ID
            strOld = Utils.valNull(model.Id.ToString(CultureInfo.InvariantCulture), true);
            strNew = Utils.valNull(item.Id.ToString(CultureInfo.InvariantCulture), true);
            // The value appended is the one from the incoming model, not the stored one.
            if (strOld != strNew) logText += @"~Id:" + strOld;

            //ALLATIA Account Signatory ID
            strOld = Utils.valNull(model.AllatiaAccountSignatoryId.ToString(CultureInfo.InvariantCulture), true);
            strNew = Utils.valNull(item.AllatiaAccountSignatoryId.ToString(CultureInfo.InvariantCulture), true);
            if (strOld != strNew) logText += @"~ALLATIA Account Signatory ID:" + strOld;

            //ALLATIA Account Signatory FK
            strOld = Utils.valNull(model.AllatiaAccountSignatoryFK.ToString(CultureInfo.InvariantCulture), true);
            strNew = Utils.valNull(item.AllatiaAccountSignatoryFK.ToString(CultureInfo.InvariantCulture), true);
            if (strOld != strNew) logText += @"~ALLATIA Account Signatory FK:" + strOld;

            //Signatory Address
            strOld = Utils.valNull(model.SignatoryAddress);
            strNew = Utils.valNull(item.SignatoryAddress);
            if (strOld != strNew) logText += @"~Signatory Address:" + strOld;

            //UpdatedBy
            strOld = Utils.valNull(model.UpdatedBy.ToString(), true);
            strNew = Utils.valNull(item.UpdatedBy.ToString(), true);
            if (strOld != strNew) logText += @"~UpdatedBy:" + strOld;

            //UpdatedOn
            strOld = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            strNew = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
            if (strOld != strNew) logText += @"~UpdatedOn:" + strOld;

            //IsDeleted
            strOld = Utils.valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strNew = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strOld != strNew) logText += @"~IsDeleted:" + strOld;

            // With no differing field, nothing is written and null is returned.
            if (logText == "") return null;

            // Substring(1) drops the first "~", so "~Id:5~IsDeleted:1" becomes "Id:5~IsDeleted:1".
            // Single quotes in the where text are doubled before the call.
            var newDT = await Utils.K(
                "AllatiaSignatoryAddress",
                logText.Substring(1),
                entryID.Substring(5).Replace(@"'", @"''")
            );

            return DTO.AllatiaSignatoryAddress(newDT);
        }

        #endregion

        #region > Delete > DELETE

        public static async Task<Int32> AllatiaSignatoryAddressDelete(AllatiaSignatoryAddress model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);

            var logText = "";
            var entryID = "";

            // The returned row is not kept; the call matters because it throws on a missing row, a
            // version mismatch or a refused owner, which stops the delete.
            var item = await AllatiaSignatoryAddressCheck(model);

            entryID = model.EntryID.ToString(CultureInfo.InvariantCulture);
            // A null or empty id text falls back to "0".
            if (string.IsNullOrEmpty(entryID)) entryID = "0";
            logText += @" AND EntryID = " + entryID;

            // Returns the integer that Utils.M reports for the delete.
            var rowCount = await Utils.M(
                "AllatiaSignatoryAddress",
                logText.Substring(5).Replace(@"'", @"''")
            );

            return rowCount;
        }

        #endregion

        #region > Check > Version & Ownership

        /// <summary>
        /// Loads the row by EntryID and enforces the rules that Put and Delete depend on, returning
        /// the stored row when the change may go ahead.
        /// </summary>
        private static async Task<AllatiaSignatoryAddress> AllatiaSignatoryAddressCheck(AllatiaSignatoryAddress model)
        {
            var list = await CRUD.AllatiaSignatoryAddress(model.EntryID);
            // Exactly one row must come back. Both zero and several matches throw.
            if (list == null || list.Count != 1) throw new Exception("The record was not found.");

            var item = list[0];
            // A different SysRowVersion means the row changed after the caller read it, so the
            // stale model is refused.
            if (item.SysRowVersion != model.SysRowVersion) throw new Exception("The record has been changed in the meantime.");

            // The owner check runs only when UpdatedBy and CreatedBy are both set and differ. In
            // every other case the stored row is returned directly.
            if (model.UpdatedBy.HasValue && item.CreatedBy.HasValue && item.CreatedBy.Value != model.UpdatedBy.Value)
            {
                // If the updating id matches an active, undeleted Config row, the change is
                // allowed at once.
                var users = await DTO.Config("Select * from Config where Config.Id = " + model.UpdatedBy.Value.ToString() + " and IsActive = 1 and IsDeleted = 0 ");
                if (users != null && users.Count > 0) return item;

                // Otherwise the current session's user entry and session id, each defaulting to
                // "0", are matched against the creator's config id.
                var userData = await DTO.UserData("select dbo.Config.Id, dbo.AppUser.EntryID from dbo.UserAllatia INNER JOIN dbo.Config ON dbo.UserAllatia.UserConfigID = dbo.Config.Id INNER JOIN dbo.AppUser ON dbo.UserAllatia.AppUserFK = dbo.AppUser.Id where UserAllatia.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " and UserAllatia.SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + " and UserConfigID = " + item.CreatedBy.Value.ToString() + " and IsActive = '" + 1.ToString() + "' and IsDeleted = '" + 0.ToString() + "'");
                // The final refusal check runs only when such an active, undeleted link is found;
                // otherwise the row is returned.
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    var dt = await Utils.GetDTAsync("Select Config.ConfigKey from Config INNER JOIN UserAllatia on UserAllatia.UserConfigID = Config.Id where Config.Id = " + model.UpdatedBy.Value.ToString() + " and UserAllatia.UserConfigID = " + item.CreatedBy.Value.ToString() + " ", false, "", "");
                    // Refuses when no row comes back or the first column reads "1".
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1") { throw new Exception("You are not allowed to change this record."); }
                    dt = null;
                }
                users = null;
                userData = null;
            }

            return item;
        }

        #endregion

        #endregion

        #region All Get & Read > GET & OPTIONS

        public static async Task<List<AllatiaSignatoryAddress>> AllatiaSignatoryAddressListAsync()
        {
            var dt = await Utils.V(
            ErpWeb.Services.Models.AllatiaSignatoryAddress.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)
            );
            return DTO.AllatiaSignatoryAddress(dt);
        }

        #region > Fetchers

        /// <summary>
        /// This lookup by EntryID is the one AllatiaSignatoryAddressCheck relies on to fetch the
        /// stored row.
        /// </summary>
        public static async Task<List<AllatiaSignatoryAddress>> AllatiaSignatoryAddress(Int32 entryID)
        {
            var dt = await Utils.V(
                @"SELECT * FROM AllatiaSignatoryAddress WHERE EntryID = " + entryID.ToString(CultureInfo.InvariantCulture)
            );

            return DTO.AllatiaSignatoryAddress(dt);
        }

        public static async Task<List<AllatiaSignatoryAddress>> AllatiaSignatoryAddress(string strPara, Int32 pageIndex, Int32 pageSize)
        {
            var dt = await Utils.V(
                ErpWeb.Services.Models.AllatiaSignatoryAddress.ALL(strPara, pageIndex, pageSize)
            );

            return DTO.AllatiaSignatoryAddress(dt);
        }

        public static async Task<List<AllatiaSignatoryAddress>> AllatiaSignatoryAddress(string strPara, string direction, Int32 orderby, Int32 pageIndex, Int32 pageSize)
        {
            // Direction is gated by IsFilterCondition before being spliced in. For direction
            // "Name" and orderby 2, the query ends with " order by Name 2".
            if (!IsFilterCondition(direction)) throw new Exception("Invalid filter");
            var dt = await Utils.V(
                ErpWeb.Services.Models.AllatiaSignatoryAddress.ALL(strPara, pageIndex, pageSize) + @" order by " + direction + @" " + orderby.ToString(CultureInfo.InvariantCulture)
            );
            return DTO.AllatiaSignatoryAddress(dt);
        }

        public static async Task<List<AllatiaSignatoryAddress>> AllatiaSignatoryAddress(string strPara, Int32 pageIndex, Int32 pageSize, string orderBy)
        {
            // The orderBy text is appended directly after the ALL query.
            var dt = await Utils.V(
                ErpWeb.Services.Models.AllatiaSignatoryAddress.ALL(strPara, pageIndex, pageSize) + orderBy
            );
            return DTO.AllatiaSignatoryAddress(dt);
        }

        public static async Task<List<AllatiaSignatoryAddress>> AllatiaSignatoryAddressStr(string strPara)
        {
            int entryID;
            // Only "0" or text that parses as an int gets through, so "12" passes and "12a"
            // throws. A null strPara throws at ToLower.
            if (strPara.ToLower() != "0" && !int.TryParse(strPara, out entryID)) throw new Exception("Invalid entry ID.");

            var dt = await Utils.V(
                @"SELECT * FROM AllatiaSignatoryAddress WHERE EntryID = " + strPara
            );

            return DTO.AllatiaSignatoryAddress(dt);
        }

        #endregion

        #endregion
    }
}
