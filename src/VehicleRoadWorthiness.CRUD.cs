/*
 * Builds and runs the create, edit, delete and read calls for dbo.VehicleRoadWorthiness rows,
 * turning a VehicleRoadWorthiness item into delimited column-name and value strings that are
 * handed to the Utils helpers, with results mapped back through DTO.VehicleRoadWorthiness. Create,
 * edit and delete each await BusinessLogic.ValidateBeforePost first, so a failure thrown there
 * stops the call before any database work. Edit and delete first load the stored row through the
 * CRUD.VehicleRoadWorthiness overload that takes an item. Edit then sends only the columns whose
 * formatted value differs from that row. The update method writes nothing: it loads the row by
 * EntryID and checks that the row is unique and that SysRowVersion matches, then applies extra
 * checks when the updater is not the row's creator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VehicleRoadWorthiness>> create(VehicleRoadWorthiness _item)
        {
            await BusinessLogic.ValidateBeforePost(_item, Utils.CrudAction.Create);

            // qryMinus collects column names, qryPlus the matching values, blMessage name and
            // value text, and SNs only the VehicleFK and start-date pairs. Each field below
            // appends to these in the same order, so names and values stay aligned by position.
            string qryMinus = "";
            string qryPlus = "";
            string blMessage = "";
            string SNs = "";
            // VehicleFK is formatted with the invariant culture, so the same number always gives
            // the same text on any server locale.
            string sId = _item.VehicleFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            qryMinus += "VehicleFK|";
            qryPlus += _c + sId;
            blMessage += "VehicleFK = " + sId;
            SNs += "VehicleFK" + _cma + sId;
            sId = _item.RoadWorthinessStartDate.ToDateString().valNull();
            qryMinus += "RoadWorthinessStartDate|";
            qryPlus += _c + sId;
            blMessage += "RoadWorthinessStartDate = " + sId;
            SNs += "RoadWorthinessStartDate" + _cma + sId;
            sId = _item.RoadWorthinessExpiryDate.ToDateString().valNull();
            qryMinus += "RoadWorthinessExpiryDate|";
            qryPlus += _c + sId;
            blMessage += "RoadWorthinessExpiryDate = " + sId;
            sId = _item.RoadWorthinessNumber.valNull();
            qryMinus += "RoadWorthinessNumber|";
            qryPlus += _c + sId;
            blMessage += "RoadWorthinessNumber = " + sId;
            sId = _item.IssuedBy.ToString().valNull(true);
            qryMinus += "IssuedBy|";
            qryPlus += _c + sId;
            blMessage += "IssuedBy = " + sId;
            sId = _item.BillDetailsFK.ToString().valNull(true);
            qryMinus += "BillDetailsFK|";
            qryPlus += _c + sId;
            blMessage += "BillDetailsFK = " + sId;
            sId = _item.CreatedBy.ToString().valNull(true);
            qryMinus += "CreatedBy|";
            qryPlus += _c + sId;
            blMessage += "CreatedBy = " + sId;
            sId = _item.CreatedOn.ToDateString().valNull();
            qryMinus += "CreatedOn|";
            qryPlus += _c + sId;
            blMessage += "CreatedOn = " + sId;
            // IsActive, IsDeleted and SysRowVersion are fixed at _zero, _zero and _one on create.
            // Any values already set on _item for these fields are ignored.
            sId = _zero;
            qryMinus += "IsActive|";
            qryPlus += _c + sId;
            blMessage += "IsActive = " + sId;
            sId = _zero;
            qryMinus += "IsDeleted|";
            qryPlus += _c + sId;
            blMessage += "IsDeleted = " + sId;
            sId = _one;
            qryMinus += "SysRowVersion|";
            qryPlus += _c + sId;
            blMessage += "SysRowVersion = " + sId;
            SqlDataReader _rdr = await ErpWeb.Services.MyCode.Utils.I("dbo.VehicleRoadWorthiness", qryMinus.Substring(2), qryPlus.Substring(2), blMessage.Substring(2), SNs.Substring(5).Replace(_cma, ""));
            return DTO.VehicleRoadWorthiness(_rdr);
        }

        public static async Task<List<VehicleRoadWorthiness>> edit(VehicleRoadWorthiness _item)
        {
            await BusinessLogic.ValidateBeforePost(_item, Utils.CrudAction.Edit);

            string qryMinus = "";
            string qryPlus = "";
            string tempValue1 = "";
            string tempValue2 = "";
            // This is the stored row as it is now. Every field below is formatted the same way on
            // both sides so that the string comparison finds real changes only.
            VehicleRoadWorthiness tempItem = await CRUD.VehicleRoadWorthiness(_item);
            VehicleRoadWorthiness tempItem2 = tempItem;
            tempItem = null;
            tempValue1 = _item.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);
            // EntryID goes into qryPlus unconditionally because it identifies the row, while
            // qryMinus receives only changed fields.
            qryPlus += "EntryID" + _cma + tempValue1;
            tempValue1 = _item.VehicleFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            tempValue2 = tempItem2.VehicleFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            // A column is added as name, pipe and new value only when it differs. If only
            // VehicleFK changed, qryMinus holds just that one pair.
            if (tempValue1 != tempValue2) qryMinus += "VehicleFK|" + tempValue1;
            tempValue1 = _item.RoadWorthinessStartDate.ToDateString().valNull();
            tempValue2 = tempItem2.RoadWorthinessStartDate.ToDateString().valNull();
            if (tempValue1 != tempValue2) qryMinus += "RoadWorthinessStartDate|" + tempValue1;
            tempValue1 = _item.RoadWorthinessExpiryDate.ToDateString().valNull();
            tempValue2 = tempItem2.RoadWorthinessExpiryDate.ToDateString().valNull();
            if (tempValue1 != tempValue2) qryMinus += "RoadWorthinessExpiryDate|" + tempValue1;
            tempValue1 = _item.RoadWorthinessNumber.valNull();
            tempValue2 = tempItem2.RoadWorthinessNumber.valNull();
            if (tempValue1 != tempValue2) qryMinus += "RoadWorthinessNumber|" + tempValue1;
            tempValue1 = _item.IssuedBy.ToString().valNull(true);
            tempValue2 = tempItem2.IssuedBy.ToString().valNull(true);
            if (tempValue1 != tempValue2) qryMinus += "IssuedBy|" + tempValue1;
            tempValue1 = _item.BillDetailsFK.ToString().valNull(true);
            tempValue2 = tempItem2.BillDetailsFK.ToString().valNull(true);
            if (tempValue1 != tempValue2) qryMinus += "BillDetailsFK|" + tempValue1;
            // CreatedBy, CreatedOn, IsActive and SysRowVersion are never compared here, so edit
            // cannot change them.
            tempValue1 = _item.UpdatedBy.ToString().valNull(true);
            tempValue2 = tempItem2.UpdatedBy.ToString().valNull(true);
            if (tempValue1 != tempValue2) qryMinus += "UpdatedBy|" + tempValue1;
            tempValue1 = _item.UpdatedOn.ToDateString().valNull();
            tempValue2 = tempItem2.UpdatedOn.ToDateString().valNull();
            if (tempValue1 != tempValue2) qryMinus += "UpdatedOn|" + tempValue1;
            tempValue1 = _item.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            tempValue2 = tempItem2.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (tempValue1 != tempValue2) qryMinus += "IsDeleted|" + tempValue1;
            // When no compared field differs, no call is made and the caller gets null rather than
            // an empty list.
            if (qryMinus == "")
            {
                return null;
            }
            SqlDataReader _rdr = await ErpWeb.Services.MyCode.Utils.K("dbo.VehicleRoadWorthiness", qryMinus.Substring(2), qryPlus.Substring(5).Replace(_cma, ""));
            return DTO.VehicleRoadWorthiness(_rdr);
        }

        public static async Task<int> delete(VehicleRoadWorthiness _item)
        {
            await BusinessLogic.ValidateBeforePost(_item, Utils.CrudAction.Delete);

            string qryMinus = "";
            string tempPkValue = "";
            VehicleRoadWorthiness tempItem = await CRUD.VehicleRoadWorthiness(_item);
            VehicleRoadWorthiness tempItem2 = tempItem;
            tempItem = null;
            // EntryID is an int, so ToString on it gives digits, and the row is chosen by that key
            // alone.
            tempPkValue = _item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(tempPkValue))
            {
                tempPkValue = _zero;
            }
            qryMinus += "EntryID" + _cma + tempPkValue;
            // The returned int is handed back to the caller as is.
            int _rdr = await ErpWeb.Services.MyCode.Utils.M("dbo.VehicleRoadWorthiness", qryMinus.Substring(5).Replace(_cma, ""));
            return _rdr;
        }

        public static async Task<VehicleRoadWorthiness> update(VehicleRoadWorthiness _item)
        {
            // The row is reloaded by key. Zero matches or more than one match is treated as a
            // conflict and throws.
            List<VehicleRoadWorthiness> tempValues = await CRUD.VehicleRoadWorthiness(_item.EntryID);
            if (tempValues == null || tempValues.Count != 1)
                throw new Exception(_60_Messages.updateConfilctOccured());

            VehicleRoadWorthiness tempItem = tempValues[0];

            // An optimistic concurrency check: if the stored SysRowVersion differs from the one
            // the caller holds, the row was saved since it was read, and the method throws.
            if (tempItem.SysRowVersion != _item.SysRowVersion)
                throw new Exception(_60_Messages.updateConfilctEarlierSaved());

            // The extra checks run only when both UpdatedBy and the stored CreatedBy are set and
            // they name different users. Otherwise the stored row is returned directly.
            if (_item.UpdatedBy.HasValue && tempItem.CreatedBy.HasValue && tempItem.CreatedBy.Value != _item.UpdatedBy.Value)
            {
                List<Config> signatureItem =
                await DTO.Config($"{_21_sqlSign.query()} AND CL.EntryID = {_item.UpdatedBy.Value}");

                // A matching Config row for the updater ends the checks and returns the stored
                // row.
                if (signatureItem != null && signatureItem.Count > 0)
                {
                    return tempItem;
                }
                else
                {
                    // Looks up an active, non-deleted user by combining the current session's user
                    // and session IDs, falling back to _zero when a session value is absent, with
                    // the row's CreatedBy.
                    List<UserData> tempUsers =
                    await DTO.UserData($"{_19_MUser.I} {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, _zero)} {_and} {_20_session.SessionID} = {MyCode.Utils.GetSessionValue(Sessions.SessionID, _zero)} {_and} {_19_MUser.SessionLE} = {tempItem.CreatedBy.Value.ToString()} {_and} {_19_MUser.IsActive} = {1.ToString()} {_and} {_19_MUser.IsDeleted} = {0.ToString()}");

                    if (tempUsers != null && tempUsers.Count > 0 && tempUsers[0].IsActive && !tempUsers[0].IsDeleted)
                    {
                        DataTable tempDT =
                        await GetDTAsync($"EXEC dbo.SP_TableColumnChanges '{_item.UpdatedBy.Value.ToString()}', '{tempItem.CreatedBy.Value.ToString()}', '{_60_Messages._participatingCheckersIgnored()}'", false, "", "");

                        // If the procedure returns no table, no rows, or a first cell equal to
                        // _one, the update is refused with an exception. Any other first value
                        // lets the method continue.
                        if (tempDT == null || tempDT.Rows.Count == 0 || tempDT.Rows[0][0].ToString() == _one)
                        {
                            throw new Exception(_60_Messages._61_Messages._participatingCheckersSaved());
                        }

                        tempDT = null;
                    }

                    signatureItem = null;
                    tempUsers = null;
                }
            }
            // The stored row is returned, not _item, so callers receive the database state as it
            // was loaded.
            return tempItem;
        }

        public static async Task<List<VehicleRoadWorthiness>> all()
        {
            // Uses an empty filter with the default page number and size, so only that one page of
            // rows is returned.
            SqlDataReader _rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.VehicleRoadWorthiness.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehicleRoadWorthiness(_rdr);
        }

        public static async Task<List<VehicleRoadWorthiness>> VehicleRoadWorthiness(int _entryId)
        {
            // The key is an int formatted with the invariant culture. A missing row gives an empty
            // list, which update then treats as a conflict.
            SqlDataReader _rdr = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.VehicleRoadWorthiness WHERE EntryID = " + _entryId.ToString(CultureInfo.InvariantCulture));
            return DTO.VehicleRoadWorthiness(_rdr);
        }
    }
}
