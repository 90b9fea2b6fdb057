/*
 * Reads, updates and deletes DataChangeRequestAttachment rows. The read overloads differ only in
 * the query text they build: a default page, a page with an ordering field, that page with a
 * checked clause appended, a named-argument filter, a key lookup, or a match on FK and MimeType. U
 * and D both validate through BusinessLogic and then call allowAccess. allowAccess reloads the
 * stored row by EntryID and throws on a missing row, a row-version mismatch or a cross-user change
 * the security checks refuse. U writes only the columns whose valNull text differs from the stored
 * row.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Data.OleDb;
using System.Globalization;
using System.Data;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
    //High level methods to be called by view controllers

    public partial class CRUD
    {
        public async static Task<List<DataChangeRequestAttachment>> DataChangeRequestAttachment()
        {
            // An empty first argument to ALL, plus the default page number and size.
            var sdr = await Utils.V(Models.DataChangeRequestAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.DataChangeRequestAttachment(sdr);
        }

        public async static Task<List<DataChangeRequestAttachment>> DataChangeRequestAttachment(string OrderByField, int PageNo, int PageSize)
        {
            // OrderByField is passed as the first ALL argument together with the page settings.
            var sdr = await Utils.V(Models.DataChangeRequestAttachment.ALL(OrderByField, PageNo, PageSize));
            return DTO.DataChangeRequestAttachment(sdr);
        }

        public async static Task<List<DataChangeRequestAttachment>> DataChangeRequestAttachment(string OrderByField, int PageNo, int PageSize, string WhereClause)
        {
            // After IsFilterCondition accepts it, the clause is appended directly after the paged
            // text, so it must bring its own leading space and keyword.
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            var sdr = await Utils.V(Models.DataChangeRequestAttachment.ALL(OrderByField, PageNo, PageSize) + WhereClause);
            return DTO.DataChangeRequestAttachment(sdr);
        }

        public async static Task<List<DataChangeRequestAttachment>> DataChangeRequestAttachment(string OrderByField, string FilterField, int FilterValue, int PageNo, int PageSize)
        {
            // Appends a named argument. FilterField "DataChangeRequestFK" with FilterValue 42 adds
            // ", @DataChangeRequestFK=42".
            var sdr = await Utils.V(Models.DataChangeRequestAttachment.ALL(OrderByField, PageNo, PageSize) + ", @" + FilterField + "=" + FilterValue.ToString(CultureInfo.InvariantCulture));
            return DTO.DataChangeRequestAttachment(sdr);
        }

        public async static Task<List<DataChangeRequestAttachment>> DataChangeRequestAttachment(int EntryID)
        {
            // Key lookup that allowAccess uses to fetch the stored row.
            var sdr = await Utils.V("select * from DataChangeRequestAttachment where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.DataChangeRequestAttachment(sdr);
        }

        public async static Task<List<DataChangeRequestAttachment>> DataChangeRequestAttachment(string DataChangeRequestFK, string MimeType)
        {
            int parsedDataChangeRequestFK;
            // Either argument may be the text null in any letter case. Otherwise the FK must parse
            // as int and MimeType may hold at most 250 characters.
            if (DataChangeRequestFK.ToLower() != "null" && !int.TryParse(DataChangeRequestFK, out parsedDataChangeRequestFK)) throw new Exception("Invalid DataChangeRequestFK");
            if (MimeType.ToLower() != "null" && MimeType.Length > 250) throw new Exception("MimeType exceeds 250 characters");
            // A null argument becomes IS NULL rather than =null. For example, ("12", "null") gives
            // "DataChangeRequestFK=12 and MimeType IS NULL".
            var sdr = await Utils.V("select * from DataChangeRequestAttachment where DataChangeRequestFK" + (DataChangeRequestFK.ToLower() == "null" ? " IS NULL" : "=" + DataChangeRequestFK) + " and MimeType" + (MimeType.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(MimeType)));
            return DTO.DataChangeRequestAttachment(sdr);
        }

        /// <summary>
        /// Change-only update. It returns null without a database write when no compared field
        /// differs. Otherwise it passes the changed-column list and the key condition to Utils.K
        /// and converts the result with DTO.
        /// </summary>
        public async static Task<List<DataChangeRequestAttachment>> U(DataChangeRequestAttachment DataChangeRequestAttachment)
        {
            await BusinessLogic.ValidateBeforePost(DataChangeRequestAttachment, Utils.CrudAction.Edit);
            //Get existing (old) record before update. This will be then used for audit comparision
            string SQL = "";
            string WhereClause = "";
            string field = "";
            string field1 = "";
            // Throws before any comparison if the row is missing, stale or not editable by this
            // user. The returned row is the baseline each field is compared with.
            DataChangeRequestAttachment oldDataChangeRequestAttachment = await allowAccess(DataChangeRequestAttachment);
            // The key forms the only condition, and EntryID never enters the SET list.
            field = Utils.valNull(DataChangeRequestAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            WhereClause += " and EntryID=" + field;

            // Both sides go through valNull with the same flag so they compare in one text form,
            // and a column is appended only when the texts differ. CreatedBy and CreatedOn are not
            // compared, so this method never changes them.
            field = Utils.valNull(DataChangeRequestAttachment.DataChangeRequestFK.ToString(CultureInfo.InvariantCulture), true);
            field1 = Utils.valNull(oldDataChangeRequestAttachment.DataChangeRequestFK.ToString(CultureInfo.InvariantCulture), true);
            if (field != field1) SQL += ", DataChangeRequestFK=" + field;
            field = Utils.valNull(DataChangeRequestAttachment.Filename);
            field1 = Utils.valNull(oldDataChangeRequestAttachment.Filename);
            if (field != field1) SQL += ", Filename=" + field;
            field = Utils.valNull(DataChangeRequestAttachment.FileSize.ToString(), true);
            field1 = Utils.valNull(oldDataChangeRequestAttachment.FileSize.ToString(), true);
            if (field != field1) SQL += ", FileSize=" + field;
            field = Utils.valNull(DataChangeRequestAttachment.MimeType);
            field1 = Utils.valNull(oldDataChangeRequestAttachment.MimeType);
            if (field != field1) SQL += ", MimeType=" + field;

            field = Utils.valNull(DataChangeRequestAttachment.Notes);
            field1 = Utils.valNull(oldDataChangeRequestAttachment.Notes);
            if (field != field1) SQL += ", Notes=" + field;
            field = Utils.valNull(DataChangeRequestAttachment.AttachmentType.ToString(), true);
            field1 = Utils.valNull(oldDataChangeRequestAttachment.AttachmentType.ToString(), true);
            if (field != field1) SQL += ", AttachmentType=" + field;

            field = Utils.valNull(DataChangeRequestAttachment.UpdatedBy.ToString(), true);
            field1 = Utils.valNull(oldDataChangeRequestAttachment.UpdatedBy.ToString(), true);
            if (field != field1) SQL += ", UpdatedBy=" + field;
            field = Utils.valNull(Utils.ToDateString(DataChangeRequestAttachment.UpdatedOn));
            field1 = Utils.valNull(Utils.ToDateString(oldDataChangeRequestAttachment.UpdatedOn));
            if (field != field1) SQL += ", UpdatedOn=" + field;
            field = Utils.valNull(DataChangeRequestAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            field1 = Utils.valNull(oldDataChangeRequestAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (field != field1) SQL += ", IsDeleted=" + field;

            // Null tells the caller that nothing differed and no write happened.
            if (SQL == "") return null;
            // Substring(2) drops the first ", " of the SET list and Substring(5) the " and "
            // before the key, and single quotes in the condition are doubled. If only Notes
            // changed, the list reduces to "Notes=" plus the new valNull text.
            var sdr = await Utils.K("DataChangeRequestAttachment", SQL.Substring(2), WhereClause.Substring(5).Replace("'", "''"));
            return (DTO.DataChangeRequestAttachment(sdr));

        }

        /// <summary>
        /// Deletes by key after Delete validation and allowAccess. The returned int is whatever
        /// Utils.M yields.
        /// </summary>
        public async static Task<int> D(DataChangeRequestAttachment DataChangeRequestAttachment)
        {
            await BusinessLogic.ValidateBeforePost(DataChangeRequestAttachment, Utils.CrudAction.Delete);
            //Get existing (old) record before update. This will be then used for audit comparision
            string SQL = "";
            DataChangeRequestAttachment OldDataChangeRequestAttachment = await allowAccess(DataChangeRequestAttachment);
 
            // An empty key text becomes the literal null. Stripping " and " then leaves, for
            // example, "EntryID=57".
            string field = DataChangeRequestAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(field)) field = "null";
            SQL += " and EntryID=" + field;

            return (await Utils.M("DataChangeRequestAttachment",  SQL.Substring(5).Replace("'", "''")));
        }


        /// <summary>
        /// Returns the stored row for the caller's EntryID once access is allowed. It throws when
        /// zero or several rows match and when SysRowVersion differs.
        /// </summary>
        private async static Task<DataChangeRequestAttachment> allowAccess(DataChangeRequestAttachment DataChangeRequestAttachment)
        {
            //Read the original record being updated
            List<DataChangeRequestAttachment> LCommunication = await CRUD.DataChangeRequestAttachment(DataChangeRequestAttachment.EntryID);
            if ( LCommunication == null || LCommunication.Count != 1) throw new Exception("Data integrity error or record not found for server side");
            DataChangeRequestAttachment oldDataChangeRequestAttachment = LCommunication[0];
            //check against the original created record's row version and the passed in row version
            if (oldDataChangeRequestAttachment.SysRowVersion != DataChangeRequestAttachment.SysRowVersion) throw new Exception("Row updated by another user or process.");

            //if the original record was created by a different user than the one updating it, verify that the updating user is a super administrator.
            if (DataChangeRequestAttachment.UpdatedBy != null && oldDataChangeRequestAttachment.CreatedBy != null && oldDataChangeRequestAttachment.CreatedBy.Value != DataChangeRequestAttachment.UpdatedBy.Value)
            {
                //read configuration
                List<Config> lConfig = await DTO.Config("where UserEntryID=" + DataChangeRequestAttachment.UpdatedBy.Value.ToString() + " and systemname='ERPWeb' and name='Sec_SuperUsersCansee'");
                // A Config row for the updating user with system name ERPWeb and name
                // Sec_SuperUsersCansee lets the change through at once.
                if (lConfig != null && lConfig.Count > 0) return oldDataChangeRequestAttachment;
                //reat user
                List<UserData> lUserData = await DTO.UserData("where EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' and ClientUserEntryID=" + oldDataChangeRequestAttachment.CreatedBy.Value.ToString() + " and IsActive=" + 1.ToString() + " and IsDeleted<>" + 1.ToString());
                // If no active, undeleted user row matches the session user, the session and the
                // record's creator, the role count is skipped and the row is returned.
                if (lUserData != null && lUserData.Count > 0 && lUserData[0].IsActive == true && lUserData[0].IsDeleted == false)
                {
                    // Counts Super Administrator rows in VuUserSecurity for the updater and the
                    // creator. A count of 0 or no result throws "Restricted record".
                    DataTable DT = await Utils.GetDTAsync("select count(1) from VuUserSecurity where UserEntryID = " + DataChangeRequestAttachment.UpdatedBy.Value.ToString() + " and ClientUserEntryID=" + oldDataChangeRequestAttachment.CreatedBy.Value.ToString() + " and RoleName = 'Super Administrator'", false, "", "");
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0") throw new Exception("Restricted record");
                    DT = null;
                }
                lConfig = null;
                lUserData = null;
            }
            return oldDataChangeRequestAttachment;
        }
    }
}
