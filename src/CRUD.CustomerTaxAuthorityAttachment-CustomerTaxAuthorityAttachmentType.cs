/*
 * Creates, reads, edits and deletes CustomerTaxAuthorityAttachmentType rows, and reads a page of
 * CustomerTaxAuthorityAttachment rows. Edit and Delete first call the READ overload
 * CustomerTaxAuthorityAttachmentType(oItem). That overload throws Messages.RecordAlreadyDeleted,
 * RecordAlreadyModified or RecordIsLocked, so a stale or locked row never reaches Utils.K or
 * Utils.M. Create passes column, value, assignment and match strings to Utils.I. Edit sends only
 * the columns that changed and returns null when none did.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Web.Mvc;
using System.Web.UI;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "ALL"
        /// <summary>
        /// Where goes to ALL as given. OrderBy is appended raw only after IsFilterCondition accepts
        /// it.
        /// </summary>
        public static async Task<List<CustomerTaxAuthorityAttachment>> CustomerTaxAuthorityAttachment(string Where, int Offset, int Limit, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CustomerTaxAuthorityAttachment.ALL(Where, Offset, Limit) + OrderBy);
            return DTO.CustomerTaxAuthorityAttachment(DR);
        }
        #endregion
        #region "ALLPAGING"
        public static async Task<List<CustomerTaxAuthorityAttachmentType>> CustomerTaxAuthorityAttachmentType()
        {
            SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CustomerTaxAuthorityAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.CustomerTaxAuthorityAttachmentType(DR);
        }
        #endregion
        #region "ALLWHERE"
        public static async Task<List<CustomerTaxAuthorityAttachmentType>> CustomerTaxAuthorityAttachmentType(int EntryID)
        {
            // Reads the single row by EntryID straight from the table, with no paging columns.
            SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM dbo.CustomerTaxAuthorityAttachmentType WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CustomerTaxAuthorityAttachmentType(DR);
        }
        #endregion
        #region "CREATE"
        /// <summary>
        /// b holds the column names, d the values and z the "col=value" pairs, each built with a
        /// leading ",". n is a match condition on the type name only.
        /// </summary>
        public static async Task<List<CustomerTaxAuthorityAttachmentType>> Create(CustomerTaxAuthorityAttachmentType oItem)
        {
            // validate the prerequisites
            await BusinessLogic.ValidateBeforePost(oItem, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            string d, b, l, n, z;
            d = "";
            b = "";
            l = "";
            n = "";
            z = "";

            // sql
            l = ErpWeb.Services.MyCode.Utils.valNull(oItem.CustomerTaxAuthorityAttachmentTypeName);
            b = b + ",CustomerTaxAuthorityAttachmentTypeName";
            n = n + " AND CustomerTaxAuthorityAttachmentTypeName=" + l;
            d = d + "," + l;
            z = z + ",CustomerTaxAuthorityAttachmentTypeName=" + l;

            l = ErpWeb.Services.MyCode.Utils.valNull(oItem.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            b = b + ",IsRequired";
            d = d + "," + l;
            z = z + ",IsRequired=" + l;

            l = ErpWeb.Services.MyCode.Utils.valNull(oItem.CreatedBy.ToString(), true);
            b = b + ",CreatedBy";
            d = d + "," + l;
            z = z + ",CreatedBy=" + l;

            l = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oItem.CreatedOn));
            b = b + ",CreatedOn";
            d = d + "," + l;
            z = z + ",CreatedOn=" + l;

            // UpdatedBy and UpdatedOn are written as null, and IsDeleted as 0, whatever oItem
            // carries.
            l = "null";
            b = b + ",UpdatedBy";
            d = d + "," + l;
            z = z + ",UpdatedBy=" + l;

            l = "null";
            b = b + ",UpdatedOn";
            d = d + "," + l;
            z = z + ",UpdatedOn=" + l;

            l = "0";
            b = b + ",IsDeleted";
            d = d + "," + l;
            z = z + ",IsDeleted=" + l;

            // insert
            SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.I("CustomerTaxAuthorityAttachmentType", b.Substring(1), d.Substring(1), z.Substring(1), n.Substring(5).Replace("=null", "=NULL"));
            return DTO.CustomerTaxAuthorityAttachmentType(DR);
        }
        #endregion
        #region "DELETE"
        public static async Task<int> Delete(CustomerTaxAuthorityAttachmentType oItem)
        {
            // validate the prerequisites
            await BusinessLogic.ValidateBeforePost(oItem, ErpWeb.Services.MyCode.Utils.CrudAction.Delete);

            string d, b;
            d = "";
            b = "";

            // compare
            CustomerTaxAuthorityAttachmentType oTmp;
            // Awaited for its exceptions, so a deleted, modified or locked row stops the delete;
            // the returned copy is not read here.
            oTmp = await CRUD.CustomerTaxAuthorityAttachmentType(oItem);

            // sql
            b = oItem.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(b)) b = "null";
            d = d + " AND EntryID=" + b;

            // update
            int tbl = await ErpWeb.Services.MyCode.Utils.M("CustomerTaxAuthorityAttachmentType", d.Substring(5).Replace("=null", "=NULL"));
            return tbl;
        }
        #endregion
        #region "READ"
        /// <summary>
        /// Returns the stored row only when it exists exactly once with the caller's SysRowVersion.
        /// When the updater differs from the creator, a further permission check may throw
        /// RecordIsLocked.
        /// </summary>
        public static async Task<CustomerTaxAuthorityAttachmentType> CustomerTaxAuthorityAttachmentType(CustomerTaxAuthorityAttachmentType oItem)
        {
            // retrieve a specific record
            var oSql = await ErpWeb.Services.Models.CRUD.CustomerTaxAuthorityAttachmentType(oItem.EntryID);

            // double check, as the update will overwrite in case SysRowVersion did not match
            if (oSql == null || (oSql.Count != 1)) throw new Exception(Messages.RecordAlreadyDeleted);
            CustomerTaxAuthorityAttachmentType oCurrentItem = oSql[0];

            // compare checksum
            if (!(oCurrentItem.SysRowVersion == oItem.SysRowVersion)) throw new Exception(Messages.RecordAlreadyModified);

            // that if condition is to avoid locked records being modified by others
            if (oItem.UpdatedBy != null && oCurrentItem.CreatedBy != null && oCurrentItem.CreatedBy.Value != oItem.UpdatedBy.Value)
            {
                // Any Config row whose EntryKey equals the updater id skips the remaining checks.
                var SimulateUpdatedUser = await DTO.Config("SELECT TOP 1 * FROM Config WHERE EntryKey =" + oItem.UpdatedBy.Value.ToString() + "");

                if (SimulateUpdatedUser == null || SimulateUpdatedUser.Count == 0)
                {
                    // A SELECT with no FROM clause that builds one row from the session user
                    // (through dbo.fMyGlobalUserConnection), the session id, the creator id and
                    // the literals IsActive 1 and IsDeleted 0.
                    var SimulateCurrentUser = await DTO.UserData("SELECT dbo.fMyGlobalUserConnection(" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ") AS EntryKey, '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + "' AS SessionID, " + oCurrentItem.CreatedBy.Value.ToString() + " AS UserEntryID, " + 1.ToString() + " AS IsActive, 0 AS IsDeleted, " + 1.ToString());

                    if ((SimulateCurrentUser != null) && (SimulateCurrentUser.Count > 0) && (SimulateCurrentUser[0].IsActive && !SimulateCurrentUser[0].IsDeleted)) // check for deleted users
                    {
                        // dbo.fMyPermission receives the updater id first and the creator id
                        // second.
                        var tbl = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT MyClaim=dbo.fMyPermission(" + oItem.UpdatedBy.Value.ToString() + "," + oCurrentItem.CreatedBy.Value.ToString() + ")");
                        if ((tbl == null) || (tbl.Rows.Count == 0) || (tbl.Rows[0][0].ToString() == "0")) throw new Exception(Messages.RecordIsLocked); // cannot modify items of other users when UPDATE_OTHER_USER is denied
                    }
                }
            }

            // exit
            return oCurrentItem;
        }
        #endregion
        #region "UPDATE"
        /// <summary>
        /// Sends only the columns whose literal differs from the row loaded by the READ overload,
        /// keyed by EntryID. CreatedBy and CreatedOn are never compared, so they are never changed
        /// here.
        /// </summary>
        public static async Task<List<CustomerTaxAuthorityAttachmentType>> Edit(CustomerTaxAuthorityAttachmentType oItem)
        {
            // validate the prerequisites
            await BusinessLogic.ValidateBeforePost(oItem, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string d, l, n, z;
            d = "";
            l = "";
            n = "";
            z = "";

            // compare
            CustomerTaxAuthorityAttachmentType oTmp;
            oTmp = await CRUD.CustomerTaxAuthorityAttachmentType(oItem);

            // sql
            l = ErpWeb.Services.MyCode.Utils.valNull(oItem.EntryID.ToString(CultureInfo.InvariantCulture), true);
            n = n + " AND EntryID=" + l;

            l = ErpWeb.Services.MyCode.Utils.valNull(oItem.CustomerTaxAuthorityAttachmentTypeName);
            z = ErpWeb.Services.MyCode.Utils.valNull(oTmp.CustomerTaxAuthorityAttachmentTypeName);
            // Compared as SQL literal text; for example, the same name on both sides leaves d
            // unchanged, and the column is not sent.
            if (l != z)
            {
                d = d + ",CustomerTaxAuthorityAttachmentTypeName=" + l;
            }

            l = ErpWeb.Services.MyCode.Utils.valNull(oItem.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            z = ErpWeb.Services.MyCode.Utils.valNull(oTmp.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (l != z)
            {
                d = d + ",IsRequired=" + l;
            }

            l = ErpWeb.Services.MyCode.Utils.valNull(oItem.UpdatedBy.ToString(), true);
            z = ErpWeb.Services.MyCode.Utils.valNull(oTmp.UpdatedBy.ToString(), true);
            if (l != z)
            {
                d = d + ",UpdatedBy=" + l;
            }

            l = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oItem.UpdatedOn));
            z = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oTmp.UpdatedOn));
            if (l != z)
            {
                d = d + ",UpdatedOn=" + l;
            }

            l = ErpWeb.Services.MyCode.Utils.valNull(oItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            z = ErpWeb.Services.MyCode.Utils.valNull(oTmp.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (l != z)
            {
                d = d + ",IsDeleted=" + l;
            }

            // update
            if (d == "") return null;
            // Substring(1) removes the leading "," of the SET list, and Substring(5) removes the "
            // AND " before "EntryID=n".
            SqlDataReader DR = await ErpWeb.Services.MyCode.Utils.K("CustomerTaxAuthorityAttachmentType", d.Substring(1), n.Substring(5).Replace("=null", "=NULL"));
            return DTO.CustomerTaxAuthorityAttachmentType(DR);
        }
        #endregion
    }
}
