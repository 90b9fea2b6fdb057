/*
 * Creates, edits and deletes WsRmtBankEnquiryHdr rows through private helpers, each of which opens
 * with BusinessLogic.ValidateBeforePost for its action. Column values are formatted with
 * Utils.valNull and concatenated into SQL fragments for Utils.I, Utils.K or Utils.M. Readers are
 * mapped by DTO.WsRmtBankEnquiryHdr. Edit and Delete first call Check, which reloads the row by
 * EntryID, throws on a missing row or a changed SysRowVersion, and applies a branch rule when
 * someone other than the creator posts.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    { 

        #region Create
        /// <summary>
        /// c collects the column names and s1 the values, each value prefixed with "[". vlOld
        /// collects name=value pairs for every column, while vls collects pairs only for
        /// WsRmtGatewayFunctionsFK, REQUEST_ID and SenderFK. The first character of each string is
        /// cut off before the call to Utils.I.
        /// </summary>
        private static async Task<List<WsRmtBankEnquiryHdr>> Create(WsRmtBankEnquiryHdr _WsRmtBankEnquiryHdr)
        {
            await BusinessLogic.ValidateBeforePost(_WsRmtBankEnquiryHdr, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            List<WsRmtBankEnquiryHdr> _Model = default(List<WsRmtBankEnquiryHdr>);
            string s1 = "", vls = "", vl = "", vlOld = "", c = "";

            // Id columns pass true to valNull and are written after an opening quote in vlOld and
            // vls. Text columns such as REQUEST_ID are appended with no added quote.
            vl = Utils.valNull(_WsRmtBankEnquiryHdr.WsRmtGatewayFunctionsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            c += ",WsRmtGatewayFunctionsFK";
            s1 += ",[" + vl;
            vlOld += ",WsRmtGatewayFunctionsFK='" + vl;
            vls += ",WsRmtGatewayFunctionsFK = '" + vl;

            vl = Utils.valNull(_WsRmtBankEnquiryHdr.REQUEST_ID);
            c += ",REQUEST_ID";
            s1 += ",[" + vl;
            vlOld += ",REQUEST_ID=" + vl;
            vls += ",REQUEST_ID = " + vl;

            vl = Utils.valNull(_WsRmtBankEnquiryHdr.REQUEST_TS);
            c += ",REQUEST_TS";
            s1 += ",[" + vl;
            vlOld += ",REQUEST_TS=" + vl;

            vl = Utils.valNull(_WsRmtBankEnquiryHdr.REQUEST_HASH);
            c += ",REQUEST_HASH";
            s1 += ",[" + vl;
            vlOld += ",REQUEST_HASH=" + vl;

            vl = Utils.valNull(_WsRmtBankEnquiryHdr.SenderName);
            c += ",SenderName";
            s1 += ",[" + vl;
            vlOld += ",SenderName=" + vl;

            vl = Utils.valNull(_WsRmtBankEnquiryHdr.SenderId);
            c += ",SenderId";
            s1 += ",[" + vl;
            vlOld += ",SenderId=" + vl;

            vl = Utils.valNull(_WsRmtBankEnquiryHdr.SenderFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            c += ",SenderFK";
            s1 += ",[" + vl;
            vlOld += ",SenderFK='" + vl;
            vls += ",SenderFK = '" + vl;

            vl = Utils.valNull(_WsRmtBankEnquiryHdr.CreatedBy.ToString(), true);
            c += ",CreatedBy";
            s1 += ",[" + vl;
            vlOld += ",CreatedBy='" + vl;

            vl = Utils.valNull(Utils.ToDateString(_WsRmtBankEnquiryHdr.CreatedOn));
            c += ",CreatedOn";
            s1 += ",[" + vl;
            vlOld += ",CreatedOn=" + vl;

            // A new header always starts with UpdatedBy 1, UpdatedOn 1/1/1900 and IsDeleted 0,
            // ignoring those properties on the input.
            vl = "1";
            c += ",UpdatedBy";
            s1 += ",[" + vl;
            vlOld += ",UpdatedBy='" + vl;

            vl = "1/1/1900";
            c += ",UpdatedOn";
            s1 += ",[" + vl;
            vlOld += ",UpdatedOn='" + vl;

            vl = "0";
            c += ",IsDeleted";
            s1 += ",[" + vl;
            vlOld += ",IsDeleted='" + vl;

            // Only vls has each pair of adjacent single quotes replaced by NULL after its leading
            // comma is dropped. The other three strings are passed through unchanged apart from
            // that trim.
            SqlDataReader js1 = await Utils.I("[dbo].WsRmtBankEnquiryHdr", c.Substring(1), s1.Substring(1), vlOld.Substring(1), vls.Substring(1).Replace("''", "NULL"));
            _Model = DTO.WsRmtBankEnquiryHdr(js1);
            return _Model;
        }
        #endregion
        #region Edit

        /// <summary>
        /// Check supplies the stored row, or throws on a missing row, a version mismatch or a
        /// failed branch rule. vls carries only the EntryID match. sv gathers a pair for each
        /// column whose formatted value differs from the stored row.
        /// </summary>
        private static async Task<List<WsRmtBankEnquiryHdr>> Edit(WsRmtBankEnquiryHdr _WsRmtBankEnquiryHdr)
        {
            await BusinessLogic.ValidateBeforePost(_WsRmtBankEnquiryHdr, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            List<WsRmtBankEnquiryHdr> _Model = default(List<WsRmtBankEnquiryHdr>);
            string sv = "", vls = "", vl = "";
            WsRmtBankEnquiryHdr _WsRmtBankEnquiryHdr_old = await Check(_WsRmtBankEnquiryHdr);

            vl = Utils.valNull(_WsRmtBankEnquiryHdr.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            vls += ",EntryID = '" + vl;
            vl = Utils.valNull(_WsRmtBankEnquiryHdr.WsRmtGatewayFunctionsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Both sides are formatted identically before comparing. For example, a stored FK of
            // 12 against an input of 12 gives the same text and adds no pair, while an input of 15
            // adds one.
            if (vl != Utils.valNull(_WsRmtBankEnquiryHdr_old.WsRmtGatewayFunctionsFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true)) { sv += ",WsRmtGatewayFunctionsFK='" + vl; }

            vl = Utils.valNull(_WsRmtBankEnquiryHdr.REQUEST_ID);
            if (vl != Utils.valNull(_WsRmtBankEnquiryHdr_old.REQUEST_ID)) { sv += ",REQUEST_ID=" + vl; }
            vl = Utils.valNull(_WsRmtBankEnquiryHdr.REQUEST_TS);
            if (vl != Utils.valNull(_WsRmtBankEnquiryHdr_old.REQUEST_TS)) { sv += ",REQUEST_TS=" + vl; }
            vl = Utils.valNull(_WsRmtBankEnquiryHdr.REQUEST_HASH);
            if (vl != Utils.valNull(_WsRmtBankEnquiryHdr_old.REQUEST_HASH)) { sv += ",REQUEST_HASH=" + vl; }
            vl = Utils.valNull(_WsRmtBankEnquiryHdr.SenderName);
            if (vl != Utils.valNull(_WsRmtBankEnquiryHdr_old.SenderName)) { sv += ",SenderName=" + vl; }
            vl = Utils.valNull(_WsRmtBankEnquiryHdr.SenderId);
            if (vl != Utils.valNull(_WsRmtBankEnquiryHdr_old.SenderId)) { sv += ",SenderId=" + vl; }
            vl = Utils.valNull(_WsRmtBankEnquiryHdr.SenderFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (vl != Utils.valNull(_WsRmtBankEnquiryHdr_old.SenderFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true)) { sv += ",SenderFK='" + vl; }
            // CreatedBy and CreatedOn are never compared, so Edit cannot change them. UpdatedBy
            // and UpdatedOn are taken from the input.
            vl = Utils.valNull(_WsRmtBankEnquiryHdr.UpdatedBy.ToString(), true);
            if (vl != Utils.valNull(_WsRmtBankEnquiryHdr_old.UpdatedBy.ToString(), true)) { sv += ",UpdatedBy='" + vl; }
            vl = Utils.valNull(Utils.ToDateString(_WsRmtBankEnquiryHdr.UpdatedOn));
            if (vl != Utils.valNull(Utils.ToDateString(_WsRmtBankEnquiryHdr_old.UpdatedOn))) { sv += ",UpdatedOn=" + vl; }
            vl = Utils.valNull(_WsRmtBankEnquiryHdr.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (vl != Utils.valNull(_WsRmtBankEnquiryHdr_old.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true)) { sv += ",IsDeleted='" + vl; }
            
            // With no changed column nothing is sent, and null is returned rather than an empty
            // list.
            if (sv == "") { return null; }
            SqlDataReader js1 = await Utils.K("[dbo].WsRmtBankEnquiryHdr", sv.Substring(1), vls.Substring(1).Replace("''","NULL"));
            _Model = DTO.WsRmtBankEnquiryHdr(js1);
            return _Model;
        }

        #endregion
        #region Delete
        /// <summary>
        /// Check is called only for its exceptions; its returned row is not used. The EntryID
        /// match, with any pair of adjacent quotes turned into NULL, goes to Utils.M, whose count
        /// is returned.
        /// </summary>
        private static async Task<int> Delete(WsRmtBankEnquiryHdr _WsRmtBankEnquiryHdr)
        {
            await BusinessLogic.ValidateBeforePost(_WsRmtBankEnquiryHdr, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            int Result = -1;
            string sv = "", vl = "";
            WsRmtBankEnquiryHdr _WsRmtBankEnquiryHdr_old = await Check(_WsRmtBankEnquiryHdr);
            vl = _WsRmtBankEnquiryHdr.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(vl)) { vl = "NULL"; }
            sv += ",EntryID = '" + vl;

            Result = await Utils.M("[dbo].WsRmtBankEnquiryHdr", sv.Substring(1).Replace("''", "NULL"));
            return Result;
        }
        #endregion

        #region WsRmtBankEnquiryHdr
        /// <summary>
        /// Requires exactly one row for the EntryID, otherwise it throws Missing Record. A
        /// SysRowVersion that differs from the input throws Data was Modified. The branch rule runs
        /// only when the input's UpdatedBy and the stored CreatedBy are both set and differ;
        /// otherwise the stored row is returned.
        /// </summary>
        private static async Task<WsRmtBankEnquiryHdr> Check(WsRmtBankEnquiryHdr _WsRmtBankEnquiryHdr)
        {
            List<WsRmtBankEnquiryHdr> _Model = await WsRmtBankEnquiryHdr(_WsRmtBankEnquiryHdr.EntryID);
            WsRmtBankEnquiryHdr _WsRmtBankEnquiryHdr_Database = default(WsRmtBankEnquiryHdr);
            if (_Model != null && _Model.Count == 1)
            {
                _WsRmtBankEnquiryHdr_Database = _Model[0];
                if (_WsRmtBankEnquiryHdr_Database.SysRowVersion != _WsRmtBankEnquiryHdr.SysRowVersion)
                {
                    throw new Exception("Data was Modified");
                }
                if(_WsRmtBankEnquiryHdr.UpdatedBy != null && _WsRmtBankEnquiryHdr_Database.CreatedBy!=null && _WsRmtBankEnquiryHdr_Database.CreatedBy.Value!=_WsRmtBankEnquiryHdr.UpdatedBy.Value)
                {
                    // A Config row named ValidateBranchUsersPost whose Value equals the posting
                    // user's id exempts that user, and the stored row is returned at once.
                    List<Config> lstConfig = await DTO.Config("select * from dbo.Config where Name='ValidateBranchUsersPost' and Value = '" + _WsRmtBankEnquiryHdr.UpdatedBy.Value.ToString() + "'");
                    if(lstConfig != null && lstConfig.Count > 0)
                    {
                        return _WsRmtBankEnquiryHdr_Database;
                    }

                    // Matches the session's UserEntryID and SessionID, the record creator as
                    // SenderFK, and ProductFK and RoleFK of 1. If no user is found, the rule
                    // passes without further checks.
                    List<UserData> _ModelUser = await DTO.UserData(
                        "select * from activeusersview " +
                        "where UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "' " +
                        "and SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "' " +
                        "and SenderFK = " + _WsRmtBankEnquiryHdr_Database.CreatedBy.Value.ToString() + " " +
                        "and ProductFK = " + 1.ToString() + " " +
                        "and RoleFK = " + 1.ToString());
                    if (_ModelUser != null && _ModelUser.Count > 0)
                    {
                        // Only an active, undeleted match goes on to the passcode check.
                        if (_ModelUser[0].IsActive && !_ModelUser[0].IsDeleted)
                        {
                            // Reads the passcode of the posting user under the creator's SenderFK,
                            // with the same product, role and active flags.
                            System.Data.DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(
                                "select passcode    " +
                                "from UserData      " +
                                "where EntryID = " + _WsRmtBankEnquiryHdr.UpdatedBy.Value.ToString() + " " +
                                "and SenderFK=" + _WsRmtBankEnquiryHdr_Database.CreatedBy.Value.ToString() + " " +
                                "and ProductFK =1 " +
                                "and RoleFK=1 " +
                                "and IsActive='True' " +
                                "and IsDeleted = 'False'", false, "", "");
                            // No row, or a passcode of "A", throws. For example, a posting user
                            // with no active UserData row under the creator's SenderFK is refused.
                            if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "A")
                            {
                                throw new System.Exception("Data uploaded with different user branch");
                            }
                            dt = null;
                        }
                    }
                    lstConfig = null;
                    _ModelUser = null;
                }
            }
            else throw new Exception("Missing Record");
            
            // This is reached only after the single-row test has passed, so _Model[0] is the
            // stored row that Edit compares against.
            return _Model[0];
        }

        /// <summary>
        /// Returns the first page of the ALL query with an empty filter, using the default page
        /// number and size from Utils.
        /// </summary>
        private static async Task<List<WsRmtBankEnquiryHdr>> WsRmtBankEnquiryHdr()
        {
            List<WsRmtBankEnquiryHdr> _Model = default(List<WsRmtBankEnquiryHdr>);
            SqlDataReader js1 = await Utils.V(ErpWeb.Services.Models.WsRmtBankEnquiryHdr.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            _Model = DTO.WsRmtBankEnquiryHdr(js1);

            return _Model;
        }

        /// <summary>
        /// The id is written in invariant culture. Check expects the resulting list to hold exactly
        /// one row.
        /// </summary>
        private static async Task<List<WsRmtBankEnquiryHdr>> WsRmtBankEnquiryHdr(int EntryID)
        {
            List<WsRmtBankEnquiryHdr> _Model = default(List<WsRmtBankEnquiryHdr>);
            SqlDataReader js1 = await Utils.V("select * from dbo.WsRmtBankEnquiryHdr where EntryID = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            _Model = DTO.WsRmtBankEnquiryHdr(js1);

            return _Model;
        }
        #endregion
    
        #region Functions
        #endregion
    }
}
