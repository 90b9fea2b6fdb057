/*
 * Reads WsRmtUnLinkAccountIn rows through several overloads, decides whether an incoming row may
 * replace the stored one, and inserts WsRmtUnLinkAccountOut rows. Reads pass SQL text to Utils.V
 * and map the returned reader with DTO.WsRmtUnLinkAccountIn. Two overloads select a fixed column
 * list, and the others use the entity's ALL builder with a where text and page values. The
 * validating overload relies on the int overload returning exactly one row for EntryID, checks
 * SysRowVersion, and runs permission lookups only when an updater other than the creator is named.
 * The insert builds parallel per-column strings and passes four of them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Default listing with an empty where text and the Utils default page number and size.
        /// </summary>
        public static async Task<List<WsRmtUnLinkAccountIn>> WsRmtUnLinkAccountIn()
        {
            SqlDataReader objDR;

            objDR = await Utils.V(ErpWeb.Services.Models.WsRmtUnLinkAccountIn.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return(DTO.WsRmtUnLinkAccountIn(objDR));
        }
        /// <summary>
        /// Selects by WsRmtUnLinkAccountInPK with a fixed column list. WsRmtUnLinkAccountInPK is
        /// aliased as PrimaryKey, and BankCountryFK is aliased as both SenderCountry and
        /// BankCountry. The validating overload below calls this with EntryID.
        /// </summary>
        public static async Task<List<WsRmtUnLinkAccountIn>> WsRmtUnLinkAccountIn(int intPK)
        {
            SqlDataReader objDR;

            objDR = await Utils.V("select PrimaryKey = WsRmtUnLinkAccountInPK, BkOfficeNo, CreatedBy, CreatedOn, SenderCountry = BankCountryFK, BankCountry = BankCountryFK, StopFlag, BankCode, AccountNo from WsRmtUnLinkAccountIn where WsRmtUnLinkAccountInPK = " + intPK.ToString(CultureInfo.InvariantCulture));
            return(DTO.WsRmtUnLinkAccountIn(objDR));
        }

        public static async Task<List<WsRmtUnLinkAccountIn>> WsRmtUnLinkAccountIn(string strPK, string strTN)
        {
            SqlDataReader objDR;

            // strPK must be "null", in any letter case, or parse as an int. strTN is limited to
            // 400 characters unless it is "null".
            if (strPK.ToLower() != "null" && !int.TryParse(strPK, out int intPK)) throw new Exception("Invalid parameters WsRmtUnLinkAccountIn");
            if (strTN.ToLower() != "null" && strTN.Length > 400) throw new Exception("Invalid input param name WsRmtUnLinkAccountIn");

            // Matches rows whose key equals strPK or whose BkOfficeNo equals the quoted strTN, so
            // one call can return rows found by either value. strPK is placed unquoted after the
            // check above.
            objDR = await Utils.V("select PrimaryKey = WsRmtUnLinkAccountInPK, BkOfficeNo, CreatedBy, CreatedOn, SenderCountry = BankCountryFK, BankCountry = BankCountryFK, StopFlag, BankCode, AccountNo from WsRmtUnLinkAccountIn where WsRmtUnLinkAccountInPK = " + strPK + " OR BkOfficeNo = " + Utils.SingleQuotesExceptNull(strTN));
            return(DTO.WsRmtUnLinkAccountIn(objDR));
        }
        public static async Task<List<WsRmtUnLinkAccountIn>> WsRmtUnLinkAccountIn(string strWhere, int intPageNum, int intPageSize)
        {
            SqlDataReader objDR;

            // Paging only: the where text and page values go straight to ALL.
            objDR = await Utils.V(ErpWeb.Services.Models.WsRmtUnLinkAccountIn.ALL(strWhere, intPageNum, intPageSize));
            return(DTO.WsRmtUnLinkAccountIn(objDR));
        }

        public static async Task<List<WsRmtUnLinkAccountIn>> WsRmtUnLinkAccountIn(string strWhere, string strOrderBy, int intPrimaryKey, int intPageNum, int intPageSize)
        {
            SqlDataReader objDR;

            // Appends a space, then strOrderBy, then " ,WsRmtUnLinkAccountInPK" immediately
            // followed by the digits of intPrimaryKey. For example, 5 gives "
            // ,WsRmtUnLinkAccountInPK5".
            objDR = await Utils.V(ErpWeb.Services.Models.WsRmtUnLinkAccountIn.ALL(strWhere, intPageNum, intPageSize) + " " + strOrderBy + " ,WsRmtUnLinkAccountInPK" + intPrimaryKey.ToString(CultureInfo.InvariantCulture));
            return(DTO.WsRmtUnLinkAccountIn(objDR));
        }

        public static async Task<List<WsRmtUnLinkAccountIn>> WsRmtUnLinkAccountIn(string strWhere, int intPageNum, int intPageSize, string strOrderBy)
        {
            // strOrderBy is appended directly after the ALL text, so it must pass
            // IsFilterCondition before the reader is opened.
            if (!IsFilterCondition(strOrderBy)) throw new Exception("Invalid filter");
            SqlDataReader objDR;

            objDR = await Utils.V(ErpWeb.Services.Models.WsRmtUnLinkAccountIn.ALL(strWhere, intPageNum, intPageSize) + strOrderBy);
            return(DTO.WsRmtUnLinkAccountIn(objDR));
        }

        /// <summary>
        /// Returns the stored row when the incoming row may replace it, and throws otherwise.
        /// UpdateWsRmtUnLinkAccountIn and DeleteWsRmtUnLinkAccountIn call this before changing
        /// anything, so any exception here stops their change.
        /// </summary>
        public static async Task<WsRmtUnLinkAccountIn> WsRmtUnLinkAccountIn(WsRmtUnLinkAccountIn objWsRmtUnLinkAccountInData)
        {

            List<WsRmtUnLinkAccountIn> lstWsRmtUnLinkAccountIn;
            WsRmtUnLinkAccountIn objWsRmtUnLinkAccountInWithPK;

            // Looks up by EntryID through the int overload, so the row must be found under that
            // key.
            lstWsRmtUnLinkAccountIn = await WsRmtUnLinkAccountIn(objWsRmtUnLinkAccountInData.EntryID);

            // No row and more than one row both fail with the same message.
            if (lstWsRmtUnLinkAccountIn == null || lstWsRmtUnLinkAccountIn.Count != 1)
                throw new Exception("Invalid WsRmtUnLinkAccountIn");

            objWsRmtUnLinkAccountInWithPK = lstWsRmtUnLinkAccountIn[0];

            // Optimistic concurrency: a different stored SysRowVersion means the row changed after
            // the caller read it.
            if (objWsRmtUnLinkAccountInWithPK.SysRowVersion != objWsRmtUnLinkAccountInData.SysRowVersion)
                throw new Exception("Record was modified WsRmtUnLinkAccountIn");

            // Permission lookups run only when UpdatedBy and the stored CreatedBy are both set and
            // differ. An updater who is the creator, or a missing value on either side, goes
            // straight to the final return.
            if ((objWsRmtUnLinkAccountInData.UpdatedBy != null && objWsRmtUnLinkAccountInWithPK.CreatedBy != null) && (objWsRmtUnLinkAccountInWithPK.CreatedBy.Value != objWsRmtUnLinkAccountInData.UpdatedBy.Value)) // super user condition is handeled here
            {
                // A Config row whose ConfigPK equals the updater's id grants access at once, and
                // the stored row is returned.
                List<Config> lstConfig = await DTO.Config("select * from config where ConfigPK = " + objWsRmtUnLinkAccountInData.UpdatedBy.Value.ToString());
                if (lstConfig != null && lstConfig.Count > 0)
                {
                    return (objWsRmtUnLinkAccountInWithPK);
                }
                // Looks for the session user with an active, non-stopped super-admin role whose
                // LoginName equals the creator's id. Both session lookups pass "1" as their
                // default value.
                List<UserData> lstUserData = await DTO.UserData("select top 1 * from UserData u inner join Userdatarole ur on ur.UserFK = u.UserPK inner join edge_role r on r.RolePK = ur.RoleFK where u.UserPK = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + " and u.SessionPK = " + Utils.GetSessionValue(Sessions.SessionID, "1") + " and u.LoginName = " + objWsRmtUnLinkAccountInWithPK.CreatedBy.Value.ToString() + " and u.StopFlag = 0 and r.StopFlag = 0 and u.IsActive = " + 1.ToString()
                    + " and r.SuperadminroleYN = " + 1.ToString());
                // EntitiesAllowedPerDataOwner is consulted only when such a user is found. If none
                // is found, the stored row is returned without a denial.
                if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive && !lstUserData[0].IsDeleted)
                {
                    // Looks for any row that names the updater or the creator as data owner for
                    // the table 'WsRmtUnLinkAccountIn'.
                    DataTable dtllowed = await Utils.GetDTAsync("select 1 from EntitiesAllowedPerDataOwner where DataOwnerFK in (" + objWsRmtUnLinkAccountInData.UpdatedBy.Value.ToString() + "," + objWsRmtUnLinkAccountInWithPK.CreatedBy.Value.ToString() + ") and EntityTableName = 'WsRmtUnLinkAccountIn'", false, "", "");
                    // A null table, no row, or a first value of "0" raises the access-denied
                    // exception.
                    if (dtllowed == null || dtllowed.Rows.Count == 0 || dtllowed.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Access denied while performing this action");
                    }
                    dtllowed = null;
                }
            }

            return (objWsRmtUnLinkAccountInWithPK);
        }

        /// <summary>
        /// Validates for Create, then handles each column the same way. The value from valNull, or
        /// a fixed flag, is appended to the column-value list, the column name to the column list,
        /// and "WsRmtUnLinkAccountOut&lt;Column&gt;=value" to the values list.
        /// </summary>
        public static async Task<List<WsRmtUnLinkAccountOut>> WsRmtUnLinkAccountOut(WsRmtUnLinkAccountOut objWsRmtUnLinkAccountOut)
        {
            string strWsRmtUnLinkAccountOutColumns = "";
            string strWsRmtUnLinkAccountOutParam = "";
            string strWsRmtUnLinkAccountOutValues = "";
            string strWsRmtUnLinkAccountOutParamValues = "";
            string strWsRmtUnLinkAccountOutColumnValues = "";

            await BusinessLogic.ValidateBeforePost(objWsRmtUnLinkAccountOut, Utils.CrudAction.Create);

            // The strings are set to empty again after validation, so building always starts from
            // empty text.
            strWsRmtUnLinkAccountOutColumns = "";
            strWsRmtUnLinkAccountOutParamValues = "";
            strWsRmtUnLinkAccountOutParam = "";
            strWsRmtUnLinkAccountOutColumnValues = "";
            strWsRmtUnLinkAccountOutValues = "";

            // The header key is numeric and formatted with the invariant culture. It is the only
            // value placed in the ParamValues string, which becomes the last argument to Utils.I.
            strWsRmtUnLinkAccountOutParam = Utils.valNull(objWsRmtUnLinkAccountOut.WsRmtUnLinkAccountHdrFK.ToString(CultureInfo.InvariantCulture), true);
            strWsRmtUnLinkAccountOutParamValues = strWsRmtUnLinkAccountOutParamValues + "," + strWsRmtUnLinkAccountOutParam;
            strWsRmtUnLinkAccountOutColumnValues = strWsRmtUnLinkAccountOutColumnValues + "," + strWsRmtUnLinkAccountOutParam;
            strWsRmtUnLinkAccountOutColumns = strWsRmtUnLinkAccountOutColumns + ",WsRmtUnLinkAccountHdrFK";
            strWsRmtUnLinkAccountOutValues = strWsRmtUnLinkAccountOutValues + ",WsRmtUnLinkAccountOutWsRmtUnLinkAccountHdrFK=" + strWsRmtUnLinkAccountOutParam;

            // ResponseID
            strWsRmtUnLinkAccountOutParam = Utils.valNull(objWsRmtUnLinkAccountOut.responseId);
            // The response fields go only into the three per-column lists. Text values are passed
            // to valNull without the numeric flag.
            strWsRmtUnLinkAccountOutColumnValues = strWsRmtUnLinkAccountOutColumnValues + "," + strWsRmtUnLinkAccountOutParam;
            strWsRmtUnLinkAccountOutColumns = strWsRmtUnLinkAccountOutColumns + ",ResponseID";
            strWsRmtUnLinkAccountOutValues = strWsRmtUnLinkAccountOutValues + ",WsRmtUnLinkAccountOutResponseID=" + strWsRmtUnLinkAccountOutParam;

            // ResponseCode
            strWsRmtUnLinkAccountOutParam = Utils.valNull(objWsRmtUnLinkAccountOut.responseCode);
            strWsRmtUnLinkAccountOutColumnValues = strWsRmtUnLinkAccountOutColumnValues + "," + strWsRmtUnLinkAccountOutParam;
            strWsRmtUnLinkAccountOutColumns = strWsRmtUnLinkAccountOutColumns + ",ResponseCode";
            strWsRmtUnLinkAccountOutValues = strWsRmtUnLinkAccountOutValues + ",WsRmtUnLinkAccountOutResponseCode=" + strWsRmtUnLinkAccountOutParam;

            // Status
            strWsRmtUnLinkAccountOutParam = Utils.valNull(objWsRmtUnLinkAccountOut.status);
            strWsRmtUnLinkAccountOutColumnValues = strWsRmtUnLinkAccountOutColumnValues + "," + strWsRmtUnLinkAccountOutParam;
            strWsRmtUnLinkAccountOutColumns = strWsRmtUnLinkAccountOutColumns + ",Status";
            strWsRmtUnLinkAccountOutValues = strWsRmtUnLinkAccountOutValues + ",WsRmtUnLinkAccountOutStatus=" + strWsRmtUnLinkAccountOutParam;

            // ResponseDescription
            strWsRmtUnLinkAccountOutParam = Utils.valNull(objWsRmtUnLinkAccountOut.responseDescription);
            strWsRmtUnLinkAccountOutColumnValues = strWsRmtUnLinkAccountOutColumnValues + "," + strWsRmtUnLinkAccountOutParam;
            strWsRmtUnLinkAccountOutColumns = strWsRmtUnLinkAccountOutColumns + ",ResponseDescription";
            strWsRmtUnLinkAccountOutValues = strWsRmtUnLinkAccountOutValues + ",WsRmtUnLinkAccountOutResponseDescription=" + strWsRmtUnLinkAccountOutParam;
			
            // CreatedBy
            strWsRmtUnLinkAccountOutParam = Utils.valNull(objWsRmtUnLinkAccountOut.CreatedBy.ToString(), true);
            // CreatedBy goes to valNull with the numeric flag true; CreatedOn goes through
            // Utils.ToDateString first.
            strWsRmtUnLinkAccountOutColumnValues = strWsRmtUnLinkAccountOutColumnValues + "," + strWsRmtUnLinkAccountOutParam;
            strWsRmtUnLinkAccountOutColumns = strWsRmtUnLinkAccountOutColumns + ",CreatedBy";
            strWsRmtUnLinkAccountOutValues = strWsRmtUnLinkAccountOutValues + ",WsRmtUnLinkAccountOutCreatedBy=" + strWsRmtUnLinkAccountOutParam;
            
            // CreatedOn
            strWsRmtUnLinkAccountOutParam = Utils.valNull(Utils.ToDateString(objWsRmtUnLinkAccountOut.CreatedOn));
            strWsRmtUnLinkAccountOutColumnValues = strWsRmtUnLinkAccountOutColumnValues + "," + strWsRmtUnLinkAccountOutParam;
            strWsRmtUnLinkAccountOutColumns = strWsRmtUnLinkAccountOutColumns + ",CreatedOn";
            strWsRmtUnLinkAccountOutValues = strWsRmtUnLinkAccountOutValues + ",WsRmtUnLinkAccountOutCreatedOn=" + strWsRmtUnLinkAccountOutParam;
            // NotUsedYN
            strWsRmtUnLinkAccountOutParam = "0";
            // New rows always get NotUsedYN 0, IsActive 1 and IsDeleted 0, regardless of the
            // incoming object.
            strWsRmtUnLinkAccountOutColumnValues = strWsRmtUnLinkAccountOutColumnValues + "," + strWsRmtUnLinkAccountOutParam;
            strWsRmtUnLinkAccountOutColumns = strWsRmtUnLinkAccountOutColumns + ",NotUsedYN";
            strWsRmtUnLinkAccountOutValues = strWsRmtUnLinkAccountOutValues + ",WsRmtUnLinkAccountOutNotUsedYN=" + strWsRmtUnLinkAccountOutParam;
            // IsActive
            strWsRmtUnLinkAccountOutParam = "1";
            strWsRmtUnLinkAccountOutColumnValues = strWsRmtUnLinkAccountOutColumnValues + "," + strWsRmtUnLinkAccountOutParam;
            strWsRmtUnLinkAccountOutColumns = strWsRmtUnLinkAccountOutColumns + ",IsActive";
            strWsRmtUnLinkAccountOutValues = strWsRmtUnLinkAccountOutValues + ",WsRmtUnLinkAccountOutIsActive=" + strWsRmtUnLinkAccountOutParam;
            // IsDeleted
            strWsRmtUnLinkAccountOutParam = "0";
            strWsRmtUnLinkAccountOutColumnValues = strWsRmtUnLinkAccountOutColumnValues + "," + strWsRmtUnLinkAccountOutParam;
            strWsRmtUnLinkAccountOutColumns = strWsRmtUnLinkAccountOutColumns + ",IsDeleted";
            strWsRmtUnLinkAccountOutValues = strWsRmtUnLinkAccountOutValues + ",WsRmtUnLinkAccountOutIsDeleted=" + strWsRmtUnLinkAccountOutParam;

            // Substring(1) removes each list's leading comma, so ",A,B" becomes "A,B". In the
            // ParamValues text, any "@ReferenceColBecsName" is replaced by
            // "@InternalAccountsReferenceColBecsName" before the call, and the returned reader is
            // mapped with DTO.WsRmtUnLinkAccountOut.
            SqlDataReader objDR = await Utils.I("WsRmtUnLinkAccountOut", strWsRmtUnLinkAccountOutColumns.Substring(1), strWsRmtUnLinkAccountOutColumnValues.Substring(1), strWsRmtUnLinkAccountOutValues.Substring(1), strWsRmtUnLinkAccountOutParamValues.Substring(1).Replace("@ReferenceColBecsName", "@InternalAccountsReferenceColBecsName"));
            return(DTO.WsRmtUnLinkAccountOut(objDR));
        }
    }
}
