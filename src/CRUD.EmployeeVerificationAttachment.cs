/*
 * Reads employee verification attachments and holds the load and delete steps used by
 * CRUD.UpdateAsync and CRUD.DeleteAsync, plus an insert for attachment types. Reads pass SQL text
 * to Utils.V and map the reader with DTO.EmployeeVerificationAttachment.
 * EmployeeVerificationAttachment_Load is the gate before a write. It requires one row by EntryID
 * and an equal SysRowVersion; when another user updates, a config query and then a
 * stored-procedure access check follow. EmployeeVerificationAttachment_Verify validates for
 * Delete, runs that gate, then passes the key condition to Utils.M.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using System.Web;


using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Default page from ALL, with empty text and the Utils page defaults.
        /// </summary>
        public static async Task<List<EmployeeVerificationAttachment>> EmployeeVerificationAttachment()
        {
            SqlDataReader drl = await Utils.V(Models.EmployeeVerificationAttachment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.EmployeeVerificationAttachment(drl);
        }




        /// <summary>
        /// EntryID must parse as an int unless it is "null" ignoring case. FindText may hold at
        /// most 250 characters unless it is "null". A null argument throws at ToLower before either
        /// check, and TOP 100 caps the rows returned.
        /// </summary>
        public static async Task<List<EmployeeVerificationAttachment>> EmployeeVerificationAttachment(string EntryID, string FindText)
        {
            if (EntryID.ToLower() != null && EntryID.ToLower() != "null")
            {
                if (!int.TryParse(EntryID, out int result))
                    throw new Exception("[CRUD.EmployeeVerificationAttachment.EmployeeVerificationAttachment_Load] Identifier(EntryID) must be in numbert string format or null or empty string.");
            }

            if (FindText.ToLower() != null && FindText.ToLower() != "null")
            {
                if (FindText.Length > 250)
                    throw new Exception("[CRUD.EmployeeVerificationAttachment.EmployeeVerificationAttachment_Load] Length of FindText must be equal or less than 250 characters. This is to prevent buffer overflow attacks (hacking).");
            }

            // EntryID is appended exactly as passed, and FindText goes through
            // Utils.SingleQuotesExceptNull after the spaces.
            SqlDataReader drl = await Utils.V("SELECT TOP 100 * FROM [Employee].[EmployeeVerificationAttachment] WHERE [EntryID] = " + EntryID + "   " + Utils.SingleQuotesExceptNull(FindText));
            return DTO.EmployeeVerificationAttachment(drl);
        }

        /// <summary>
        /// Paged read that passes FindText, the page number and the page size straight to ALL.
        /// </summary>
        public static async Task<List<EmployeeVerificationAttachment>> EmployeeVerificationAttachment(string FindText, int PageNumber, int RowspPage)
        {
            SqlDataReader drl = await Utils.V(Models.EmployeeVerificationAttachment.ALL(FindText, PageNumber, RowspPage));
            return DTO.EmployeeVerificationAttachment(drl);
        }

        /// <summary>
        /// WhereClauseBelongsTo must pass IsFilterCondition and is then used as the prefix for
        /// EntryID. For example, "ev" with 5 appends " and ev.EntryID =5".
        /// </summary>
        public static async Task<List<EmployeeVerificationAttachment>> EmployeeVerificationAttachment(string PartOfSQLWHEREClause, string WhereClauseBelongsTo, int xEmployeeID, int PageNumber, int RowspPage)
        {
            if (!IsFilterCondition(WhereClauseBelongsTo)) throw new Exception("Invalid filter");
            SqlDataReader drl = await Utils.V(Models.EmployeeVerificationAttachment.ALL(PartOfSQLWHEREClause, PageNumber, RowspPage) + " and " + WhereClauseBelongsTo + ".EntryID =" + xEmployeeID.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeeVerificationAttachment(drl);
        }

        /// <summary>
        /// AdditionalWhereClause is appended directly after the ALL text once IsFilterCondition
        /// accepts it.
        /// </summary>
        public static async Task<List<EmployeeVerificationAttachment>> EmployeeVerificationAttachment(string PartOfSQLWHEREClause, int PageNumber, int RowspPage, string AdditionalWhereClause)
        {
            if (!IsFilterCondition(AdditionalWhereClause)) throw new Exception("Invalid filter");
            SqlDataReader drl = await Utils.V(Models.EmployeeVerificationAttachment.ALL(PartOfSQLWHEREClause, PageNumber, RowspPage) + AdditionalWhereClause);
            return DTO.EmployeeVerificationAttachment(drl);
        }

        /// <summary>
        /// Key lookup that EmployeeVerificationAttachment_Load uses; that method requires exactly
        /// one row back.
        /// </summary>
        public static async Task<List<EmployeeVerificationAttachment>> EmployeeVerificationAttachment(int EntryID)
        {
            SqlDataReader drl = await Utils.V("SELECT TOP 100 * FROM [Employee].[EmployeeVerificationAttachment] WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.EmployeeVerificationAttachment(drl);
        }



        /// <summary>
        /// Deletes one attachment. Validation for Delete runs first, then
        /// EmployeeVerificationAttachment_Load throws if the row is gone, its version changed or
        /// access is refused.
        /// </summary>
        public static async Task<int> EmployeeVerificationAttachment_Verify(EmployeeVerificationAttachment qb)
        {
            await BusinessLogic.ValidateBeforePost(qb, Utils.CrudAction.Delete);

            string strSQL = "";
            string EntryID = "";
            EmployeeVerificationAttachment val = await EmployeeVerificationAttachment_Load(qb);

            //Delete self
            EntryID = qb.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) EntryID = "null";
            // Substring(7) removes the leading " WHERE ", so for EntryID 12 Utils.M receives
            // "[EntryID] = 12". Its integer result is returned.
            strSQL += (" WHERE [EntryID] = " + EntryID);

            int ret = await Utils.M("ErpForm.Employee.EmployeeVerificationAttachment_Verify", strSQL.Substring(7).Replace("SqlDataReader", "SqlDataReader"));
            return ret;
        }




        /// <summary>
        /// Returns the stored row after checks. Zero or several rows throw "Invalid EntryID.", and
        /// a SysRowVersion that differs from the caller's copy throws, so changes made since the
        /// caller read the row are not overwritten.
        /// </summary>
        public static async Task<EmployeeVerificationAttachment> EmployeeVerificationAttachment_Load(EmployeeVerificationAttachment qb)
        {
            EmployeeVerificationAttachment newqb;

            List<EmployeeVerificationAttachment> qbl = await Models.CRUD.EmployeeVerificationAttachment(qb.EntryID);

            if (qbl == null || qbl.Count != 1)
                throw new Exception("[EmployeeVerificationAttachment_Load] Invalid EntryID.");

            newqb = qbl[0];

            if (newqb.SysRowVersion != qb.SysRowVersion)
                throw new Exception("Record was modified after it was loaded. Save Failed. Please try again.");


            List<Config> filter_Config;

            //Config
            if (qb.UpdatedBy.HasValue && newqb.CreatedBy.HasValue && newqb.CreatedBy.Value != qb.UpdatedBy.Value)
            {
                // These checks run only when UpdatedBy and the stored CreatedBy are both set and
                // differ. If the Config query yields any row, the stored row is returned with no
                // access check.
                filter_Config = await DTO.Config("SELECT TOP 1 [Config] = (SELECT IsOwnedDataBaseByOneCompanyOnly FROM dbo.Company_Active_View WHERE EntryID = " + qb.UpdatedBy.Value.ToString() + ")");

                if (filter_Config != null && filter_Config.Count > 0)
                {
                    return newqb;
                }
                else
                {

                    // Otherwise a one-row UserData result is built from session values and the
                    // creator's ID. The stored procedure is asked whether UpdatedBy may access the
                    // creator's records only when DTO.UserData reports that row active and not
                    // deleted.
                    List<UserData> userdata = await DTO.UserData("SELECT TOP 1  " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AS UserEntryID, '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' AS SessionID, " + newqb.CreatedBy.Value.ToString() + " AS RequestingUserName, " + "1" + " AS RequestorUserSecurityGroupID, " + "1" + " AS IsUpdatingSelf");

                    if (userdata != null && userdata.Count > 0 && userdata[0].IsActive && !userdata[0].IsDeleted)
                    {
                        DataTable tbl = await Utils.GetDTAsync("EXEC dbo.Employee_UpdatingUserCanAccessThisEmplyerID " + qb.UpdatedBy.Value.ToString() + ", " + newqb.CreatedBy.Value.ToString() + ", 'EmployeeVerificationAttachment'", false);

                        // A null table, no rows, or a first cell of "0" all count as refused. An
                        // empty result becomes "0" through the conditional and throws.
                        if ((tbl != null && tbl.Rows.Count > 0 ? tbl.Rows[0][0].ToString() : "0") == "0")
                        {
                            throw new Exception("The employer, who created this employee's record, is not set up by you. Save failed. The updating user (UpdatedBy) can not access employees of this business owner. Insufficient security credintials to update this record by @UpdatedBy");
                        }
                    }
                }
            }


            return newqb;
        }




        /// <summary>
        /// Inserts one attachment type. sqlUpdate holds the column list, ValList the values, spName
        /// the column = value pairs and ColList the match condition, which only the type name
        /// feeds.
        /// </summary>
        public static async Task<List<EmployeeVerificationAttachmentType>> EmployeeVerificationAttachmentType_Create(EmployeeVerificationAttachmentType qb)
        {

            await BusinessLogic.ValidateBeforePost(qb, Utils.CrudAction.Create);

            string sqlUpdate = "", ColList = "", Val = "", ValList = "", spName = "";

            Val = Utils.valNull(qb.EmployeeVerificationAttachmentTypeName);
            ColList = ColList + " AND EmployeeVerificationAttachmentTypeName = " + Val;
            ValList = ValList + ", " + Val;
            sqlUpdate += ", EmployeeVerificationAttachmentTypeName";
            spName = spName + ", EmployeeVerificationAttachmentTypeName = " + Val;

            Val = Utils.valNull(qb.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            ValList = ValList + ", " + Val;
            sqlUpdate += ", IsRequired";
            spName = spName + ", IsRequired = " + Val;
            Val = Utils.valNull(qb.CreatedBy.ToString(), true);
            ValList = ValList + ", " + Val;
            sqlUpdate += ", CreatedBy";
            spName = spName + ", CreatedBy = " + Val;
            Val = Utils.valNull(Utils.ToDateString(qb.CreatedOn));
            ValList = ValList + ", " + Val;
            sqlUpdate += ", CreatedOn";
            spName = spName + ", CreatedOn = " + Val;
            // UpdatedBy and UpdatedOn are always inserted as null and IsDeleted as 0, whatever qb
            // holds.
            Val = "null";
            ValList = ValList + ", " + Val;
            sqlUpdate += ", UpdatedBy";
            spName = spName + ", UpdatedBy = " + Val;
            Val = "null";
            ValList = ValList + ", " + Val;
            sqlUpdate += ", UpdatedOn";
            spName = spName + ", UpdatedOn = " + Val;
            Val = "0";
            ValList = ValList + ", " + Val;
            sqlUpdate += ", IsDeleted";
            spName = spName + ", IsDeleted = " + Val;


            // Substring(2) removes the leading ", " from the three lists and Substring(5) the
            // leading " AND " from the condition before Utils.I is called.
            SqlDataReader drl = await Utils.I("[Employee].[EmployeeVerificationAttachmentType]", sqlUpdate.Substring(2), ValList.Substring(2), spName.Substring(2), ColList.Substring(5).Replace("SqlDataReader", "SqlDataReader"));
            return DTO.EmployeeVerificationAttachmentType(drl);

        }





    }
}
