/*
 * Reads and changes rows of the WsAccessAuthorizationToken table. Lookups build SQL text by
 * EntryID, by AppId, UserName and Password, or through the model's paged ALL text. Save and Delete
 * go through WsAccessAuthorizationToken_ValidateEntires first. That validator reloads the row by
 * EntryID and throws short coded messages such as N_EXT and CONCURRNT on a missing row or a
 * SysRowVersion mismatch. When the editor differs from the creator, it also checks config, session
 * user data and SysLogin before returning the stored row. Save passes only changed columns to
 * Utils.K, and Delete passes an EntryID condition to Utils.M.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    #region CRUD
    public partial class CRUD
    {
        /// <summary>
        /// Returns every row with this EntryID; the validator requires exactly one.
        /// </summary>
        public static async Task<System.Collections.Generic.List<WsAccessAuthorizationToken>> WsAccessAuthorizationToken(int EntryID)
        {
            System.Collections.Generic.List<WsAccessAuthorizationToken> l_WsAccessAuthorizationToken;

            SqlDataReader dr = await Utils.V("select * from WsAccessAuthorizationToken where EntryID=" + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            l_WsAccessAuthorizationToken = DTO.WsAccessAuthorizationToken(dr);

            return l_WsAccessAuthorizationToken;
        }
        /// <summary>
        /// Each argument accepts the literal "null" in any case to match NULL. Otherwise AppId must
        /// parse as an int and is inlined unquoted, UserName is capped at 50 characters and
        /// Password at 150. A C# null for UserName or Password passes the checks but throws at
        /// ToLower when the query is built.
        /// </summary>
        public static async Task<System.Collections.Generic.List<WsAccessAuthorizationToken>> WsAccessAuthorizationToken(string _AppId, string _UserName = null, string _Password = null)
        {
            System.Collections.Generic.List<WsAccessAuthorizationToken> l_WsAccessAuthorizationToken;

            if (_AppId.ToLower() != "null" && !int.TryParse(_AppId, out _))
                throw new Exception("ERR_APPID");
            if (_UserName != null && _UserName.ToLower() != "null" && _UserName.Length > 50)
                throw new Exception("ERR_USERNAME");
            if (_Password != null && _Password.ToLower() != "null" && _Password.Length > 150)
                throw new Exception("ERR_PASSWORD");

            SqlDataReader dr = await Utils.V("select * from WsAccessAuthorizationToken where AppId" + (_AppId.ToLower() == "null" ? " IS NULL" : "=" + _AppId) + " and UserName" + (_UserName.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(_UserName)) + " and Password" + (_Password.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(_Password)));
            l_WsAccessAuthorizationToken = DTO.WsAccessAuthorizationToken(dr);

            return l_WsAccessAuthorizationToken;
        }
        /// <summary>
        /// CustomerName has its quotes doubled and is quoted. A null CustomerName becomes an empty
        /// string through the null-conditional, so the query matches CustomerName='' rather than
        /// NULL.
        /// </summary>
        public static async Task<System.Collections.Generic.List<WsAccessAuthorizationToken>> WsAccessAuthorizationToken(string WHERE, string CustomerName, int CustomerId, int pageNumber, int pageSize)
        {
            System.Collections.Generic.List<WsAccessAuthorizationToken> l_WsAccessAuthorizationToken;

            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsAccessAuthorizationToken.ALL(WHERE, pageNumber, pageSize) + " and CustomerName='" + CustomerName?.Replace("'", "''") + "' and CustomerId=" + CustomerId.ToString(System.Globalization.CultureInfo.InvariantCulture));
            l_WsAccessAuthorizationToken = DTO.WsAccessAuthorizationToken(dr);

            return l_WsAccessAuthorizationToken;
        }
        /// <summary>
        /// pageSize defaults to 5 here, while the parameterless overload uses
        /// Utils.PageSizeDefault.
        /// </summary>
        public static async Task<System.Collections.Generic.List<WsAccessAuthorizationToken>> WsAccessAuthorizationToken(string WHERE, int pageNumber, int pageSize = 5)
        {
            System.Collections.Generic.List<WsAccessAuthorizationToken> l_WsAccessAuthorizationToken;

            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsAccessAuthorizationToken.ALL(WHERE, pageNumber, pageSize));
            l_WsAccessAuthorizationToken = DTO.WsAccessAuthorizationToken(dr);

            return l_WsAccessAuthorizationToken;
        }
        #region [Save]
        /// <summary>
        /// Runs the Edit validation, then the row validator, whose returned row is the baseline.
        /// oVal holds the posted value and nVal the stored one, and MSG collects ", Column=value"
        /// for each posted value that differs.
        /// </summary>
        public static async Task<System.Collections.Generic.List<WsAccessAuthorizationToken>> Save(WsAccessAuthorizationToken postData)
        {

            await BusinessLogic.ValidateBeforePost(postData, Utils.CrudAction.Edit);

            string MSG = ""; string CHG_DETAIL = ""; string oVal = ""; string nVal = "";

            WsAccessAuthorizationToken WsAccessAuthorizationToken = await CRUD.WsAccessAuthorizationToken_ValidateEntires(postData);
            // EntryID becomes the condition, led by " and ", which Substring(5) removes later.
            oVal = Utils.valNull(postData.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            CHG_DETAIL = CHG_DETAIL + " and EntryID=" + oVal;
            oVal = Utils.valNull(postData.WsAccessApiFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            nVal = Utils.valNull(WsAccessAuthorizationToken.WsAccessApiFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (oVal != nVal) MSG = MSG + ", WsAccessApiFK=" + oVal;
            oVal = Utils.valNull(postData.CustomerID);
            nVal = Utils.valNull(WsAccessAuthorizationToken.CustomerID);
            if (oVal != nVal) MSG = MSG + ", CustomerID=" + oVal;
            oVal = Utils.valNull(postData.UserName);
            nVal = Utils.valNull(WsAccessAuthorizationToken.UserName);
            if (oVal != nVal) MSG = MSG + ", UserName=" + oVal;
            oVal = Utils.valNull(postData.Password);
            nVal = Utils.valNull(WsAccessAuthorizationToken.Password);
            if (oVal != nVal) MSG = MSG + ", Password=" + oVal;
            oVal = Utils.valNull(postData.AppId);
            nVal = Utils.valNull(WsAccessAuthorizationToken.AppId);
            if (oVal != nVal) MSG = MSG + ", AppId=" + oVal;
            oVal = Utils.valNull(postData.ResponseCode);
            nVal = Utils.valNull(WsAccessAuthorizationToken.ResponseCode);
            if (oVal != nVal) MSG = MSG + ", ResponseCode=" + oVal;
            oVal = Utils.valNull(postData.ErrorMessage);
            nVal = Utils.valNull(WsAccessAuthorizationToken.ErrorMessage);
            if (oVal != nVal) MSG = MSG + ", ErrorMessage=" + oVal;
            oVal = Utils.valNull(postData.UpdatedBy.ToString(), true);
            nVal = Utils.valNull(WsAccessAuthorizationToken.UpdatedBy.ToString(), true);
            if (oVal != nVal) MSG = MSG + ", UpdatedBy=" + oVal;
            oVal = Utils.valNull(Utils.ToDateString(postData.UpdatedOn));
            nVal = Utils.valNull(Utils.ToDateString(WsAccessAuthorizationToken.UpdatedOn));
            if (oVal != nVal) MSG = MSG + ", UpdatedOn=" + oVal;
            oVal = Utils.valNull(postData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            nVal = Utils.valNull(WsAccessAuthorizationToken.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (oVal != nVal) MSG = MSG + ", IsDeleted=" + oVal;

            // Returns null, not an empty list, when no column changed.
            if (MSG == "") return null;

            // Substring(2) drops the leading ", " from MSG, and any "<CHG>" marker is stripped
            // from the condition text before it is passed.
            SqlDataReader dr = await Utils.K("WsAccessAuthorizationToken", MSG.Substring(2), CHG_DETAIL.Substring(5).Replace("<CHG>", ""));
            return DTO.WsAccessAuthorizationToken(dr);
        }
        #endregion
        #region [Delete]
        /// <summary>
        /// The validator call stops the delete by throwing on a missing row, a stale version or
        /// denied access. The method then passes "EntryID=n" to Utils.M and returns its int.
        /// </summary>
        public static async Task<int> Delete(WsAccessAuthorizationToken postData)
        {

            await BusinessLogic.ValidateBeforePost(postData, Utils.CrudAction.Delete);

            string MSG = ""; string strWhere = "";

            WsAccessAuthorizationToken rowData = await CRUD.WsAccessAuthorizationToken_ValidateEntires(postData);
            strWhere = postData.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strWhere)) strWhere = "null";
            MSG = MSG + " and EntryID=" + strWhere;

            return await Utils.M("WsAccessAuthorizationToken", MSG.Substring(5).Replace("<CHG>", ""));
        }
        #endregion
        #region [Validation]
        public static async Task<WsAccessAuthorizationToken> WsAccessAuthorizationToken_ValidateEntires(WsAccessAuthorizationToken postData)
        {
            System.Collections.Generic.List<WsAccessAuthorizationToken> l_WsAccessAuthorizationToken = await CRUD.WsAccessAuthorizationToken(postData.EntryID);
            // A null list and any count other than one both throw N_EXT.
            if (l_WsAccessAuthorizationToken == null || (l_WsAccessAuthorizationToken != null && l_WsAccessAuthorizationToken.Count != 1))
                throw new Exception("N_EXT");

            WsAccessAuthorizationToken resultWsAccessAuthorizationToken = l_WsAccessAuthorizationToken[0];
            // A SysRowVersion mismatch means the row changed since it was fetched, and CONCURRNT
            // is thrown.
            if (!(resultWsAccessAuthorizationToken.SysRowVersion == postData.SysRowVersion))
                throw new Exception("CONCURRNT");
            // The extra checks run only when both ids are set and the editor is not the creator.
            if (postData.UpdatedBy.HasValue && resultWsAccessAuthorizationToken.CreatedBy.HasValue && resultWsAccessAuthorizationToken.CreatedBy.Value != postData.UpdatedBy.Value)
            {
                // A config row keyed by the editor id grants access; for example, editor 42 looks
                // for KeyName 'ApiAccessUpdate_42.NET'.
                System.Collections.Generic.List<Config> l_ApiConfigValues = await DTO.Config("and KeyName='ApiAccessUpdate_" + postData.UpdatedBy.Value.ToString() + ".NET'");
                if (l_ApiConfigValues == null || l_ApiConfigValues.Count == 0)
                {
                    // Looks for UserData of the session user that is approved, logged in and
                    // created by the row's creator. When none matches, or the match is inactive or
                    // deleted, access is allowed without the SysLogin check.
                    System.Collections.Generic.List<UserData> l_UserData = await DTO.UserData(" and EmployeeID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' and CreatedBy=" + resultWsAccessAuthorizationToken.CreatedBy.Value.ToString() + " and IsApproved=1 and IsLoggedIn=1");
                    if (l_UserData != null && l_UserData.Count > 0 && (l_UserData[0].IsActive == true && l_UserData[0].IsDeleted == false))
                    {
                        // SQL binds AND tighter than OR, so this reads EntryID = editor OR
                        // (EntryID = creator AND (Active = 0 OR IsDeleted = 1)). For example, with
                        // editor 7 and creator 9 both active, only row 7 with Active 1 returns.
                        DataTable dt = await Utils.GetDTAsync("select distinct Active from SysLogin where EntryID = " + postData.UpdatedBy.Value.ToString() + " OR EntryID = " + resultWsAccessAuthorizationToken.CreatedBy.Value.ToString() + " AND (Active = 0 OR IsDeleted = 1)"
                                                        , false, "", "");
                        // Refused when no row returns or the first Active reads "1", as in the
                        // editor 7 example. With DISTINCT and no ORDER BY, the order of a 0 and a
                        // 1 row is not fixed.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                            throw new Exception("ERR_LOGIN_DETAILS");

                        dt = null;
                    }
                    l_UserData = null;
                }
            }
            return resultWsAccessAuthorizationToken;
        }
        #endregion
        #region [ALL]
        /// <summary>
        /// Fetches the first default page with no filter.
        /// </summary>
        public static async Task<System.Collections.Generic.List<WsAccessAuthorizationToken>> WsAccessAuthorizationToken()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsAccessAuthorizationToken.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsAccessAuthorizationToken(dr);
        }
        #endregion
    }
    #endregion
}
