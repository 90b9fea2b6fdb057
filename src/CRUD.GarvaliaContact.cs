/*
 * Creates, updates, deletes and reads GarvaliaContact rows. Every SQL fragment, table name and
 * error message here is built from global::A.OTWB.B calls, concatenated with field values
 * formatted through Utils.valNull. PutGarvaliaContact and DeleteGarvaliaContact first await
 * BusinessLogic.ValidateBeforePost and then ValidateGarvaliaContact. That method reloads the row
 * through GarvaliaContact(int) and throws on a missing row, a changed SysRowVersion or denied
 * access. Only then is Utils.K or Utils.M called.
 */
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region GarvaliaContact

        /// <summary>
        /// Inserts a contact by growing four strings field by field and passing them to Utils.I.
        /// notify gets one fragment per field with no value, while rowAfter and rowBefore each get
        /// a fragment followed by the field's value. MyConfig gets entries only for
        /// GarvaliaDeviceFK and Phone and is passed last.
        /// </summary>
        public static async Task<List<GarvaliaContact>> PostGarvaliaContact(GarvaliaContact row)
        {
            await BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Create);

            var notify = "";
            var rowBefore = "";
            var rowAfter = "";
            var MyConfig = "";
            var temp = "";

            temp = Utils.valNull(row.GarvaliaDeviceFK.ToString(CultureInfo.InvariantCulture), true);
            MyConfig = MyConfig + global::A.OTWB.B(2280967) + temp;
            rowAfter = rowAfter + global::A.OTWB.B(2226) + temp;
            notify = notify + global::A.OTWB.B(2281006);
            rowBefore = rowBefore + global::A.OTWB.B(2281033) + temp;

            temp = Utils.valNull(row.ContactName);
            rowAfter = rowAfter + global::A.OTWB.B(2226) + temp;
            notify = notify + global::A.OTWB.B(2294965);
            rowBefore = rowBefore + global::A.OTWB.B(2294992) + temp;

            temp = Utils.valNull(row.EmailAddress);
            rowAfter = rowAfter + global::A.OTWB.B(2226) + temp;
            notify = notify + global::A.OTWB.B(1498059);
            rowBefore = rowBefore + global::A.OTWB.B(1498088) + temp;

            temp = Utils.valNull(row.Phone.ToString(CultureInfo.InvariantCulture), true);
            MyConfig = MyConfig + global::A.OTWB.B(1523466) + temp;
            rowAfter = rowAfter + global::A.OTWB.B(2226) + temp;
            notify = notify + global::A.OTWB.B(1523493);
            rowBefore = rowBefore + global::A.OTWB.B(1523508) + temp;

            temp = Utils.valNull(row.CreatedBy.ToString(), true);
            rowAfter = rowAfter + global::A.OTWB.B(2226) + temp;
            notify = notify + global::A.OTWB.B(1492285);
            rowBefore = rowBefore + global::A.OTWB.B(1492308) + temp;

            temp = Utils.valNull(Utils.ToDateString(row.CreatedOn));
            rowAfter = rowAfter + global::A.OTWB.B(2226) + temp;
            notify = notify + global::A.OTWB.B(1492337);
            rowBefore = rowBefore + global::A.OTWB.B(1492360) + temp;

            // The last three fields take fixed values rather than anything from row, so the caller
            // cannot set them on create.
            temp = global::A.OTWB.B(1525);
            rowAfter = rowAfter + global::A.OTWB.B(2226) + temp;
            notify = notify + global::A.OTWB.B(1492389);
            rowBefore = rowBefore + global::A.OTWB.B(1492412) + temp;

            temp = global::A.OTWB.B(1525);
            rowAfter = rowAfter + global::A.OTWB.B(2226) + temp;
            notify = notify + global::A.OTWB.B(1492441);
            rowBefore = rowBefore + global::A.OTWB.B(1492464) + temp;

            temp = global::A.OTWB.B(1534);
            rowAfter = rowAfter + global::A.OTWB.B(2226) + temp;
            notify = notify + global::A.OTWB.B(1492493);
            rowBefore = rowBefore + global::A.OTWB.B(1492516) + temp;

            // Substring(2) and Substring(5) drop the first two and first five characters of the
            // accumulated text before it reaches Utils.I.
            var reader = await Utils.I(global::A.OTWB.B(2295025), notify.Substring(2), rowAfter.Substring(2), rowBefore.Substring(2), MyConfig.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            List<GarvaliaContact> Rows = DTO.GarvaliaContact(reader);
            return Rows;
        }

        /// <summary>
        /// Writes only the fields whose valNull text differs from the row ValidateGarvaliaContact
        /// returns. Each changed field appends the same fragment PostGarvaliaContact puts into
        /// rowBefore, followed by the new value. If nothing changed, it returns null without a
        /// database call.
        /// </summary>
        public static async Task<List<GarvaliaContact>> PutGarvaliaContact(GarvaliaContact row)
        {
            await BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Edit);

            var notify = "";
            var MyConfig = "";
            var temp = "";
            var tempBefore = "";
            GarvaliaContact rowBefore = await ValidateGarvaliaContact(row);

            temp = Utils.valNull(row.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // MyConfig holds only the EntryID condition, which selects the row Utils.K changes.
            MyConfig = MyConfig + global::A.OTWB.B(1492638) + temp;

            temp = Utils.valNull(row.GarvaliaDeviceFK.ToString(CultureInfo.InvariantCulture), true);
            tempBefore = Utils.valNull(rowBefore.GarvaliaDeviceFK.ToString(CultureInfo.InvariantCulture), true);
            if (temp != tempBefore) notify = notify + global::A.OTWB.B(2281033) + temp;

            temp = Utils.valNull(row.ContactName);
            tempBefore = Utils.valNull(rowBefore.ContactName);
            if (temp != tempBefore) notify = notify + global::A.OTWB.B(2294992) + temp;

            temp = Utils.valNull(row.EmailAddress);
            tempBefore = Utils.valNull(rowBefore.EmailAddress);
            if (temp != tempBefore) notify = notify + global::A.OTWB.B(1498088) + temp;

            temp = Utils.valNull(row.Phone.ToString(CultureInfo.InvariantCulture), true);
            tempBefore = Utils.valNull(rowBefore.Phone.ToString(CultureInfo.InvariantCulture), true);
            if (temp != tempBefore) notify = notify + global::A.OTWB.B(1523508) + temp;

            // UpdatedBy, UpdatedOn and IsDeleted are compared like the data fields, so a new
            // UpdatedOn alone causes a write.
            temp = Utils.valNull(row.UpdatedBy.ToString(), true);
            tempBefore = Utils.valNull(rowBefore.UpdatedBy.ToString(), true);
            if (temp != tempBefore) notify = notify + global::A.OTWB.B(1492412) + temp;

            temp = Utils.valNull(Utils.ToDateString(row.UpdatedOn));
            tempBefore = Utils.valNull(Utils.ToDateString(rowBefore.UpdatedOn));
            if (temp != tempBefore) notify = notify + global::A.OTWB.B(1492464) + temp;

            temp = Utils.valNull(row.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            tempBefore = Utils.valNull(rowBefore.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (temp != tempBefore) notify = notify + global::A.OTWB.B(1492516) + temp;

            if (notify == "") return null;

            var reader = await Utils.K(global::A.OTWB.B(2295025), notify.Substring(2), MyConfig.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            List<GarvaliaContact> Rows = DTO.GarvaliaContact(reader);
            return Rows;
        }

        /// <summary>
        /// Removes one contact after validation and the stored-row check, and returns the integer
        /// from Utils.M.
        /// </summary>
        public static async Task<int> DeleteGarvaliaContact(GarvaliaContact row)
        {
            await BusinessLogic.ValidateBeforePost(row, Utils.CrudAction.Delete);

            var notify = "";
            var EntryID = "";
            GarvaliaContact rowBefore = await ValidateGarvaliaContact(row);

            EntryID = row.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = global::A.OTWB.B(1525);
            notify = notify + global::A.OTWB.B(1492638) + EntryID;

            var result = await Utils.M(global::A.OTWB.B(2295025), notify.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));

            return result;
        }

        /// <summary>
        /// Returns the stored row or throws. Exactly one row must match row.EntryID with the same
        /// SysRowVersion. When UpdatedBy and CreatedBy are both set and differ, a Config row for
        /// the updater skips all further checks. Without one, an active, undeleted UserData match
        /// leads to an access query on the two IDs. An empty result, or a first cell equal to the
        /// result of B(1534), throws. For example, updater 7, creator 3, no Config row, an active
        /// user and a denied result raise an exception.
        /// </summary>
        public static async Task<GarvaliaContact> ValidateGarvaliaContact(GarvaliaContact row)
        {
            var Rows = await GarvaliaContact(row.EntryID);
            if (Rows == null || Rows.Count != 1) throw new Exception(global::A.OTWB.B(1492669));
            GarvaliaContact currentrowData = Rows[0];
            if (currentrowData.SysRowVersion != row.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            if (row.UpdatedBy.HasValue && currentrowData.CreatedBy.HasValue && currentrowData.CreatedBy.Value != row.UpdatedBy.Value)
            {
                List<Config> MyConfig = await DTO.Config(global::A.OTWB.B(14533) + row.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (MyConfig == null || MyConfig.Count == 0)
                {
                    // The user query combines the session's user ID and session ID with the row's
                    // creator. If it returns no active, undeleted row, the stored row is returned
                    // without the access query.
                    List<UserData> _userData = await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + currentrowData.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    if (_userData != null && _userData.Count > 0 && _userData[0].IsActive && !_userData[0].IsDeleted)
                    {
                        DataTable dtAccess = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + row.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + currentrowData.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                        if (dtAccess == null || dtAccess.Rows.Count == 0 || dtAccess.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        {
                            throw new Exception(global::A.OTWB.B(1492988));
                        }
                        dtAccess = null;
                    }
                    _userData = null;
                    MyConfig = null;
                }
            }
            return currentrowData;
        }

        public static async Task<List<GarvaliaContact>> GarvaliaContact()
        {
            return DTO.GarvaliaContact(await Utils.V(ErpWeb.Services.Models.GarvaliaContact.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// The catch rethrows with throw;, so the original exception and stack trace reach the
        /// caller unchanged.
        /// </summary>
        public static async Task<List<GarvaliaContact>> GarvaliaContact(string notify, int CurrentPage, int PageSize)
        {
            try
            {
                return DTO.GarvaliaContact(await Utils.V(ErpWeb.Services.Models.GarvaliaContact.ALL(notify, CurrentPage, PageSize)));
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static async Task<List<GarvaliaContact>> GarvaliaContact(int EntryID)
        {
            // ValidateGarvaliaContact treats any result other than exactly one row as a missing
            // record.
            return DTO.GarvaliaContact(await Utils.V(global::A.OTWB.B(2295058) + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<GarvaliaContact>> GarvaliaContact(string UserEntryID, string notify)
        {
            // UserEntryID must not be null, because ToLower is called on it. Its lower-case form
            // must equal the result of B(1525), or it must parse as an int; anything else throws
            // before the query is built.
            if (UserEntryID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(UserEntryID, out _)) throw new Exception(global::A.OTWB.B(2281287));
            // notify is appended as given after the user ID, so it must be SQL that can continue
            // that text.
            return DTO.GarvaliaContact(await Utils.V(global::A.OTWB.B(2295165) + UserEntryID + global::A.OTWB.B(1523466) + notify));
        }
        #endregion
    }

}
