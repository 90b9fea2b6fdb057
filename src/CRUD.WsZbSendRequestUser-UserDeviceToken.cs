/*
 * Handles deletion and lookups for WsZbSendRequestUser and creation of UserDeviceToken. Delete
 * validates through BusinessLogic, calls GetVerifiedCurrent for its exceptions, then builds the
 * key text and passes it to Utils.M with a B(1968443) name. GetVerifiedCurrent repeats the pattern
 * of one matching row, equal SysRowVersion, and Config, UserData and DataTable checks when the
 * updater differs from the creator. Reads either use WsZbSendRequestUser.ALL, with optional
 * appended text that must pass IsFilterCondition, or B(...) prefixes combined with checked
 * argument strings. Create accumulates column, value, SET and key fragments and trims their
 * leading separators before calling Utils.I.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Threading.Tasks;

    public partial class CRUD
    {
        public static async Task<int> Delete(WsZbSendRequestUser apiModel)
        {
            await BusinessLogic.ValidateBeforePost(apiModel, Utils.CrudAction.Delete);
            string sWhere = "";
            string sValue = "";
            // Called only to throw on a missing, stale or forbidden record; the returned object is
            // not used here.
            await GetVerifiedCurrent(apiModel);
            sValue = apiModel.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sValue))
            {
                sValue = global::A.OTWB.B(1525);
            }
            // sWhere starts empty, so after this line it holds one prefix plus the id.
            // Substring(5) removes the first five characters, and that count depends on the
            // B(1492638) prefix length.
            sWhere = sWhere + global::A.OTWB.B(1492638) + sValue;
            return await Utils.M(global::A.OTWB.B(1968443), sWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }

        /// <summary>
        /// A count other than one throws first, and a SysRowVersion mismatch throws next. Both
        /// checks happen before any permission lookup.
        /// </summary>
        private static async Task<WsZbSendRequestUser> GetVerifiedCurrent(WsZbSendRequestUser apiModel)
        {
            List<WsZbSendRequestUser> list = await CRUD.WsZbSendRequestUser(apiModel.EntryID);
            if (list == null || list.Count != 1)
            {
                throw new Exception(global::A.OTWB.B(1492669));
            }
            WsZbSendRequestUser current = list[0];
            if (current.SysRowVersion != apiModel.SysRowVersion)
            {
                throw new Exception(global::A.OTWB.B(1492740));
            }
            // When UpdatedBy or CreatedBy is null, or they are equal, the current row is returned
            // with no further queries.
            if (apiModel.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != apiModel.UpdatedBy.Value)
            {
                // Any Config row returned for this updater id ends the checks successfully.
                List<Config> configs = await DTO.Config(global::A.OTWB.B(14533) + apiModel.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (configs != null && configs.Count > 0)
                {
                    return current;
                }
                // Session values default to B(1525) when absent. An empty or inactive user result
                // skips the final check and returns current.
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + apiModel.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                    // An empty DataTable, or a first cell equal to B(1534), throws; any other
                    // value allows the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                    {
                        throw new Exception(global::A.OTWB.B(1492988));
                    }
                }
            }
            return current;
        }

        /// <summary>
        /// Uses the shared Utils page-number and page-size defaults with an empty filter.
        /// </summary>
        public static async Task<List<WsZbSendRequestUser>> WsZbSendRequestUser()
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.WsZbSendRequestUser.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsZbSendRequestUser(reader);
        }

        public static async Task<List<WsZbSendRequestUser>> WsZbSendRequestUser(int EntryID)
        {
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(1968494) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsZbSendRequestUser(reader);
        }

        /// <summary>
        /// iValue serves only as the TryParse target. sEntryID and sSysRowVersion must parse as
        /// ints, and sName must be at most 50 characters, unless each equals B(1525) ignoring case.
        /// </summary>
        public static async Task<List<WsZbSendRequestUser>> WsZbSendRequestUser(string sEntryID, string sName, string sSysRowVersion)
        {
            int iValue;
            if (sEntryID.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(sEntryID, out iValue))
            {
                throw new Exception(global::A.OTWB.B(1968619));
            }
            if (sName.ToLower() != global::A.OTWB.B(1525) && sName.Length > 50)
            {
                throw new Exception(global::A.OTWB.B(1968698));
            }
            if (sSysRowVersion.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(sSysRowVersion, out iValue))
            {
                throw new Exception(global::A.OTWB.B(1507505));
            }
            // sEntryID and sSysRowVersion are inserted raw after their checks, while sName is
            // passed through SingleQuotesExceptNull.
            SqlDataReader reader = await Utils.V(global::A.OTWB.B(1968815) + sEntryID + global::A.OTWB.B(1967804) + Utils.SingleQuotesExceptNull(sName) + global::A.OTWB.B(1506321) + sSysRowVersion);
            return DTO.WsZbSendRequestUser(reader);
        }

        public static async Task<List<WsZbSendRequestUser>> WsZbSendRequestUser(string sWhere, int skip, int take)
        {
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.WsZbSendRequestUser.ALL(sWhere, skip, take));
            return DTO.WsZbSendRequestUser(reader);
        }

        public static async Task<List<WsZbSendRequestUser>> WsZbSendRequestUser(string sWhere, string sSort, int iValue, int skip, int take)
        {
            // IsFilterCondition is applied to sSort, which is then wrapped in B(1493668) and
            // B(1493675) text, followed by iValue in invariant form.
            if (!IsFilterCondition(sSort)) throw new Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.WsZbSendRequestUser.ALL(sWhere, skip, take) + global::A.OTWB.B(1493668) + sSort + global::A.OTWB.B(1493675) + iValue.ToString(CultureInfo.InvariantCulture));
            return DTO.WsZbSendRequestUser(reader);
        }

        public static async Task<List<WsZbSendRequestUser>> WsZbSendRequestUser(string sWhere, int skip, int take, string sWhere2)
        {
            // sWhere2 is appended after the page text only if IsFilterCondition accepts it.
            if (!IsFilterCondition(sWhere2)) throw new System.Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.WsZbSendRequestUser.ALL(sWhere, skip, take) + sWhere2);
            return DTO.WsZbSendRequestUser(reader);
        }

        public static async Task<List<UserDeviceToken>> Create(UserDeviceToken apiModel)
        {
            await BusinessLogic.ValidateBeforePost(apiModel, Utils.CrudAction.Create);
            string sColumns = "";
            string sWhere = "";
            string sValue = "";
            string sValues = "";
            string sSets = "";

            sValue = Utils.valNull(apiModel.UserDeviceFK.ToString(CultureInfo.InvariantCulture), true);
            // Only UserDeviceFK and MobileAppFK contribute to sWhere; every field adds to sValues,
            // sColumns and sSets in the same order.
            sWhere = sWhere + global::A.OTWB.B(1616282) + sValue;
            sValues = sValues + global::A.OTWB.B(2226) + sValue;
            sColumns += global::A.OTWB.B(1616323);
            sSets = sSets + global::A.OTWB.B(1616352) + sValue;

            sValue = Utils.valNull(apiModel.MobileAppFK.ToString(CultureInfo.InvariantCulture), true);
            sWhere = sWhere + global::A.OTWB.B(1968945) + sValue;
            sValues = sValues + global::A.OTWB.B(2226) + sValue;
            sColumns += global::A.OTWB.B(1968984);
            sSets = sSets + global::A.OTWB.B(1969011) + sValue;

            sValue = Utils.valNull(apiModel.TokenID);
            sValues = sValues + global::A.OTWB.B(2226) + sValue;
            sColumns += global::A.OTWB.B(1969044);
            sSets = sSets + global::A.OTWB.B(1969063) + sValue;

            sValue = Utils.valNull(Utils.ToDateString(apiModel.TokenDate));
            sValues = sValues + global::A.OTWB.B(2226) + sValue;
            sColumns += global::A.OTWB.B(1969088);
            sSets = sSets + global::A.OTWB.B(1969111) + sValue;

            sValue = Utils.valNull(apiModel.CreatedBy.ToString(), true);
            sValues = sValues + global::A.OTWB.B(2226) + sValue;
            sColumns += global::A.OTWB.B(1492285);
            sSets = sSets + global::A.OTWB.B(1492308) + sValue;

            sValue = Utils.valNull(Utils.ToDateString(apiModel.CreatedOn));
            sValues = sValues + global::A.OTWB.B(2226) + sValue;
            sColumns += global::A.OTWB.B(1492337);
            sSets = sSets + global::A.OTWB.B(1492360) + sValue;

            // The last three columns receive fixed B(...) values, not data from apiModel.
            sValue = global::A.OTWB.B(1525);
            sValues = sValues + global::A.OTWB.B(2226) + sValue;
            sColumns += global::A.OTWB.B(1492389);
            sSets = sSets + global::A.OTWB.B(1492412) + sValue;

            sValue = global::A.OTWB.B(1525);
            sValues = sValues + global::A.OTWB.B(2226) + sValue;
            sColumns += global::A.OTWB.B(1492441);
            sSets = sSets + global::A.OTWB.B(1492464) + sValue;

            sValue = global::A.OTWB.B(1534);
            sValues = sValues + global::A.OTWB.B(2226) + sValue;
            sColumns += global::A.OTWB.B(1492493);
            sSets = sSets + global::A.OTWB.B(1492516) + sValue;

            // sColumns, sValues and sSets each lose two leading characters and sWhere loses five.
            // Then the B(1492606) text in the key is replaced before everything is passed to
            // Utils.I, and the result is converted by DTO.UserDeviceToken.
            SqlDataReader reader = await Utils.I(global::A.OTWB.B(1969140), sColumns.Substring(2), sValues.Substring(2), sSets.Substring(2), sWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.UserDeviceToken(reader);
        }
    }
}
