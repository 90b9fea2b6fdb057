/*
 * Creates, edits, deletes and reads WsNibssppApi records in the same shape as the WsJalraviaApi
 * code. The SQL fragments come from global::A.OTWB.B and DBNC.A calls instead of literals. Create
 * and Edit run BusinessLogic.ValidateBeforePost first. Edit and Delete then call LoadForChange,
 * which reloads the row by EntryID, rejects a changed SysRowVersion, and applies the Config,
 * UserData and DataTable ownership checks. Create builds parallel column, value and assignment
 * lists plus a FunctionName condition for Utils.I. Edit sends only the changed assignments and a
 * key condition to Utils.K, and Delete sends only the key condition to Utils.M. Readers are
 * wrapped in using blocks, so each one is disposed once DTO.WsNibssppApi has built its list.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "CRUD"
        public async static Task<List<WsNibssppApi>> Create(WsNibssppApi ps)
        {
            await BusinessLogic.ValidateBeforePost(ps, Utils.CrudAction.Create);
            string text = "";
            string text2 = "";
            string a = "";
            string text3 = "";
            string text4 = "";
            // Each column follows the same pattern: a is the valNull form of the value, text3 gets
            // the OTWB.B(2226) piece and a, text2 gets the column piece, and text4 gets the
            // assignment piece and a.
            a = MyCode.Utils.valNull(ps.FunctionName);
            // Only FunctionName is also added to text, so FunctionName alone forms the condition
            // passed as the last argument to I.
            text = text + global::A.OTWB.B(1932021) + a;
            text3 = text3 + global::A.OTWB.B(2226) + a;
            text2 = text2 + global::A.OTWB.B(1932062);
            text4 = text4 + global::A.OTWB.B(1932091) + a;
            a = MyCode.Utils.valNull(ps.HttpEndPoint);
            text3 = text3 + global::A.OTWB.B(2226) + a;
            text2 = text2 + global::A.OTWB.B(1932190);
            text4 = text4 + global::A.OTWB.B(1932219) + a;
            a = MyCode.Utils.valNull(ps.HttpMethod);
            text3 = text3 + global::A.OTWB.B(2226) + a;
            text2 = text2 + global::A.OTWB.B(1932254);
            text4 = text4 + global::A.OTWB.B(1932279) + a;
            a = MyCode.Utils.valNull(ps.XmlRoot);
            text3 = text3 + global::A.OTWB.B(2226) + a;
            text2 = text2 + global::A.OTWB.B(1952689);
            text4 = text4 + global::A.OTWB.B(1952708) + a;
            a = MyCode.Utils.valNull(ps.XmlRootHdr);
            text3 = text3 + global::A.OTWB.B(2226) + a;
            text2 = text2 + global::A.OTWB.B(1952733);
            text4 = text4 + global::A.OTWB.B(1952758) + a;
            a = MyCode.Utils.valNull(ps.XmlRootIn);
            text3 = text3 + global::A.OTWB.B(2226) + a;
            text2 = text2 + global::A.OTWB.B(1952789);
            text4 = text4 + global::A.OTWB.B(1952812) + a;
            a = MyCode.Utils.valNull(ps.XmlRootOut);
            text3 = text3 + global::A.OTWB.B(2226) + a;
            text2 = text2 + global::A.OTWB.B(1952841);
            text4 = text4 + global::A.OTWB.B(1952866) + a;
            a = MyCode.Utils.valNull(ps.Notes);
            text3 = text3 + global::A.OTWB.B(2226) + a;
            text2 = text2 + global::A.OTWB.B(1493949);
            text4 = text4 + global::A.OTWB.B(1493964) + a;
            // CreatedBy is nullable; ToString gives an empty string when it has no value, and the
            // second argument to valNull is true only for the non-text columns.
            a = MyCode.Utils.valNull(ps.CreatedBy.ToString(), true);
            text3 = text3 + global::A.OTWB.B(2226) + a;
            text2 = text2 + global::A.OTWB.B(1492285);
            text4 = text4 + global::A.OTWB.B(1492308) + a;
            a = MyCode.Utils.valNull(MyCode.Utils.ToDateString(ps.CreatedOn));
            text3 = text3 + global::A.OTWB.B(2226) + a;
            text2 = text2 + global::A.OTWB.B(1492337);
            text4 = text4 + global::A.OTWB.B(1492360) + a;
            // The three columns whose assignment pieces Edit uses for UpdatedBy, UpdatedOn and
            // IsDeleted get fixed OTWB.B pieces here instead of values from ps.
            a = global::A.OTWB.B(1525);
            text3 = text3 + global::A.OTWB.B(2226) + a;
            text2 = text2 + global::A.OTWB.B(1492389);
            text4 = text4 + global::A.OTWB.B(1492412) + a;
            a = global::A.OTWB.B(1525);
            text3 = text3 + global::A.OTWB.B(2226) + a;
            text2 = text2 + global::A.OTWB.B(1492441);
            text4 = text4 + global::A.OTWB.B(1492464) + a;
            a = global::A.OTWB.B(1534);
            text3 = text3 + global::A.OTWB.B(2226) + a;
            text2 = text2 + global::A.OTWB.B(1492493);
            text4 = text4 + global::A.OTWB.B(1492516) + a;
            a = MyCode.Utils.valNull(ps.HttpResponseEndPoint);
            text3 = text3 + global::A.OTWB.B(2226) + a;
            text2 = text2 + global::A.OTWB.B(1932310);
            text4 = text4 + global::A.OTWB.B(1932355) + a;

            // Substring(2) drops the leading two characters of each list and Substring(5) the
            // first five of the condition, so the order of the pieces above must stay as it is.
            using (SqlDataReader dr = await MyCode.Utils.I(global::A.OTWB.B(1952897),
                text2.Substring(2), text3.Substring(2), text4.Substring(2),
                text.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))))
            {
                return DTO.WsNibssppApi(dr);
            }
        }

        public async static Task<List<WsNibssppApi>> Edit(WsNibssppApi ps)
        {
            // Validation runs before LoadForChange, so invalid input is refused without a database
            // read.
            await BusinessLogic.ValidateBeforePost(ps, Utils.CrudAction.Edit);

            string sqlUpdateFields = "";
            string sqlSelectFields = "";
            string text3 = "";
            string text4 = "";

            // LoadForChange throws for a missing row, a stale version or a refused ownership
            // check; ws is the stored row used for the comparisons.
            WsNibssppApi ws = await LoadForChange(ps);

            // The key always comes from the caller's EntryID and is placed after the
            // OTWB.B(1492638) piece, which Substring(5) later trims.
            text3 = MyCode.Utils.valNull(ps.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sqlSelectFields = sqlSelectFields + global::A.OTWB.B(1492638) + text3;

            string a = MyCode.Utils.valNull(ps.FunctionName);
            text4 = MyCode.Utils.valNull(ws.FunctionName);
            // A column is added only when its valNull form differs from the stored one, so
            // unchanged columns are never sent.
            if (a != text4)
                sqlUpdateFields = sqlUpdateFields + global::A.OTWB.B(1932091) + a;

            a = MyCode.Utils.valNull(ps.HttpEndPoint);
            text4 = MyCode.Utils.valNull(ws.HttpEndPoint);
            if (a != text4)
                sqlUpdateFields = sqlUpdateFields + global::A.OTWB.B(1932219) + a;

            a = MyCode.Utils.valNull(ps.HttpMethod);
            text4 = MyCode.Utils.valNull(ws.HttpMethod);
            if (a != text4)
                sqlUpdateFields = sqlUpdateFields + global::A.OTWB.B(1932279) + a;

            a = MyCode.Utils.valNull(ps.XmlRoot);
            text4 = MyCode.Utils.valNull(ws.XmlRoot);
            if (a != text4)
                sqlUpdateFields = sqlUpdateFields + global::A.OTWB.B(1952708) + a;

            a = MyCode.Utils.valNull(ps.XmlRootHdr);
            text4 = MyCode.Utils.valNull(ws.XmlRootHdr);
            if (a != text4)
                sqlUpdateFields = sqlUpdateFields + global::A.OTWB.B(1952758) + a;

            a = MyCode.Utils.valNull(ps.XmlRootIn);
            text4 = MyCode.Utils.valNull(ws.XmlRootIn);
            if (a != text4)
                sqlUpdateFields = sqlUpdateFields + global::A.OTWB.B(1952812) + a;

            a = MyCode.Utils.valNull(ps.XmlRootOut);
            text4 = MyCode.Utils.valNull(ws.XmlRootOut);
            if (a != text4)
                sqlUpdateFields = sqlUpdateFields + global::A.OTWB.B(1952866) + a;

            a = MyCode.Utils.valNull(ps.Notes);
            text4 = MyCode.Utils.valNull(ws.Notes);
            if (a != text4)
                sqlUpdateFields = sqlUpdateFields + global::A.OTWB.B(1493964) + a;

            // Both UpdatedBy values are nullable, so two missing values compare equal as empty
            // strings.
            a = MyCode.Utils.valNull(ps.UpdatedBy.ToString(), true);
            text4 = MyCode.Utils.valNull(ws.UpdatedBy.ToString(), true);
            if (a != text4)
                sqlUpdateFields = sqlUpdateFields + global::A.OTWB.B(1492412) + a;

            a = MyCode.Utils.valNull(MyCode.Utils.ToDateString(ps.UpdatedOn));
            text4 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(ws.UpdatedOn));
            if (a != text4)
                sqlUpdateFields = sqlUpdateFields + global::A.OTWB.B(1492464) + a;

            // IsDeleted is compared like the other columns, so Edit can also change the deleted
            // flag; CreatedBy and CreatedOn are never sent.
            a = MyCode.Utils.valNull(ps.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            text4 = MyCode.Utils.valNull(ws.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (a != text4)
                sqlUpdateFields = sqlUpdateFields + global::A.OTWB.B(1492516) + a;

            a = MyCode.Utils.valNull(ps.HttpResponseEndPoint);
            text4 = MyCode.Utils.valNull(ws.HttpResponseEndPoint);
            if (a != text4)
                sqlUpdateFields = sqlUpdateFields + global::A.OTWB.B(1932355) + a;

            // Returns null rather than an empty list when nothing changed, and no statement is
            // sent.
            if (sqlUpdateFields == "")
                return null;

            // K receives the same OTWB.B(1952897) piece that Create and Delete pass, the changed
            // assignments without their first two characters, and the key condition with the same
            // Replace applied as in Create.
            using (SqlDataReader dr = await MyCode.Utils.K(global::A.OTWB.B(1952897),
                sqlUpdateFields.Substring(2),
                sqlSelectFields.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621))))
            {
                return DTO.WsNibssppApi(dr);
            }
        }

        public async static Task<int> Delete(WsNibssppApi ps)
        {
            await BusinessLogic.ValidateBeforePost(ps, Utils.CrudAction.Delete);

            string sqlWhere = "";
            string putValue = "";
            // Called for its checks only; the returned row is not used by Delete.
            WsNibssppApi ws = await LoadForChange(ps);
            putValue = ps.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(putValue))
                putValue = global::A.OTWB.B(1525);
            // The key text matches Edit's, so both remove its first five characters in the same
            // way.
            sqlWhere = sqlWhere + global::A.OTWB.B(1492638) + putValue;

            // M gets the shared OTWB.B(1952897) piece and the trimmed key condition, and its int
            // result is returned unchanged.
            return await MyCode.Utils.M(global::A.OTWB.B(1952897),
                sqlWhere.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
        }
        #endregion

        #region "BL"
        public async static Task<List<WsNibssppApi>> WsNibssppApi()
        {
            // Reads the default page through ALL with an empty where text and the shared default
            // page number and size.
            using (SqlDataReader dr = await V(ErpWeb.Services.Models.WsNibssppApi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
            {
                return DTO.WsNibssppApi(dr);
            }
        }

        /// <summary>
        /// LoadForChange passes EntryID here, so this value is used as the record key even though
        /// the parameter is named UserEntryId.
        /// </summary>
        public async static Task<List<WsNibssppApi>> WsNibssppApi(int UserEntryId)
        {
            using (SqlDataReader dr = await V(global::A.OTWB.B(1952934) + UserEntryId.ToString(CultureInfo.InvariantCulture)))
            {
                return DTO.WsNibssppApi(dr);
            }
        }

        public async static Task<List<WsNibssppApi>> WsNibssppApi(string xmlRoot)
        {
            // xmlRoot is placed between DBNC.A pieces after each DBNC.A(1492606) piece inside it
            // is replaced with DBNC.A(1493072); a null xmlRoot throws.
            using (SqlDataReader dr = await V(DBNC.A(52126) + xmlRoot.Replace(DBNC.A(1492606), DBNC.A(1493072)) + DBNC.A(1492606)))
            {
                return DTO.WsNibssppApi(dr);
            }
        }

        private async static Task<WsNibssppApi> LoadForChange(WsNibssppApi ps)
        {
            // Anything other than exactly one row from the EntryID overload makes the record count
            // as missing.
            List<WsNibssppApi> dtoList = await WsNibssppApi(ps.EntryID);
            if (dtoList == null || dtoList.Count != 1)
            {
                throw new Exception(global::A.OTWB.B(1492669));
            }
            WsNibssppApi dto = dtoList[0];
            // A stored SysRowVersion that differs from the caller's means another save happened
            // after this object was loaded.
            if (dto.SysRowVersion != ps.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));

            // The ownership checks run only when UpdatedBy and CreatedBy are both set and differ.
            if (ps.UpdatedBy.HasValue && dto.CreatedBy.HasValue
                && dto.CreatedBy.Value != ps.UpdatedBy.Value)
            {
                List<Config> dtoAppSuperAdminList = await DTO.Config(global::A.OTWB.B(14533) + ps.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));

                // The user and DataTable checks run only when the Config lookup for the updater
                // returns no rows.
                if (dtoAppSuperAdminList == null || dtoAppSuperAdminList.Count == 0)
                {
                    List<UserData> dtoUpdatorList = await DTO.UserData(global::A.OTWB.B(393123)
                                                        + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                                                        + global::A.OTWB.B(16392)
                                                        + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                                                        + global::A.OTWB.B(393186) + dto.CreatedBy.Value.ToString()
                                                        + global::A.OTWB.B(16452) + 1.ToString()
                                                        + global::A.OTWB.B(16477) + 1.ToString());
                    // The function check runs only when the first user row is active and not
                    // deleted; otherwise the change is allowed.
                    if (dtoUpdatorList != null && dtoUpdatorList.Count > 0
                        && dtoUpdatorList[0].IsActive && !dtoUpdatorList[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + ps.UpdatedBy.Value.ToString()
                        + global::A.OTWB.B(2226) + dto.CreatedBy.Value.ToString()
                        + global::A.OTWB.B(1492969), false, "", "");
                        // The change is refused when there is no table, no row, or a first cell
                        // equal to the OTWB.B(1534) text, which is the same piece Create writes as
                        // a fixed value.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                            throw new Exception(global::A.OTWB.B(1492988));
                        dt = null;
                    }
                    dtoUpdatorList = null;
                }
                dtoAppSuperAdminList = null;
            }
            // Returns the stored row so Edit can compare each column against the database values.
            return dto;
        }
        #endregion
    }
}
