/*
 * Reads missing vehicle reports and reads, inserts, updates and deletes missing vehicle report
 * attachments, writing SQL with plain text literals. Post builds parallel column, value,
 * assignment and condition strings and passes them to Utils.I. Put and Delete first call
 * CheckMissingVehicleReportAttachment, which loads the stored row through a parameterized EntryID
 * query, compares SysRowVersion and applies the cross-user access rules. Put then sends only
 * changed columns to Utils.K, and Delete sends an EntryID condition to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region MissingVehicleReport

        /// <summary>
        /// sqlSuffix is appended after the paged query text, so IsFilterCondition must accept it
        /// before Utils.V runs.
        /// </summary>
        public static async Task<List<MissingVehicleReport>> MissingVehicleReport(string searchExpression, int PageNumber, int PageSize, string sqlSuffix)
        {
            if (!IsFilterCondition(sqlSuffix)) throw new Exception("Invalid filter");
            return DTO.MissingVehicleReport(await Utils.V(ErpWeb.Services.Models.MissingVehicleReport.ALL(searchExpression, PageNumber, PageSize) + sqlSuffix));
        }

        #endregion


        #region MissingVehicleReportAttachment

        public static async Task<List<MissingVehicleReportAttachment>> MissingVehicleReportAttachment()
        {
            return DTO.MissingVehicleReportAttachment(await Utils.V(ErpWeb.Services.Models.MissingVehicleReportAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// Selects attachments by EntryID with the id appended in invariant form. It names the
        /// table differently from the parameterized MissingVehicleReportAttachment(int) read at the
        /// end.
        /// </summary>
        public static async Task<List<MissingVehicleReportAttachment>> ListById(int id)
        {
            return DTO.MissingVehicleReportAttachment(await Utils.V(@"Select * from MissingVehicleReportAttachment where EntryID = " +
                                                                   id.ToString(
                                                                       CultureInfo.InvariantCulture)));
        }

        public static async Task<List<MissingVehicleReportAttachment>> Post(
            MissingVehicleReportAttachment missingVehicleReportAttachment)
        {
            await BusinessLogic.ValidateBeforePost(missingVehicleReportAttachment, Utils.CrudAction.Create);

            // sql collects column names, sqlv values, value assignments and col the match
            // condition, while fk holds the current formatted field. For example, a key of 5 and
            // file "a" give col " AND MissingVehicleReportFK=5 AND Filename='a'" if valNull quotes
            // text, and Substring(5) leaves "MissingVehicleReportFK=5 AND Filename='a'".
            string sql = "", sqlv = "", value = "", col = "", fk = "";
            fk = Utils.valNull(missingVehicleReportAttachment.MissingVehicleReportFK.ToString(CultureInfo.InvariantCulture), true);
            col = col + " AND MissingVehicleReportFK=" + fk;
            sqlv = sqlv + "," + fk;
            value = value + ",MissingVehicleReportFK=" + fk;
            sql += " ,MissingVehicleReportFK ";
            // Only the report key and Filename enter col; every other field is written but not
            // matched.
            fk = Utils.valNull(missingVehicleReportAttachment.Filename);
            col = col + " AND Filename=" + fk;
            sqlv = sqlv + "," + fk;
            value = value + ",Filename=" + fk;
            sql += " ,Filename ";
            fk = Utils.valNull(missingVehicleReportAttachment.FileSize.ToString(), true);
            sqlv = sqlv + "," + fk;
            value = value + ",FileSize=" + fk;
            sql += " ,FileSize ";
            fk = Utils.valNull(missingVehicleReportAttachment.MimeType);
            sqlv = sqlv + "," + fk;
            value = value + ",MimeType=" + fk;
            sql += " ,MimeType ";
            fk = Utils.valNull(missingVehicleReportAttachment.Notes);
            sqlv = sqlv + "," + fk;
            value = value + ",Notes=" + fk;
            sql += " ,Notes ";
            fk = Utils.valNull(missingVehicleReportAttachment.AttachmentType.ToString(), true);
            sqlv = sqlv + "," + fk;
            value = value + ",AttachmentType=" + fk;
            sql += " ,AttachmentType ";
            fk = Utils.valNull(missingVehicleReportAttachment.CreatedBy.ToString(), true);
            sqlv = sqlv + "," + fk;
            value = value + ",CreatedBy=" + fk;
            sql += " ,CreatedBy ";
            fk = Utils.valNull(Utils.ToDateString(missingVehicleReportAttachment.CreatedOn));
            sqlv = sqlv + "," + fk;
            value = value + ",CreatedOn=" + fk;
            sql += " ,CreatedOn ";
            // New attachments always start with null UpdatedBy and UpdatedOn and an IsDeleted of
            // 0, whatever the object holds.
            fk = "null";
            sqlv = sqlv + "," + fk;
            value = value + ",UpdatedBy=" + fk;
            sql += " ,UpdatedBy ";
            fk = "null";
            sqlv = sqlv + "," + fk;
            value = value + ",UpdatedOn=" + fk;
            sql += " ,UpdatedOn ";
            fk = "0";
            sqlv = sqlv + "," + fk;
            value = value + ",IsDeleted=" + fk;
            sql += " ,IsDeleted ";
            // Each list begins with its separator: sql with " ," (two characters), sqlv and value
            // with ",". The Substring calls strip these, and any "Changed," text is removed from
            // the condition.
            return DTO.MissingVehicleReportAttachment(
                await Utils.I("MissingVehicleReportAttachment", sql.Substring(2), sqlv.Substring(1),
                    value.Substring(1), col.Substring(5).Replace("Changed,", "")));
        }

        public static async Task<List<MissingVehicleReportAttachment>> Put(
            MissingVehicleReportAttachment missingVehicleReportAttachment)
        {
            await BusinessLogic.ValidateBeforePost(missingVehicleReportAttachment, Utils.CrudAction.Edit);

            MissingVehicleReportAttachment missingVehicleReportAttachmentOld = null;
            string sql = "", col = "", fk = "";
            // Throws before any SQL is built if the row is gone, stale or not accessible to this
            // user.
            missingVehicleReportAttachmentOld =
                await CheckMissingVehicleReportAttachment(missingVehicleReportAttachment);

            // The WHERE text is just ",EntryID=" plus the id, and Substring(1) later turns it into
            // "EntryID=7" for id 7.
            fk = Utils.valNull(missingVehicleReportAttachment.EntryID.ToString(CultureInfo.InvariantCulture), true);
            col = col + ",EntryID=" + fk;
            fk = Utils.valNull(missingVehicleReportAttachment.MissingVehicleReportFK.ToString(CultureInfo.InvariantCulture), true);
            string fkOld = Utils.valNull(missingVehicleReportAttachmentOld.MissingVehicleReportFK.ToString(CultureInfo.InvariantCulture), true);
            // Equals on two strings compares their text, so a field is added only when its
            // formatted value differs from the stored one.
            if (!Equals(fk, fkOld)) sql = sql + ",MissingVehicleReportFK=" + fk;
            fk = Utils.valNull(missingVehicleReportAttachment.Filename);
            fkOld = Utils.valNull(missingVehicleReportAttachmentOld.Filename);
            if (!Equals(fk, fkOld)) sql = sql + ",Filename=" + fk;
            fk = Utils.valNull(missingVehicleReportAttachment.FileSize.ToString(), true);
            fkOld = Utils.valNull(missingVehicleReportAttachmentOld.FileSize.ToString(), true);
            if (!Equals(fk, fkOld)) sql = sql + ",FileSize=" + fk;
            fk = Utils.valNull(missingVehicleReportAttachment.MimeType);
            fkOld = Utils.valNull(missingVehicleReportAttachmentOld.MimeType);
            if (!Equals(fk, fkOld)) sql = sql + ",MimeType=" + fk;
            fk = Utils.valNull(missingVehicleReportAttachment.Notes);
            fkOld = Utils.valNull(missingVehicleReportAttachmentOld.Notes);
            if (!Equals(fk, fkOld)) sql = sql + ",Notes=" + fk;
            fk = Utils.valNull(missingVehicleReportAttachment.AttachmentType.ToString(), true);
            fkOld = Utils.valNull(missingVehicleReportAttachmentOld.AttachmentType.ToString(), true);
            if (!Equals(fk, fkOld)) sql = sql + ",AttachmentType=" + fk;
            fk = Utils.valNull(missingVehicleReportAttachment.UpdatedBy.ToString(), true);
            fkOld = Utils.valNull(missingVehicleReportAttachmentOld.UpdatedBy.ToString(), true);
            if (!Equals(fk, fkOld)) sql = sql + ",UpdatedBy=" + fk;
            fk = Utils.valNull(Utils.ToDateString(missingVehicleReportAttachment.UpdatedOn));
            fkOld = Utils.valNull(Utils.ToDateString(missingVehicleReportAttachmentOld.UpdatedOn));
            if (!Equals(fk, fkOld)) sql = sql + ",UpdatedOn=" + fk;
            fk = Utils.valNull(missingVehicleReportAttachment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            fkOld = Utils.valNull(missingVehicleReportAttachmentOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (!Equals(fk, fkOld)) sql = sql + ",IsDeleted=" + fk;
            // With no changed fields, Put returns null and sends no update.
            if (sql == "") return null;
            return DTO.MissingVehicleReportAttachment(
                await Utils.K("MissingVehicleReportAttachment", sql.Substring(1), col.Substring(1).Replace("Changed,", "")));
        }

        /// <summary>
        /// Returns the integer that Utils.M reports for the EntryID condition, after validation and
        /// the stored-row checks.
        /// </summary>
        public static async Task<int> Delete(MissingVehicleReportAttachment missingVehicleReportAttachment)
        {
            await BusinessLogic.ValidateBeforePost(missingVehicleReportAttachment, Utils.CrudAction.Delete);

            MissingVehicleReportAttachment missingVehicleReportAttachmentOld = null;
            string sql = "", sqlv = "";
            // Called for its checks; a stale or inaccessible row throws here, and nothing is
            // deleted.
            missingVehicleReportAttachmentOld =
                await CheckMissingVehicleReportAttachment(missingVehicleReportAttachment);

            sqlv = missingVehicleReportAttachment.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sqlv)) sqlv = "0";
            // A leading comma is added and then stripped by Substring(1), so the condition becomes
            // "EntryID=7" for id 7.
            sql = sql + ",EntryID=" + sqlv;

            var noOfRows = await Utils.M("MissingVehicleReportAttachment",
                sql.Substring(1).Replace("Changed,", ""));
            return noOfRows;
        }

        /// <summary>
        /// Shared by Put and Delete. It requires exactly one stored row and the same SysRowVersion,
        /// then checks cross-user access only when both user ids are present and differ.
        /// </summary>
        private static async Task<MissingVehicleReportAttachment> CheckMissingVehicleReportAttachment(
            MissingVehicleReportAttachment missingVehicleReportAttachment)
        {
            var missingVehicleReportAttachments =
                await CRUD.MissingVehicleReportAttachment(missingVehicleReportAttachment.EntryID);
            if (missingVehicleReportAttachments == null || missingVehicleReportAttachments.Count != 1)
                throw new Exception("Bad key in system: 'MissingVehicleReportAttachment'");
            var current = missingVehicleReportAttachments[0];
            if (current.SysRowVersion != missingVehicleReportAttachment.SysRowVersion)
                throw new Exception("You have an older record. Please pull the new one");

            if (missingVehicleReportAttachment.UpdatedBy.HasValue &&
                current.CreatedBy.HasValue &&
                current.CreatedBy.Value != missingVehicleReportAttachment.UpdatedBy.Value)
            {
                // A matching active config entry for the editor returns the stored row at once,
                // skipping the later lookups.
                var user =
                    await DTO.Config(
                        "WHERE ConfigName LIKE 'ManageUsers_AllowViewingOfOthersData' AND ConfigValue = " +
                        missingVehicleReportAttachment
                            .UpdatedBy
                            .Value.ToString() + " And Active = 1");
                if (user != null && user.Count > 0) return current;

                // Session values default to an empty string here, unlike the token default used in
                // the attachment-type checks.
                var userdata = await DTO.UserData("Where UserPK = " +
                                                  Utils.GetSessionValue(Sessions.UserEntryID, "") +
                                                  " And SessionID= " + Utils.GetSessionValue(Sessions.SessionID, "") +
                                                  " And Active =1 And EntryID= " + current.CreatedBy.Value.ToString() +
                                                  " And AttachmentType = " + 1.ToString() +
                                                  " And AuthType = " + 1.ToString());
                // The final lookup runs only for an active, undeleted creator; any other result
                // lets the change go ahead.
                if (userdata != null && userdata.Count > 0 && userdata[0].IsActive && !userdata[0].IsDeleted)
                {
                    var lookup =
                        await Utils.GetDTAsync("WEB_MissingVehicleReport_MVREntry WHERE EntryID = " + missingVehicleReportAttachment.UpdatedBy.Value.ToString() + " AND SpID = " + current.CreatedBy.Value.ToString() + " AND IsDeleted = 0", false, "", "");
                    // Access is refused when the lookup returns nothing or its first cell is "0".
                    if (lookup == null || lookup.Rows.Count == 0 || lookup.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("this data is not in your extend");
                    }
                }
            }

            return current;
        }
        #endregion

        public static async Task<List<MissingVehicleReportAttachment>> MissingVehicleReportAttachment(int EntryID)
        {
            return DTO.MissingVehicleReportAttachment(await Utils.V("SELECT * FROM [dbo].[tbMissingVehicleReportAttachment] WHERE EntryID = @EntryID", new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
    }
}
