/*
 * Reads, checks, deletes and edits VesselAttachment rows by building SQL text, running it through
 * Utils and turning the results into VesselAttachment lists with DTO.VesselAttachment. The select
 * overloads differ only in how they build the query text: a first page, one EntryID, a stored
 * procedure call, a caller's page, or ALL text with an added condition or order clause.
 * DeleteAsync and EditAsync both run BusinessLogic.ValidateBeforePost and then ValidateAsync
 * before writing anything. ValidateAsync confirms the row exists, that its SysRowVersion still
 * matches, and that the updating user may change another user's entry.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Data;
using System.Linq;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Globalization;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// VesselAttachment data access
    /// </summary>
    public partial class VesselAttachment
    {
        /// <summary>
        /// VesselAttachment CRUD object for Async Web methods
        /// </summary>
        public class CRUD
        {
            /// <summary>
            /// VesselAttachment select of the first page of rows
            /// </summary>
            public static async System.Threading.Tasks.Task<List<VesselAttachment>> VesselAttachment()
            {
                // Passes an empty ordering with the default page number and page size, so it is
                // the same query as the paged overload with those arguments.
                return DTO.VesselAttachment(await Utils.V(ErpWeb.Services.Models.VesselAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            }
            /// <summary>
            /// VesselAttachment select by EntryID
            /// </summary>
            public static async System.Threading.Tasks.Task<List<VesselAttachment>> VesselAttachment(int EntryID)
            {
                // The invariant culture keeps the number's text the same whatever the server
                // culture is.
                return DTO.VesselAttachment(await Utils.V("select * from VesselAttachment where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
            }
            /// <summary>
            /// VesselAttachment select validating the passed parameters are the right data type
            /// </summary>
            public static async System.Threading.Tasks.Task<List<VesselAttachment>> VesselAttachment(string colName, string colValue)
            {
                // The first argument must be "seek_all" in any letter case or must parse as an
                // int: "3" passes and "Name" throws. A null colName throws from ToLower before
                // either check runs.
                if (colName.ToLower() != "seek_all" && (!int.TryParse(colName, out _)))
                {
                    throw new Exception("CRUD Select Stored Procedure First Input Parameter is invalid");
                }
                // A colValue of 251 characters throws, but "seek_all" in any case skips the length
                // check.
                if (colValue.ToLower() != "seek_all" && colValue.Length > 250)
                {
                    throw new Exception("CRUD Select Stored Procedure Second Input Parameter is larger than 250 characters");
                }

                // colName is joined as-is after the procedure name, which the integer check above
                // allows, while colValue goes through Utils.SingleQuotesExceptNull first.
                return DTO.VesselAttachment(await Utils.V("exec spVesselAttachment " + colName + ", " + Utils.SingleQuotesExceptNull(colValue)));
            }
            /// <summary>
            /// VesselAttachment select of one page of rows
            /// </summary>
            public static async System.Threading.Tasks.Task<List<VesselAttachment>> VesselAttachment(string colOrder, int start, int length)
            {
                // start and length go into the same argument positions that the first overload
                // fills with the default page number and page size.
                return DTO.VesselAttachment(await Utils.V(ErpWeb.Services.Models.VesselAttachment.ALL(colOrder, start, length)));
            }
            /// <summary>
            /// VesselAttachment select with an added column filter
            /// </summary>
            public static async System.Threading.Tasks.Task<List<VesselAttachment>> VesselAttachment(string col, string colName, int colValue, int EntryID, int ParentID)
            {
                // colName is checked with CRUD.IsColumnName because it is joined into the SQL as a
                // column name, and a failed check throws ArgumentException naming the parameter.
                if (!ErpWeb.Services.Models.CRUD.IsColumnName(colName)) throw new ArgumentException("Invalid column name.", nameof(colName));
                // Adds one more condition to the ALL text, so colName "VesselFK" with colValue 7
                // appends " and VesselFK = 7".
                return DTO.VesselAttachment(await Utils.V(ErpWeb.Services.Models.VesselAttachment.ALL(col, EntryID, ParentID) + " and " + colName + " = " + colValue.ToString(CultureInfo.InvariantCulture)));
            }
            /// <summary>
            /// VesselAttachment select with an appended order clause
            /// </summary>
            public static async System.Threading.Tasks.Task<List<VesselAttachment>> VesselAttachment(string col, int EntryID, int ParentID, string colOrder)
            {
                // colOrder is joined straight after the ALL text with no separator, so it must
                // bring its own leading space, and it must pass CRUD.IsFilterCondition first.
                if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(colOrder)) throw new Exception("Invalid filter");
                return DTO.VesselAttachment(await Utils.V(ErpWeb.Services.Models.VesselAttachment.ALL(col, EntryID, ParentID) + colOrder));
            }
            /// <summary>
            /// VesselAttachment CRUD Validation on VesselAttachment Edit or Delete before posting
            /// </summary>
            public static async System.Threading.Tasks.Task<VesselAttachment> ValidateAsync(VesselAttachment BEA)
            {
                // Reuses the EntryID select, so the record is read again from the database instead
                // of trusting the caller's copy.
                List<VesselAttachment> objVesselAttachment = await VesselAttachment(BEA.EntryID);
                // Both no row and more than one row count as failure.
                if (objVesselAttachment == null || objVesselAttachment.Count != 1) throw new Exception("This record does not exists");

                VesselAttachment dbBEA = objVesselAttachment[0];
                // If the caller's SysRowVersion differs from the stored one, the row changed after
                // it was loaded and the post is refused.
                if (dbBEA.SysRowVersion != BEA.SysRowVersion) throw new Exception("This record has been modified by another user after you had loaded it, please reload to check the latest changes.");

                // The permission chain runs only when both user IDs are present and they differ.
                // Editing your own entry, or having either ID null, skips it.
                if (BEA.UpdatedBy.HasValue && dbBEA.CreatedBy.HasValue && dbBEA.CreatedBy.Value != BEA.UpdatedBy.Value)
                {
                    // An active, undeleted 'Edit Self Entry' config row for the updating user lets
                    // them through without the further checks.
                    List<Config> objConfig = await DTO.Config(" and FKEntityId = " + BEA.UpdatedBy.Value.ToString() + " and Parameter in ('Edit Self Entry') and IsActive=1 and IsDeleted=0");
                    if (objConfig == null || objConfig.Count == 0)
                    {
                        // Without that config, it looks for a UserData row linking the current
                        // session's user entry and session ID to the record's creator, with both
                        // Parent and Child HRStatusFK equal to 1.
                        List<UserData> objUserData = await DTO.UserData(" and UserEntry.EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " and SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "' and Child.EntryID = " + dbBEA.CreatedBy.Value.ToString() + " and Child.HRStatusFK = " + 1 + " and Parent.HRStatusFK = " + 1);
                        // The task check below runs only when that link exists and is active and
                        // not deleted. If it is missing, nothing more is checked and the stored
                        // record is returned.
                        if (objUserData != null && objUserData.Count > 0 && objUserData[0].IsActive && !objUserData[0].IsDeleted)
                        {
                            // The first cell of myTask's result decides. A null table, no rows, or
                            // "N" all block the post.
                            DataTable dataTable = await Utils.GetDTAsync("select * from myTask('CURD Self Entry in VesselAttachment', " + BEA.UpdatedBy.Value.ToString() + ", " + dbBEA.CreatedBy.Value.ToString() + ")", false, "", "");
                            if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == "N")
                            {
                                throw new Exception("User Roles are preventing you to take updateing this Type.");
                            }
                        }
                    }
                }

                // Returns the database copy, which EditAsync uses as the baseline for finding
                // changed columns.
                return dbBEA;
            }
            /// <summary>
            /// VesselAttachment CRUD Delete
            /// </summary>
            public static async System.Threading.Tasks.Task<int> DeleteAsync(VesselAttachment BEA)
            {
                // Business-rule validation runs before the existence, version and permission
                // checks in ValidateAsync.
                await BusinessLogic.ValidateBeforePost(BEA, Utils.CrudAction.Delete);
                string strALog = "";
                string strWhereIdentity = "";
                await ValidateAsync(BEA);

                strWhereIdentity = BEA.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(strWhereIdentity)) strWhereIdentity = "null";
                // The clause starts with " and ", so Substring(5) leaves, for example, "EntryID =
                // 42".
                strALog = strALog + " and EntryID = " + strWhereIdentity;
                // The text "Null" is removed from the clause before it is passed to Utils.M with
                // the table name, and the int result is returned unchanged.
                return await Utils.M("VesselAttachment", strALog.Substring(5).Replace("Null", ""));
            }
            /// <summary>
            /// VesselAttachment CRUD Edit, posting only the changed columns
            /// </summary>
            public static async System.Threading.Tasks.Task<List<VesselAttachment>> EditAsync(VesselAttachment BEA)
            {
                await BusinessLogic.ValidateBeforePost(BEA, Utils.CrudAction.Edit);
                string strSPLog = "";
                string strALog = "";
                string strOldVal = "";
                string strNewVal = "";
                VesselAttachment ExistingBEA = await ValidateAsync(BEA);

                // The key clause is built the same way as in DeleteAsync and is used to address
                // the row being updated.
                strOldVal = Utils.valNull(BEA.EntryID.ToString(CultureInfo.InvariantCulture), true);
                strALog = strALog + " and EntryID = " + strOldVal;
                // Despite the names, strOldVal holds the caller's incoming value and strNewVal the
                // stored one. When they differ, ",Column:incoming" is appended, so a VesselFK
                // changed from 3 to 5 adds ",VesselFK:5".
                strOldVal = Utils.valNull(BEA.VesselFK.ToString(CultureInfo.InvariantCulture), true);
                strNewVal = Utils.valNull(ExistingBEA.VesselFK.ToString(CultureInfo.InvariantCulture), true);
                if (strOldVal != strNewVal) strSPLog = strSPLog + ",VesselFK:" + strOldVal;
                strOldVal = Utils.valNull(BEA.Filename);
                strNewVal = Utils.valNull(ExistingBEA.Filename);
                if (strOldVal != strNewVal) strSPLog = strSPLog + ",Filename:" + strOldVal;
                strOldVal = Utils.valNull(BEA.FileSize.ToString(), true);
                strNewVal = Utils.valNull(ExistingBEA.FileSize.ToString(), true);
                if (strOldVal != strNewVal) strSPLog = strSPLog + ",FileSize:" + strOldVal;
                strOldVal = Utils.valNull(BEA.MimeType);
                strNewVal = Utils.valNull(ExistingBEA.MimeType);
                if (strOldVal != strNewVal) strSPLog = strSPLog + ",MimeType:" + strOldVal;
                strOldVal = Utils.valNull(BEA.Notes);
                strNewVal = Utils.valNull(ExistingBEA.Notes);
                if (strOldVal != strNewVal) strSPLog = strSPLog + ",Notes:" + strOldVal;
                strOldVal = Utils.valNull(BEA.AttachmentType.ToString(), true);
                strNewVal = Utils.valNull(ExistingBEA.AttachmentType.ToString(), true);
                if (strOldVal != strNewVal) strSPLog = strSPLog + ",AttachmentType:" + strOldVal;
                strOldVal = Utils.valNull(BEA.UpdatedBy.ToString(), true);
                strNewVal = Utils.valNull(ExistingBEA.UpdatedBy.ToString(), true);
                if (strOldVal != strNewVal) strSPLog = strSPLog + ",UpdatedBy:" + strOldVal;
                // Dates are compared as the text from Utils.ToDateString, so values that give the
                // same text count as unchanged.
                strOldVal = Utils.valNull(Utils.ToDateString(BEA.UpdatedOn));
                strNewVal = Utils.valNull(Utils.ToDateString(ExistingBEA.UpdatedOn));
                if (strOldVal != strNewVal) strSPLog = strSPLog + ",UpdatedOn:" + strOldVal;
                strOldVal = Utils.valNull(BEA.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                strNewVal = Utils.valNull(ExistingBEA.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (strOldVal != strNewVal) strSPLog = strSPLog + ",IsDeleted:" + strOldVal;

                // Only differing columns are posted. If nothing changed, no write is made.
                if (strSPLog != "")
                {
                    // Utils.K gets the table name, the list of changed columns and the key clause
                    // with "Null" removed, and DTO.VesselAttachment turns its reader into the
                    // result list.
                    SqlDataReader dataReader = await Utils.K("VesselAttachment", strSPLog.Substring(2), strALog.Substring(5).Replace("Null", ""));
                    return DTO.VesselAttachment(dataReader);
                }
                // Callers must handle null, which means every compared column matched the stored
                // record.
                return null;
            }
        }
    }
}
