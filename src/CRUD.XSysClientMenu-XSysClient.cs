/*
 * Inserts XSysClientMenu rows and reads XSysClient rows. XSysClientMenuCreate validates the item,
 * grows four parallel strings from A.OTWB.B fragments and item fields, and hands them, trimmed, to
 * Utils.I. XSysClientRead reloads a client through the parameterised XSysClient(int) overload and
 * applies row-version and creator checks before returning it. The remaining overloads build query
 * text, some gated by IsColumnName or IsFilterCondition, and map the reader with DTO.XSysClient.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using ErpWeb.Services.Models;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region XSysClientMenu
        /// <summary>
        /// Only xSysClientFK, ObjectMenuFK and CategoryFK feed FieldsWhere, so those three form the
        /// match condition; the other fields go only into the names, values and set pairs. The
        /// Notes, CreatedBy, CreatedOn and three fixed-value blocks use the same A.OTWB.B arguments
        /// as the GuestRating Create, so changing one of those entries affects both inserts.
        /// </summary>
        public static async Task<List<XSysClientMenu>> XSysClientMenuCreate(XSysClientMenu item)
        {
            await BusinessLogic.ValidateBeforePost(item, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string FieldsNames = "";
            string FieldsWhere = "";
            string FieldValue = "";
            string FieldsValues = "";
            string FieldsNamesAndValuesSet = "";

            var xSysClientFK = item.xSysClientFK;
            FieldValue = ErpWeb.Services.MyCode.Utils.valNull(xSysClientFK.ToString(CultureInfo.InvariantCulture), true);
            FieldsWhere += A.OTWB.B(1730544) + FieldValue;
            FieldsValues += A.OTWB.B(2226) + FieldValue;
            FieldsNames += A.OTWB.B(1730585);
            FieldsNamesAndValuesSet += A.OTWB.B(1730614) + FieldValue;

            FieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.ObjectMenuFK.ToString(), true);
            FieldsWhere += A.OTWB.B(1704494) + FieldValue;
            FieldsValues += A.OTWB.B(2226) + FieldValue;
            FieldsNames += A.OTWB.B(1704535);
            FieldsNamesAndValuesSet += A.OTWB.B(1704564) + FieldValue;

            FieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.CategoryFK.ToString(), true);
            FieldsWhere += A.OTWB.B(1730649) + FieldValue;
            FieldsValues += A.OTWB.B(2226) + FieldValue;
            FieldsNames += A.OTWB.B(1730686);
            FieldsNamesAndValuesSet += A.OTWB.B(1730711) + FieldValue;

            FieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.Notes);
            FieldsValues += A.OTWB.B(2226) + FieldValue;
            FieldsNames += A.OTWB.B(1493949);
            FieldsNamesAndValuesSet += A.OTWB.B(1493964) + FieldValue;

            FieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.CreatedBy.ToString(), true);
            FieldsValues += A.OTWB.B(2226) + FieldValue;
            FieldsNames += A.OTWB.B(1492285);
            FieldsNamesAndValuesSet += A.OTWB.B(1492308) + FieldValue;

            FieldValue = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(item.CreatedOn));
            FieldsValues += A.OTWB.B(2226) + FieldValue;
            FieldsNames += A.OTWB.B(1492337);
            FieldsNamesAndValuesSet += A.OTWB.B(1492360) + FieldValue;

            // These three columns take fixed A.OTWB.B values rather than item properties.
            FieldValue = A.OTWB.B(1525);
            FieldsValues += A.OTWB.B(2226) + FieldValue;
            FieldsNames += A.OTWB.B(1492389);
            FieldsNamesAndValuesSet += A.OTWB.B(1492412) + FieldValue;

            FieldValue = A.OTWB.B(1525);
            FieldsValues += A.OTWB.B(2226) + FieldValue;
            FieldsNames += A.OTWB.B(1492441);
            FieldsNamesAndValuesSet += A.OTWB.B(1492464) + FieldValue;

            FieldValue = A.OTWB.B(1534);
            FieldsValues += A.OTWB.B(2226) + FieldValue;
            FieldsNames += A.OTWB.B(1492493);
            FieldsNamesAndValuesSet += A.OTWB.B(1492516) + FieldValue;

            FieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.ACLRoleFK.ToString(), true);
            FieldsValues += A.OTWB.B(2226) + FieldValue;
            FieldsNames += A.OTWB.B(1730742);
            FieldsNamesAndValuesSet += A.OTWB.B(1730765) + FieldValue;

            FieldValue = ErpWeb.Services.MyCode.Utils.valNull(item.xSysCategoryMenuFK.ToString(), true);
            FieldsValues += A.OTWB.B(2226) + FieldValue;
            FieldsNames += A.OTWB.B(1730794);
            FieldsNamesAndValuesSet += A.OTWB.B(1730835) + FieldValue;

            // The names, values and set pairs each lose two leading characters and FieldsWhere
            // loses five. This relies on the xSysClientFK block coming first and supplying those
            // prefixes. The Replace then rewrites one fragment of the condition.
            var rdr =  await ErpWeb.Services.MyCode.Utils.I(A.OTWB.B(1730882)
                , FieldsNames.Substring(2)
                , FieldsValues.Substring(2)
                , FieldsNamesAndValuesSet.Substring(2)
                , FieldsWhere.Substring(5).Replace(A.OTWB.B(1492606), A.OTWB.B(1492621))
                );
            return DTO.XSysClientMenu(rdr);
        }
        #endregion
        #region xSysClient
        /// <summary>
        /// Throws unless XSysClient(EntryID) returns exactly one row with the caller's
        /// SysRowVersion. If the caller's UpdatedBy differs from the row's CreatedBy, a non-empty
        /// Config result for the updater ends the checks. Otherwise, an active, non-deleted
        /// UserData result for the session leads to a GetDTAsync lookup, which throws when it is
        /// empty or its first value equals the A.OTWB.B(1534) text.
        /// </summary>
        public static async Task<XSysClient> XSysClientRead(XSysClient item)
        {
            List<XSysClient> filter = null;
            List<XSysClient> items = await XSysClient(item.EntryID);
            filter = items;
            items = null;
            if (filter == null)
            {
                throw new Exception(A.OTWB.B(1492669)); //not found
            }
            if (filter.Count != 1)
            {
                throw new Exception(A.OTWB.B(1492669)); //not found
            }
            var curItem = filter[0];
            if (curItem.SysRowVersion != item.SysRowVersion)
            {
                throw new Exception(A.OTWB.B(1492740)); //Item was modified
            }
            // Skipped when either id is missing or the updater is the creator.
            if (item.UpdatedBy.HasValue && curItem.CreatedBy.HasValue && curItem.CreatedBy.Value != item.UpdatedBy.Value)
            {
                List<Config> ret = await DTO.Config(A.OTWB.B(14533) + item.UpdatedBy.Value.ToString() + A.OTWB.B(14705));
                if (ret == null || ret.Count == 0)
                {
                    List<UserData> cur = await DTO.UserData(A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(393186) + curItem.CreatedBy.Value.ToString() + A.OTWB.B(16452) + 1.ToString() + A.OTWB.B(16477) + 1.ToString());
                    if (cur != null && cur.Count > 0 && cur[0].IsActive && !cur[0].IsDeleted)
                    {
                        var ret1 =await ErpWeb.Services.MyCode.Utils.GetDTAsync(A.OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + A.OTWB.B(2226) + curItem.CreatedBy.Value.ToString() + A.OTWB.B(1492969), false, "", "");
                        if (ret1 == null || ret1.Rows.Count == 0 || ret1.Rows[0][0].ToString() == A.OTWB.B(1534))
                        {
                            throw new Exception(A.OTWB.B(1492988));
                        }
                    }
                }
            }
            return curItem;
        }

        public static async Task<List<XSysClient>> XSysClientAllIfAdmin()
        {
            // Uses an empty filter with the Utils default page number and size.
            var rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.XSysClient.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.XSysClient(rdr);
        }
        public static async Task<List<XSysClient>> XSysClientAll(int CurClientFk)
        {
            // TOP 1 limits the list to at most one row, matched on xSysClientPK rather than
            // EntryID.
            var rdr =  await ErpWeb.Services.MyCode.Utils.V("SELECT top 1 * FROM xSysClient WHERE xSysClientPK=" + CurClientFk.ToString(CultureInfo.InvariantCulture));
            return DTO.XSysClient(rdr);
        }
        public static async Task<List<XSysClient>> XSysClientFindByClientName(string ClientName)
        {
            if (ClientName.ToLower() != "null" && ClientName.Length > 150) throw new Exception(A.OTWB.B(1730320)); //max 150 characters only allowed inside the string
            // The name goes through Utils.SingleQuotesExceptNull and is appended to a fixed
            // A.OTWB.B prefix.
            var rdr = await ErpWeb.Services.MyCode.Utils.V(A.OTWB.B(1730433) + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ClientName));
            return DTO.XSysClient(rdr);
        }
        public static async Task<List<XSysClient>> XSysClient(string S, int page, int inpage)
        {
            var rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.XSysClient.ALL(S, page, inpage));
            return DTO.XSysClient(rdr);
        }
        public static async Task<List<XSysClient>> XSysClient(string S, string FieldName, int FieldValue, int page, int inpage)
        {
            // IsColumnName must accept FieldName before it is spliced into the text; a rejection
            // throws ArgumentException naming the FieldName parameter. FieldValue is formatted
            // with the invariant culture.
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            var rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.XSysClient.ALL(S, page, inpage) + A.OTWB.B(1493668) + FieldName + A.OTWB.B(1493675) + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.XSysClient(rdr);
        }
        public static async Task<List<XSysClient>> XSysClient(string S, int page, int inpage, string Ids)
        {
            // Ids is appended verbatim to the ALL text only after IsFilterCondition accepts it.
            if (!IsFilterCondition(Ids)) throw new Exception("Invalid filter");
            var rdr = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.XSysClient.ALL(S, page, inpage) + Ids);
            return DTO.XSysClient(rdr);
        }
        #endregion

        public static async Task<List<XSysClient>> XSysClient(int EntryID)
        {
            // EntryID is passed as a SqlParameter named @EntryID rather than concatenated, and the
            // query reads [dbo].[tbxSysClient]; XSysClientRead depends on this overload.
            return DTO.XSysClient(await Utils.V("SELECT * FROM [dbo].[tbxSysClient] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
