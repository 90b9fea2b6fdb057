/*
 * Selects BilledCustomerAttachmentType rows through several overloads, validates an attachment
 * type before edit or delete, and inserts BilledPropertyAttachment rows. Most selects call the
 * model's ALL builder with a search string and paging, optionally followed by a checked column
 * filter or filter text. The others query BilledCustomerAttachmentTypes directly with the NOLOCK
 * hint. ValidateAttachmentDeleteBeforePost reloads one row by id and compares SysRowVersion. For a
 * user other than the creator, it also checks Config, the Users table and a superiors function
 * before returning the stored row. The insert builds parallel field, value, update and match texts
 * and trims their leaders before calling Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;

using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "BilledCustomerAttachmentType"

        #region "BilledCustomerAttachmentType selects"

        public static async Task<List<BilledCustomerAttachmentType>> BilledCustomerAttachmentType()
        {
            // Loads the default page with an empty search string.
            SqlDataReader sqlDataReader = await V(ErpWeb.Services.Models.BilledCustomerAttachmentType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.BilledCustomerAttachmentType(sqlDataReader);
        }

        public static async Task<List<BilledCustomerAttachmentType>> BilledCustomerAttachmentType(int EntryID)
        {
            // The EntryID argument is matched against D_nDocType, and only four columns are read.
            // WITH (NOLOCK) reads without taking shared locks, so uncommitted changes can be
            // returned.
            SqlDataReader sqlDataReader = await V("SELECT D_nDocType, D_szDescription, Icon,SysRowVersion FROM BilledCustomerAttachmentTypes WITH (NOLOCK) WHERE D_nDocType=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BilledCustomerAttachmentType(sqlDataReader);
        }

        public static async Task<List<BilledCustomerAttachmentType>> BilledCustomerAttachmentType(string str_wh, int RecordsPerPage, int CurrentPageIndex)
        {
            // The caller passes the page size before the page index, while ALL takes the index
            // first.
            SqlDataReader sqlDataReader = await V(ErpWeb.Services.Models.BilledCustomerAttachmentType.ALL(str_wh, CurrentPageIndex, RecordsPerPage));
            return DTO.BilledCustomerAttachmentType(sqlDataReader);
        }

        public static async Task<List<BilledCustomerAttachmentType>> BilledCustomerAttachmentType(string str_wh, string FieldName, int FieldValue, int RecordsPerPage, int CurrentPageIndex)
        {
            // FieldName is rejected unless IsColumnName accepts it, and FieldValue is written as
            // an invariant int. Example: "IsRequired" and 1 append " AND IsRequired=1".
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader sqlDataReader = await V(ErpWeb.Services.Models.BilledCustomerAttachmentType.ALL(str_wh, CurrentPageIndex, RecordsPerPage) + " AND " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.BilledCustomerAttachmentType(sqlDataReader);
        }

        public static async Task<List<BilledCustomerAttachmentType>> BilledCustomerAttachmentType(string str_wh, int RecordsPerPage, int CurrentPageIndex, string Sql_Ext)
        {
            // Sql_Ext is appended with no separator, after IsFilterCondition accepts it.
            if (!IsFilterCondition(Sql_Ext)) throw new Exception("Invalid filter");
            SqlDataReader sqlDataReader = await V(ErpWeb.Services.Models.BilledCustomerAttachmentType.ALL(str_wh, CurrentPageIndex, RecordsPerPage) + Sql_Ext);
            return DTO.BilledCustomerAttachmentType(sqlDataReader);
        }

        public static async Task<List<BilledCustomerAttachmentType>> SQLSelect(string Sql)
        {
            // Only text that differs from "select" and is longer than 150 characters is refused.
            // Anything else goes on.
            if (Sql.ToLower() != "select" && Sql.Length > 150)
                throw new Exception($"Invalid SQL statement ({Sql})");

            // The whole Sql argument passes through SingleQuotesExceptNull before it is placed
            // after WHERE.
            SqlDataReader sqlDataReader = await V("SELECT D_nDocType, D_szDescription, Icon,SysRowVersion " + $" FROM BilledCustomerAttachmentTypes WITH (NOLOCK) WHERE {SingleQuotesExceptNull(Sql)}");
            return DTO.BilledCustomerAttachmentType(sqlDataReader);
        }

        #endregion "BilledCustomerAttachmentType selects"

        #region "BilledCustomerAttachmentType Delete"

        internal static async Task<BilledCustomerAttachmentType> ValidateAttachmentDeleteBeforePost(BilledCustomerAttachmentType delObj)
        {
            // Exactly one row must come back. A null, empty or multi-row result throws.
            List<BilledCustomerAttachmentType> bcatList = await CRUD.BilledCustomerAttachmentType(delObj.EntryID);
            if (bcatList == null || bcatList.Count != 1) throw new Exception($"Record ot found");

            BilledCustomerAttachmentType bcat = bcatList[0];

            // A changed SysRowVersion stops the operation before any permission lookup.
            if (bcat.SysRowVersion != delObj.SysRowVersion) throw new Exception($"Record changed since last save, DELETION aborted! {System.Environment.NewLine}Please re-edit & save to update.");

            // The checks below run only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (delObj.UpdatedBy != null && bcat.CreatedBy != null && bcat.CreatedBy.Value != delObj.UpdatedBy.Value)
            {
                // Any Config row for the updating user with key 0, 4 or 5 skips the remaining
                // checks.
                List<Config> conf = await ErpWeb.Services.Models.DTO.Config("D_nIndex=" + delObj.UpdatedBy.Value.ToString() + " AND (D_nConfigKey=0 OR D_nConfigKey=4 OR D_nConfigKey=5) ");
                if (conf == null || conf.Count == 0) //if not admin
                {
                    // Returns at most one Users row: the session's user with the matching session
                    // id, who is not the record's creator, and who meets the (no_edit & 1) = 0 or
                    // login-name condition. The WHERE repeats the IsActive and IsDeleted
                    // expressions, so any row that comes back already shows IsActive 1 and
                    // IsDeleted 0. Missing session values become '0'.
                    var usrData = await ErpWeb.Services.Models.DTO.UserData("SELECT   " +
                    " TOP (1) " +
                    " Users.D_nDocType" +
                    ",Users.D_nIndex" +
                    ",Users.D_bActive" +
                    ",Users.D_bSalesRep" +
                    ",Users.D_nDept" +
                    ",Users.D_nCity" +
                    ",Users.D_nBranchInCharge" +
                    ",Users.D_nCountryCode" +
                    ",Users.D_dtCreationTime" +
                    ",Users.D_nCreationUser AS SessionUserID" +
                    ",Users.D_szAdditional" +
                    ",Users.D_nAdditional" +
                    ",Users.D_szAddress" +
                    ",(CASE WHEN Users.UserActive<>2 THEN 0 ELSE 1 END) AS IsActive" +
                    ", CAST((CASE WHEN (Users.UserActive=0) THEN 1 ELSE 0 END) AS BIT) AS IsDeleted" +
                    ",(CASE WHEN D_nUserExpirationDate<GETDATE() AND Users.UserActive=1 THEN 0 ELSE 1 END) AS IsExpired" +
                    $" FROM  [Users] WITH (NOLOCK) WHERE (no_edit & 1=0 OR CAST(D_szLoginName AS VARCHAR(8))='manager') AND Users.D_nIndex='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}' AND Users.SessionID='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}' AND Users.D_nIndex!='{bcat.CreatedBy.Value.ToString()}' AND (SELECT (CASE WHEN (Users.UserActive=0) THEN 1 ELSE 0 END))=0 AND (SELECT (CASE WHEN D_nUserExpirationDate<GETDATE() AND Users.UserActive=1 THEN 0 ELSE 1 END))=1 AND (SELECT (CASE WHEN Users.UserActive!=2 THEN 0 ELSE 1 END))=1 ");

                    if (usrData != null && usrData.Count > 0 && usrData[0].IsActive && !usrData[0].IsDeleted)
                    {
                        // The superiors function is called with the current date, the updater and
                        // the creator. No rows, or a first value of "0", throws; any other value
                        // allows the change.
                        DataTable dtUserSuperiors = await ErpWeb.Services.MyCode.Utils.GetDTAsync($" SELECT D_nIndex FROM DBO.fn_ReturnUserSuperiorsFromDate(getDate(), {delObj.UpdatedBy.Value.ToString()}, {bcat.CreatedBy.Value.ToString()}) ",false,"","");
                        if (dtUserSuperiors == null || dtUserSuperiors.Rows.Count == 0 || dtUserSuperiors.Rows[0][0].ToString() == "0") throw new Exception("Record was not posted by you, your are neither the record creator nor a super user.");
                        dtUserSuperiors = null;
                    }
                    usrData = null;
                }
                conf = null;
            }

            // Returns the stored row, which EditBilledCustomerAttachmentType uses for the old
            // values.
            return bcat;
        }

        #endregion "BilledCustomerAttachmentType Delete"

        #endregion "BilledCustomerAttachmentType"

        #region "BilledPropertyAttachment"

        #region "BilledPropertyAttachment Insert"

        public static async Task<List<BilledPropertyAttachment>> BilledPropertyAttachmentInsert(BilledPropertyAttachment attachment)
        {
            await BusinessLogic.ValidateBeforePost(attachment, CrudAction.Create);

            string fields = "";
            string where = "";
            string value = "";
            string values = "";
            string updates = "";

            // BilledPropertyFK and Filename go into the match text, joined by " AND ". The other
            // columns go only into the field, value and update lists.
            value = valNull(attachment.BilledPropertyFK.ToString(CultureInfo.InvariantCulture), true);
            where += " AND BilledPropertyFK=" + value;
            values += ", " + value;
            fields += ", BilledPropertyFK";
            updates += ", BilledPropertyFK=" + value;

            value = valNull(attachment.Filename);
            where += " AND Filename=" + value;
            values += ", " + value;
            fields += ", Filename";
            updates += ", Filename=" + value;

            value = valNull(attachment.FileSize.ToString(), true);
            values += ", " + value;
            fields += ", FileSize";
            updates += ", FileSize=" + value;

            value = valNull(attachment.MimeType);
            values += ", " + value;
            fields += ", MimeType";
            updates += ", MimeType=" + value;

            value = valNull(attachment.Notes);
            values += ", " + value;
            fields += ", Notes";
            updates += ", Notes=" + value;

            value = valNull(attachment.AttachmentType.ToString(), true);
            values += ", " + value;
            fields += ", AttachmentType";
            updates += ", AttachmentType=" + value;

            value = valNull(attachment.CreatedBy.ToString(), true);
            values += ", " + value;
            fields += ", CreatedBy";
            updates += ", CreatedBy=" + value;

            value = valNull(ToDateString(attachment.CreatedOn));
            values += ", " + value;
            fields += ", CreatedOn";
            updates += ", CreatedOn=" + value;

            // UpdatedBy, UpdatedOn and IsDeleted are fixed to NULL, NULL and 0 on insert.
            value = "NULL";
            values += ", " + value;
            fields += ", UpdatedBy";
            updates += ", UpdatedBy=" + value;

            value = "NULL";
            values += ", " + value;
            fields += ", UpdatedOn";
            updates += ", UpdatedOn=" + value;

            value = "0";
            values += ", " + value;
            fields += ", IsDeleted";
            updates += ", IsDeleted=" + value;

            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ". The
            // Replace turns "=NULL" into " IS NULL": when the file name renders as NULL,
            // "BilledPropertyFK=5 AND Filename=NULL" becomes "BilledPropertyFK=5 AND Filename IS
            // NULL".
            SqlDataReader sqlDataReader = await I("BilledPropertyAttachment", fields.Substring(2), values.Substring(2), updates.Substring(2), where.Substring(5).Replace("=NULL", " IS NULL"));
            return DTO.BilledPropertyAttachment(sqlDataReader);
        }

        #endregion "BilledPropertyAttachment Insert"

        #endregion "BilledPropertyAttachment"
    }
}
