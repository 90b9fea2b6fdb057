using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
    
        #region SqlChangeRequestDetails

        // Gets the first Page of SqlChangeRequestDetails
        public static async Task<List<SqlChangeRequestDetails>> SqlChangeRequestDetails()
        {
            SqlDataReader dsDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.SqlChangeRequestDetails.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.SqlChangeRequestDetails(dsDataReader);
        }

        // Gets a Page of Records
        public static async Task<List<SqlChangeRequestDetails>> SqlChangeRequestDetails(string Filter, int Page, int PageSize)
        {
            SqlDataReader dsDataReader =await  MyCode.Utils.V(ErpWeb.Services.Models.SqlChangeRequestDetails.ALL(Filter, Page, PageSize));
            return DTO.SqlChangeRequestDetails(dsDataReader);
        }

        // Gets the First Page of Records which has the record with the key 
        public static async Task<List<SqlChangeRequestDetails>> SqlChangeRequestDetails(string Filter, string KeyName, int KeyValue, int Page, int PageSize)
        {
            if (!string.IsNullOrEmpty(KeyName) && !Regex.IsMatch(KeyName, @"^[A-Za-z_][A-Za-z0-9_\.]*$")) throw new Exception("Invalid key name.");
            SqlDataReader dsDataReader = await MyCode.Utils.V(ErpWeb.Services.Models.SqlChangeRequestDetails.ALL(Filter, Page, PageSize) + " WHERE " + KeyName + "<=" + KeyValue.ToString(CultureInfo.InvariantCulture));
            return DTO.SqlChangeRequestDetails(dsDataReader);
        }

        // Returns details about a specific Entry in the SqlChangeRequestDetails Table in the database.
        public static async Task<List<SqlChangeRequestDetails>> SqlChangeRequestDetails(int EntryID)
        {
            SqlDataReader dsDataReader = await MyCode.Utils.V("SELECT * FROM SqlChangeRequestDetails (nolock) WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.SqlChangeRequestDetails(dsDataReader);
        }

        //Add or Edit an Entry to the Database.
        public static async Task<List<SqlChangeRequestDetails>> SqlChangeRequestDetails(string EntryID, string SqlNotes, string SqlChangeRequestFK)
        {
            int iParsed;
            if (EntryID.ToLower() != "Unknown" && !int.TryParse(EntryID, out iParsed)) throw new Exception("EntryID must be a number.");
            if (SqlNotes.ToLower() != "Unknown" && SqlNotes.Length > 800) throw new Exception("SqlNotes cannot be longer than 800 characters.");
            if (SqlChangeRequestFK.ToLower() != "Unknown" && !int.TryParse(SqlChangeRequestFK, out iParsed)) throw new Exception("SqlChangeRequestFK must be a number.");

            SqlDataReader dsDataReader = await MyCode.Utils.V("EXEC SqlChangeRequestDetails_Set @EntryID=" + EntryID + ", @SqlNotes=" + MyCode.Utils.SingleQuotesExceptNull(SqlNotes) + ", @SqlChangeRequestFK=" + SqlChangeRequestFK + "");
            return DTO.SqlChangeRequestDetails(dsDataReader);
        }

        // Loads the stored Entry and checks concurrency and the right to change it.
        private static async Task<SqlChangeRequestDetails> ValidateSqlChangeRequestDetails(SqlChangeRequestDetails sqlChangeRequestDetails)
        {
            List<SqlChangeRequestDetails> sqlChangeRequestDetailsList = await SqlChangeRequestDetails(sqlChangeRequestDetails.EntryID);
            if (sqlChangeRequestDetailsList == null || sqlChangeRequestDetailsList.Count != 1) throw new Exception("Record not found.");
            SqlChangeRequestDetails sqlChangeRequestDetailsO = sqlChangeRequestDetailsList[0];

            if (sqlChangeRequestDetailsO.SysRowVersion != sqlChangeRequestDetails.SysRowVersion) throw new Exception("Record Updated already by another client.");
            if (sqlChangeRequestDetails.UpdatedBy.HasValue && sqlChangeRequestDetailsO.CreatedBy.HasValue && sqlChangeRequestDetailsO.CreatedBy.Value != sqlChangeRequestDetails.UpdatedBy.Value)
            {
                List<Config> Admin = await DTO.Config("and SqlProperty='ROLE' and ViewerFK=" + sqlChangeRequestDetails.UpdatedBy.Value.ToString() + " and SqlPropertyValue=(select EntryID from config (nolock) where context='ROLE' and SqlProperty='NAME' and SqlPropertyValue='Admin')");
                if (Admin != null && Admin.Count > 0) return sqlChangeRequestDetailsO;

                List<UserData> ReqUser = await DTO.UserData("select SqlChangeRequest.EntryID from UserData (nolock) join SqlChangeRequest (nolock) on SqlChangeRequest.CreatedBy=UserData.EntryID where UserData.EntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Unknown") + " and UserData.SqlSessionId=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "Unknown") + " and SqlChangeRequest.EntryID=" + sqlChangeRequestDetailsO.CreatedBy.Value.ToString() + " and UserData.IsActive=" + 1.ToString() + " and UserData.IsDeleted<>" + 1.ToString());

                if (ReqUser != null && ReqUser.Count > 0 && ReqUser[0].IsActive && !ReqUser[0].IsDeleted)
                {
                    DataTable UserConfigObj = await MyCode.Utils.GetDTAsync("SELECT SqlPropertyValue FROM config where context='ROLE' and SqlProperty='FACILITY' and ViewerFK=" + sqlChangeRequestDetails.UpdatedBy.Value.ToString() + " AND SqlPropertyValue not IN (select SqlPropertyValue from config where context='ROLE' and SqlProperty='FACILITY' and ViewerFK=" + sqlChangeRequestDetailsO.CreatedBy.Value.ToString() + " )", false, "", "");
                    if (UserConfigObj == null || UserConfigObj.Rows.Count == 0 || UserConfigObj.Rows[0][0].ToString() == "0") 
                    {
                        throw new Exception("Unauthorized to Update");
                    }
                UserConfigObj = null;
                }
                Admin = null;
                ReqUser = null;
            }

            return sqlChangeRequestDetailsO;
        }

        //Add or Edit an Entry to the Database.
        // UPDATE
        #if REPEAT // built in CRUD.SqlChangeRequest.cs
        public static async Task<List<SqlChangeRequestDetails>> SqlChangeRequestDetails(SqlChangeRequestDetails sqlChangeRequestDetails)
        {

            await  BusinessLogic.ValidateBeforePost(sqlChangeRequestDetails, MyCode.Utils.CrudAction.Edit);

            // Business Level Audit BEFORE UPDATING
            string DiffStr = "";
            string sFromStr = "";
            string sTo = "";
            string sFrom = "";
            SqlChangeRequestDetails sqlChangeRequestDetailsO = await ValidateSqlChangeRequestDetails(sqlChangeRequestDetails);
            sFrom = MyCode.Utils.valNull(sqlChangeRequestDetails.EntryID.ToString(CultureInfo.InvariantCulture), true);
            sFromStr = sFromStr + "<br/>EntryID: " + sFrom;

            sFrom = MyCode.Utils.valNull(sqlChangeRequestDetails.SqlChangeRequestFK.ToString(CultureInfo.InvariantCulture), true);
            sTo = MyCode.Utils.valNull(sqlChangeRequestDetailsO.SqlChangeRequestFK.ToString(CultureInfo.InvariantCulture), true);
            if (sFrom != sTo) DiffStr = DiffStr + ", SqlChangeRequestFK=" + sFrom;

            sFrom = MyCode.Utils.valNull(sqlChangeRequestDetails.SqlNotes);
            sTo = MyCode.Utils.valNull(sqlChangeRequestDetailsO.SqlNotes);
            if (sFrom != sTo) DiffStr = DiffStr + ", SqlNotes=" + sFrom;

            sFrom = MyCode.Utils.valNull(sqlChangeRequestDetails.SqlCount.ToString(), true);
            sTo = MyCode.Utils.valNull(sqlChangeRequestDetailsO.SqlCount.ToString(), true);
            if (sFrom != sTo) DiffStr = DiffStr + ", SqlCount=" + sFrom;

            sFrom = MyCode.Utils.valNull(sqlChangeRequestDetails.ChangeSql);
            sTo = MyCode.Utils.valNull(sqlChangeRequestDetailsO.ChangeSql);
            if (sFrom != sTo) DiffStr = DiffStr + ", ChangeSql=" + sFrom;

            sFrom = MyCode.Utils.valNull(sqlChangeRequestDetails.ArchiveSql);
            sTo = MyCode.Utils.valNull(sqlChangeRequestDetailsO.ArchiveSql);
            if (sFrom != sTo) DiffStr = DiffStr + ", ArchiveSql=" + sFrom;

            sFrom = MyCode.Utils.valNull(sqlChangeRequestDetails.ExecutedBy.ToString(), true);
            sTo = MyCode.Utils.valNull(sqlChangeRequestDetailsO.ExecutedBy.ToString(), true);
            if (sFrom != sTo) DiffStr = DiffStr + ", ExecutedBy=" + sFrom;

            sFrom = MyCode.Utils.valNull(sqlChangeRequestDetails.ExecutionResult);
            sTo = MyCode.Utils.valNull(sqlChangeRequestDetailsO.ExecutionResult);
            if (sFrom != sTo) DiffStr = DiffStr + ", ExecutionResult=" + sFrom;

            sFrom = MyCode.Utils.valNull(sqlChangeRequestDetails.UpdatedBy.ToString(), true);
            sTo = MyCode.Utils.valNull(sqlChangeRequestDetailsO.UpdatedBy.ToString(), true);
            if (sFrom != sTo) DiffStr = DiffStr + ", UpdatedBy=" + sFrom;

            sFrom = MyCode.Utils.valNull(MyCode.Utils.ToDateString(sqlChangeRequestDetails.UpdatedOn));
            sTo = MyCode.Utils.valNull(MyCode.Utils.ToDateString(sqlChangeRequestDetailsO.UpdatedOn));
            if (sFrom != sTo) DiffStr = DiffStr + ", UpdatedOn=" + sFrom;

            sFrom = MyCode.Utils.valNull(sqlChangeRequestDetails.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sTo = MyCode.Utils.valNull(sqlChangeRequestDetailsO.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sFrom != sTo) DiffStr = DiffStr + ", IsDeleted=" + sFrom;

            if (DiffStr == "") return null;

            SqlDataReader dsDataReader = await MyCode.Utils.K("SqlChangeRequestDetails", DiffStr.Substring(2), sFromStr.Substring(5).Replace(": ", "="));

            return DTO.SqlChangeRequestDetails(dsDataReader);
        }
        #endif

        // Deletes an Entry from the Database.
        public static async Task<int> DeleteSqlChangeRequestDetails(SqlChangeRequestDetails sqlChangeRequestDetails)
        {
            await BusinessLogic.ValidateBeforePost(sqlChangeRequestDetails, MyCode.Utils.CrudAction.Delete);
            // Business Level Audit BEFORE DELETING
            string DiffStr = "";
            string sFromStr = "";
            SqlChangeRequestDetails sqlChangeRequestDetailsO = await ValidateSqlChangeRequestDetails(sqlChangeRequestDetails);
            sFromStr = sqlChangeRequestDetails.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sFromStr)) sFromStr = "Unknown";
            DiffStr = DiffStr + "<br/>EntryID: " + sFromStr;

            int ReturnInt = await MyCode.Utils.M("SqlChangeRequestDetails", DiffStr.Substring(5).Replace(": ", "="));
            return ReturnInt;
        }
        #endregion SqlChangeRequestDetails
    }
}
