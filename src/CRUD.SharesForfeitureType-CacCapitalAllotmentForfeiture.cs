/*
 * Reads SharesForfeitureType rows and creates, edits and deletes CacCapitalAllotmentForfeiture
 * rows by building SQL text and mapping the returned readers through DTO. Every write starts with
 * BusinessLogic.ValidateBeforePost. Edit and Delete then call Get, which reloads the row by
 * EntryID, requires a matching SysRowVersion and, when the updater is not the creator, runs a
 * chain of permission lookups. Create builds its column, value and assignment lists in step, and
 * Edit sends only changed columns. Every WHERE string has the text NULL removed before it is
 * passed on.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<List<SharesForfeitureType>> SharesForfeitureType(string sSubscriber, string sSubscriberBranch, int iSortIndex, int iNationalityFK, int iSubscriberCode)
        {
            // The branch text is inserted verbatim after the ALL query, and the sort index becomes
            // a suffix of the column name. Example: iSortIndex 2 gives " ORDER BY Entries.NameE2".
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.SharesForfeitureType.ALL(sSubscriber, iNationalityFK, iSubscriberCode) + "" + sSubscriberBranch + " ORDER BY Entries.NameE" + iSortIndex.ToString(System.Globalization.CultureInfo.InvariantCulture));
            List<SharesForfeitureType> lRet = DTO.SharesForfeitureType(dr);
            return lRet;
        }

        /// <summary>
        /// sWhere is appended after the ALL query, so it must first pass IsFilterCondition.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<SharesForfeitureType>> SharesForfeitureType(string sSubscriber, int iNationalityFK, int iSubscriberCode, string sWhere)
        {
            if (!IsFilterCondition(sWhere)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.SharesForfeitureType.ALL(sSubscriber, iNationalityFK, iSubscriberCode) + sWhere);
            List<SharesForfeitureType> lRet = DTO.SharesForfeitureType(dr);
            return lRet;
        }
        /// <summary>
        /// Returns the rows read back from Utils.I. Every column enters the three lists, but only
        /// CacCapitalAllotmentCallUpFK and DateSharesForfeited enter the WHERE text.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<CacCapitalAllotmentForfeiture>> Create(CacCapitalAllotmentForfeiture rec)
        {
            await Models.BusinessLogic.ValidateBeforePost(rec, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string sColumns = "";
            string sWhere = "";
            string sTemp = "";
            string sValues = "";
            string sData = "";
            System.Data.SqlClient.SqlDataReader dr;
            // The same formatted value feeds all four strings, so the WHERE, value list and
            // assignment list agree for this column.
            sTemp = MyCode.Utils.valNull(rec.CacCapitalAllotmentCallUpFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sWhere = sWhere + " AND CacCapitalAllotmentForfeiture.CacCapitalAllotmentCallUpFK = " + sTemp;
            sValues = sValues + ", " + sTemp;
            sColumns = sColumns + ", CacCapitalAllotmentCallUpFK";
            sData = sData + ", CacCapitalAllotmentCallUpFK=" + sTemp;
            sTemp = MyCode.Utils.valNull(MyCode.Utils.ToDateString(rec.DateSharesForfeited));
            sWhere = sWhere + " AND CacCapitalAllotmentForfeiture.DateSharesForfeited = " + sTemp;
            sValues = sValues + ", " + sTemp;
            sColumns = sColumns + ", DateSharesForfeited";
            sData = sData + ", DateSharesForfeited=" + sTemp;
            // From here on, columns go into the lists only, not the WHERE text.
            sTemp = MyCode.Utils.valNull(rec.QuantityForfeited.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sValues = sValues + ", " + sTemp;
            sColumns = sColumns + ", QuantityForfeited";
            sData = sData + ", QuantityForfeited=" + sTemp;
            sTemp = MyCode.Utils.valNull(rec.SharesForfeitureTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sValues = sValues + ", " + sTemp;
            sColumns = sColumns + ", SharesForfeitureTypeFK";
            sData = sData + ", SharesForfeitureTypeFK=" + sTemp;
            sTemp = MyCode.Utils.valNull(rec.Notes);
            sValues = sValues + ", " + sTemp;
            sColumns = sColumns + ", Notes";
            sData = sData + ", Notes=" + sTemp;
            sTemp = MyCode.Utils.valNull(rec.CreatedBy.ToString(), true);
            sValues = sValues + ", " + sTemp;
            sColumns = sColumns + ", CreatedBy";
            sData = sData + ", CreatedBy=" + sTemp;
            sTemp = MyCode.Utils.valNull(MyCode.Utils.ToDateString(rec.CreatedOn));
            sValues = sValues + ", " + sTemp;
            sColumns = sColumns + ", CreatedOn";
            sData = sData + ", CreatedOn=" + sTemp;
            // Every create writes UpdatedBy and UpdatedOn as NULL and IsDeleted as 0, regardless
            // of what rec holds.
            sTemp = @"NULL";
            sValues = sValues + ", " + sTemp;
            sColumns = sColumns + ", UpdatedBy";
            sData = sData + ", UpdatedBy=" + sTemp;
            sTemp = @"NULL";
            sValues = sValues + ", " + sTemp;
            sColumns = sColumns + ", UpdatedOn";
            sData = sData + ", UpdatedOn=" + sTemp;
            sTemp = @"0";
            sValues = sValues + ", " + sTemp;
            sColumns = sColumns + ", IsDeleted";
            sData = sData + ", IsDeleted=" + sTemp;
            // Substring(2) cuts each leading ", ", and Substring(5) cuts the leading " AND ". The
            // WHERE then reads "CacCapitalAllotmentForfeiture.CacCapitalAllotmentCallUpFK = … AND
            // CacCapitalAllotmentForfeiture.DateSharesForfeited = …", and any text NULL in it is
            // removed.
            dr = await MyCode.Utils.I("CacCapitalAllotmentForfeiture", sColumns.Substring(2), sValues.Substring(2), sData.Substring(2), sWhere.Substring(5).Replace(@"NULL", @""));
            List<CacCapitalAllotmentForfeiture> response =  DTO.CacCapitalAllotmentForfeiture(dr);
            return response;
        }
        /// <summary>
        /// Returns the rows read back after the change, or null when nothing differs. Old values
        /// come from Get and new ones from rec, each formatted alike. A column joins the assignment
        /// list only when its two values differ.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<CacCapitalAllotmentForfeiture>> Edit(CacCapitalAllotmentForfeiture rec)
        {
            await Models.BusinessLogic.ValidateBeforePost(rec, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string sWhere = "";
            string sTemp = "";
            string sTemp1 = "";
            string sData = "";

            // Get must run first. It throws on a missing or stale row or a refused permission, and
            // its result holds the values compared below.
            CacCapitalAllotmentForfeiture loCacCapitalAllotmentForfeiture = await Get(rec);

            sTemp = MyCode.Utils.valNull(rec.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sWhere = sWhere + " AND CacCapitalAllotmentForfeiture.EntryID = " + sTemp;
            sTemp = MyCode.Utils.valNull(rec.CacCapitalAllotmentCallUpFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sTemp1 = MyCode.Utils.valNull(loCacCapitalAllotmentForfeiture.CacCapitalAllotmentCallUpFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            // Example: stored call-up key 10 and incoming 11 append ",
            // CacCapitalAllotmentCallUpFK=11". Equal keys add nothing.
            if (sTemp != sTemp1) sData = sData + ", CacCapitalAllotmentCallUpFK=" + sTemp;
            sTemp = MyCode.Utils.valNull(MyCode.Utils.ToDateString(rec.DateSharesForfeited));
            sTemp1 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(loCacCapitalAllotmentForfeiture.DateSharesForfeited));
            if (sTemp != sTemp1) sData = sData + ", DateSharesForfeited=" + sTemp;
            sTemp = MyCode.Utils.valNull(rec.QuantityForfeited.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sTemp1 = MyCode.Utils.valNull(loCacCapitalAllotmentForfeiture.QuantityForfeited.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (sTemp != sTemp1) sData = sData + ", QuantityForfeited=" + sTemp;
            sTemp = MyCode.Utils.valNull(rec.SharesForfeitureTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sTemp1 = MyCode.Utils.valNull(loCacCapitalAllotmentForfeiture.SharesForfeitureTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (sTemp != sTemp1) sData = sData + ", SharesForfeitureTypeFK=" + sTemp;
            sTemp = MyCode.Utils.valNull(rec.Notes);
            sTemp1 = MyCode.Utils.valNull(loCacCapitalAllotmentForfeiture.Notes);
            if (sTemp != sTemp1) sData = sData + ", Notes=" + sTemp;
            sTemp = MyCode.Utils.valNull(rec.UpdatedBy.ToString(), true);
            sTemp1 = MyCode.Utils.valNull(loCacCapitalAllotmentForfeiture.UpdatedBy.ToString(), true);
            if (sTemp != sTemp1) sData = sData + ", UpdatedBy=" + sTemp;
            sTemp = MyCode.Utils.valNull(MyCode.Utils.ToDateString(rec.UpdatedOn));
            sTemp1 = MyCode.Utils.valNull(MyCode.Utils.ToDateString(loCacCapitalAllotmentForfeiture.UpdatedOn));
            if (sTemp != sTemp1) sData = sData + ", UpdatedOn=" + sTemp;
            sTemp = MyCode.Utils.valNull(rec.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sTemp1 = MyCode.Utils.valNull(loCacCapitalAllotmentForfeiture.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (sTemp != sTemp1) sData = sData + ", IsDeleted=" + sTemp;


            // No changed column, so no statement is sent and callers must expect null as well as a
            // list.
            if (sData == "") return null;

            // Substring(2) drops the first ", " of the assignment list. The WHERE text holds only
            // the EntryID condition.
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.K("CacCapitalAllotmentForfeiture", sData.Substring(2), sWhere.Substring(5).Replace(@"NULL", @""));
            List<CacCapitalAllotmentForfeiture> response = DTO.CacCapitalAllotmentForfeiture(dr);
            return response;
        }
        /// <summary>
        /// Returns the int from Utils.M for the row's EntryID. Get runs first, so a stale
        /// SysRowVersion or refused permission throws before the call.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> Delete(CacCapitalAllotmentForfeiture rec)
        {
            await Models.BusinessLogic.ValidateBeforePost(rec, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            string sWhere = "";
            string sEntryID = "";

            CacCapitalAllotmentForfeiture loCacCapitalAllotmentForfeiture = await Get(rec);

            sEntryID = rec.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sEntryID)) sEntryID = @"NULL";
            sWhere = sWhere + " AND CacCapitalAllotmentForfeiture.EntryID = " + sEntryID;

            return await MyCode.Utils.M("CacCapitalAllotmentForfeiture", sWhere.Substring(5).Replace(@"NULL", @"")); 
        }

        /// <summary>
        /// Returns the stored row or throws. Exactly one row must match rec.EntryID, and
        /// SysRowVersion must equal rec's. When UpdatedBy and the stored CreatedBy are both set and
        /// differ, Config rows are checked first, and any match skips the rest. Otherwise, if the
        /// first UserData row is active and not deleted, dbo.fnIsUserInUserGroups for updater and
        /// creator must return exactly "1".
        /// </summary>
        private static async System.Threading.Tasks.Task<CacCapitalAllotmentForfeiture> Get(CacCapitalAllotmentForfeiture rec)
        {
            List<CacCapitalAllotmentForfeiture> temp1 = await CacCapitalAllotmentForfeiture(rec.EntryID);
            // Zero rows and more than one row are both refused.
            if (temp1 == null || temp1.Count != 1) throw new Exception("Inconsistant number of records found");
            CacCapitalAllotmentForfeiture dbrec = temp1[0];
            if (dbrec.SysRowVersion != rec.SysRowVersion) throw new Exception("This record has been updated by another process");
            if (rec.UpdatedBy.HasValue && dbrec.CreatedBy.HasValue && dbrec.CreatedBy.Value != rec.UpdatedBy.Value)
            {
                // Matches Config rows whose Code is the updater's id or one of the two fixed codes
                // in the list.
                List<Config> temp3 = await DTO.Config("AND Config.Code IN (14533," + rec.UpdatedBy.Value.ToString() + ",14705)");
                List<Config> temp2 = temp3;
                temp3 = null;
                if (temp2 == null || temp2.Count == 0)
                {
                    // Filters UserData through dbo.fnAuditCreator with the session user, session
                    // id and creator. Missing session values fall back to the text NULL.
                    List<UserData> temp4 = await DTO.UserData(" AND dbo.fnAuditCreator(" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"NULL") + ",'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, @"NULL") + "'," + dbrec.CreatedBy.Value.ToString() + ") = " + ((Int16)1).ToString() + "  AND Users.EntryID = " + ((Int16)1).ToString());
                    List<UserData> temp5 = temp4;
                    temp4 = null;
                    // An empty result, or an inactive or deleted first row, skips the group test
                    // and lets the change through.
                    if (temp5 != null && temp5.Count > 0 && temp5[0].IsActive == true && temp5[0].IsDeleted == false)
                    {
                        System.Data.DataTable temp6 = await MyCode.Utils.GetDTAsync("SELECT dbo.fnIsUserInUserGroups (" + rec.UpdatedBy.Value.ToString() + ", " + dbrec.CreatedBy.Value.ToString() + ") ", false);
                        System.Data.DataTable dt = temp6;
                        temp6 = null;
                        // Any result other than "1", including an empty table, refuses the
                        // operation.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "1") throw new Exception("Operation not allowed at current rank");
                        dt = null;
                    }
                    temp5 = null;
                }
                temp2 = null;
            }
            return dbrec;
        }

        /// <summary>
        /// Private loader for every row, calling ALL with no arguments and no paging.
        /// </summary>
        private static async System.Threading.Tasks.Task<List<CacCapitalAllotmentForfeiture>> CacCapitalAllotmentForfeiture()
        {
            System.Data.SqlClient.SqlDataReader dr = await MyCode.Utils.V(ErpWeb.Services.Models.CacCapitalAllotmentForfeiture.ALL());
            return DTO.CacCapitalAllotmentForfeiture(dr);
        }
    }
}
