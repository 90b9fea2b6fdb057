/*
 * Holds the stored-row check used before AddressLocationGroupMembersManagement updates and
 * removals, a create method for ApplicantCounsel rows, and several
 * AddressLocationGroupMembersManagement read overloads. Most query text, messages and separators
 * come from B calls with numeric keys, joined with the row values. The check method reloads a row
 * by EntryID and compares SysRowVersion. When the updater is not the creator, it then consults
 * Config, UserData and a permission query in that order.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Security.Policy;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using static A.OTWB;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using ErpWeb.Services.Models;
using System.Globalization;
using System.Collections.Generic;
using System.Net.Http;
using System.Data.Common;
namespace ErpWeb.Services.Models


{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored row for incomingRow.EntryID or throws. U and soft_remove call it
        /// before writing.
        /// </summary>
        internal static async Task<AddressLocationGroupMembersManagement> AddressLocationGroupMembersManagement(AddressLocationGroupMembersManagement incomingRow)
        {
            List<AddressLocationGroupMembersManagement> myD;
            AddressLocationGroupMembersManagement myRow;
            // Uses the int overload below, whose query text is B(1653076) followed by the id;
            // exactly one row must come back.
            myD = await AddressLocationGroupMembersManagement(incomingRow.EntryID);
            if (myD == null || myD.Count != 1) { throw new Exception(B(1492669)); }
            myRow = myD[0];//data in Row for ID from incoming record
            // A different SysRowVersion means the stored row no longer matches what the caller
            // read, so the write is refused.
            if (myRow.SysRowVersion != incomingRow.SysRowVersion)
            {
                throw new Exception(B(1492740));
            }
            // Skipped when either id is null or the updater created the row; the stored row is
            // then returned directly.
            if (incomingRow.UpdatedBy != null && myRow.CreatedBy != null && myRow.CreatedBy.Value != incomingRow.UpdatedBy.Value)//Is not record creator.		
            {
                //Check if is admin.
                List<Config> parameterList = await DTO.Config(B(14533) + incomingRow.UpdatedBy.Value + B(14705));
                // Any Config row returned for the updater ends the checks and allows the change.
                if (parameterList != null && parameterList.Count > 0)//is admin
                {
                    return myRow;
                }
                // Built from the session's user and session ids, the creator id and two constant 1
                // values, each preceded by B text.
                List<UserData> userdataList = await DTO.UserData(B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, B(1525)) + B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, B(1525)) + B(393186) + myRow.CreatedBy.Value  + B(16452) + 1 + B(16477) + 1);
                // The permission query runs only when the first UserData row is active and not
                // deleted; otherwise the method falls through and returns the stored row.
                if (userdataList != null && userdataList.Count > 0 && userdataList[0].IsActive == true && userdataList[0].IsDeleted == false)//is super.
                {
                    //Check if newly assigned to record.
                    var dt = await GetDTAsync(B(1492892) + incomingRow.UpdatedBy.Value + B(2226) + myRow.CreatedBy.Value + B(1492969));
                    // No row, or a first cell equal to B(1534), throws; any other value allows the
                    // change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == B(1534))
                    {
                        throw new Exception(B(1492988));
                    }
                    dt = null;
                }
                parameterList = null;
                userdataList = null;
            }
            return myRow;
        }
        internal static async Task<List<ApplicantCounsel>> ApplicantCounsel(ApplicantCounsel myRow)
        {
            string sql;
            string sql1;
            string V;
            string J;
            string Q;
            await BusinessLogic.ValidateBeforePost(myRow, Utils.CrudAction.Create);
            // Four strings grow in step for each field. At the end they are passed in the same
            // positions where C passes its column list, values, set list and match condition. V
            // holds the current formatted value.
            sql = B(0);
            sql1 = B(0);
            V = B(0);//variable
            J = B(0);//data type
            Q = B(0);//quote Add
            // Only CaseApplicantFK, CounselFK and DateStarted add to sql1; later fields extend the
            // other three strings alone.
            V = ErpWeb.Services.MyCode.Utils.valNull(myRow.CaseApplicantFK.ToString(CultureInfo.InvariantCulture), true);
            sql1 = sql1 + B(1653563) + V;
            J = J + B(2226) + V;
            sql = sql + B(1653610);
            Q = Q + B(1653645) + V;

            V = ErpWeb.Services.MyCode.Utils.valNull(myRow.CounselFK.ToString(CultureInfo.InvariantCulture), true);
            sql1 = sql1 + B(1653686) + V;
            J = J + B(2226) + V;
            sql = sql + B(1653721);
            Q = Q + B(1653744) + V;

            V = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(myRow.DateStarted));
            sql1 = sql1 + B(1494544) + V;
            J = J + B(2226) + V;
            sql = sql + B(1494583);
            Q = Q + B(1494610) + V;

            V = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(myRow.DateStopped));
            J = J + B(2226) + V;
            sql = sql + B(1494682);
            Q = Q + B(1494709) + V;

            V = ErpWeb.Services.MyCode.Utils.valNull(myRow.IsLeadCounsel.ToString(CultureInfo.InvariantCulture), true);
            J = J + B(2226) + V;
            sql = sql + B(1653773);
            Q = Q + B(1653804) + V;

            V = ErpWeb.Services.MyCode.Utils.valNull(myRow.CreatedBy.ToString(), true);
            J = J + B(2226) + V;
            sql = sql + B(1492285);
            Q = Q + B(1492308) + V;
            V = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(myRow.CreatedOn));
            J = J + B(2226) + V;
            sql = sql + B(1492337);
            Q = Q + B(1492360) + V;
            // The three audit fields after CreatedOn use fixed values from B, not values from
            // myRow.
            V = B(1525);
            J = J + B(2226) + V;
            sql = sql + B(1492389);
            Q = Q + B(1492412) + V;
            V = B(1525);
            J = J + B(2226) + V;
            sql = sql + B(1492441);
            Q = Q + B(1492464) + V;
            V = B(1534);
            J = J + B(2226) + V;
            sql = sql + B(1492493);
            Q = Q + B(1492516) + V;

            // EstimatedLegalFees may be null, in which case an empty string is passed to valNull
            // instead.
            V = ErpWeb.Services.MyCode.Utils.valNull(myRow.EstimatedLegalFees?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            J = J + B(2226) + V;
            sql = sql + B(1653841);
            Q = Q + B(1653882) + V;

            // Substring(2) drops the first separator of sql, J and Q, and Substring(5) drops the
            // first five characters of sql1 before the B replacement.
            SqlDataReader myData = await I(B(1653929), sql.Substring(2), J.Substring(2), Q.Substring(2), sql1.Substring(5).Replace(B(1492606), B(1492621)));
            return DTO.ApplicantCounsel(myData);
        }
        internal static async Task<List<AddressLocationGroupMembersManagement>> AddressLocationGroupMembersManagement()
        {
            // Passes an empty keyword with the default page number and size from Utils.
            SqlDataReader myData = await V(ErpWeb.Services.Models.AddressLocationGroupMembersManagement.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AddressLocationGroupMembersManagement(myData);
        }
        /// <summary>
        /// The parameter is only appended after B(1653076); the check method above passes an
        /// EntryID here.
        /// </summary>
        internal static async Task<List<AddressLocationGroupMembersManagement>> AddressLocationGroupMembersManagement(int LocationGroupsFK)
        {
            SqlDataReader myData = await V(global::A.OTWB.B(1653076) + LocationGroupsFK.ToString(CultureInfo.InvariantCulture));
            return DTO.AddressLocationGroupMembersManagement(myData);
        }
        internal static async Task<List<AddressLocationGroupMembersManagement>> AddressLocationGroupMembersManagement(string LocationGroupsFK, string AddressLocationXRefFK, string IsActive)
        {
            // Each argument must equal B(1525) after lowering or parse as the checked type, and
            // each failure throws its own message. IsActive is checked with DateTime.TryParse and
            // the other two as integers.
            if(LocationGroupsFK.ToLower() != B(1525) && !int.TryParse(LocationGroupsFK, out _)){throw new System.Exception(B(1653238));}
            if(AddressLocationXRefFK.ToLower() != B(1525) && !int.TryParse(AddressLocationXRefFK, out _)){throw new System.Exception(B(1596866));}
            if(IsActive.ToLower() != B(1525) && !System.DateTime.TryParse(IsActive, out _)){throw new System.Exception(B(1495405));}
            // The validated strings are appended unchanged between B texts.
            SqlDataReader myData = await V(global::A.OTWB.B(1653357) + LocationGroupsFK + global::A.OTWB.B(1596423) + AddressLocationXRefFK + global::A.OTWB.B(1494544) + IsActive);
            return DTO.AddressLocationGroupMembersManagement(myData);
        }
        internal static async Task<List<AddressLocationGroupMembersManagement>> AddressLocationGroupMembersManagement(string Keyword, int Pagination, int LocationGroupsFK)
        {
            // Keyword, Pagination and LocationGroupsFK are passed as the three arguments of ALL,
            // in that order.
            SqlDataReader myData = await V(ErpWeb.Services.Models.AddressLocationGroupMembersManagement.ALL(Keyword, Pagination, LocationGroupsFK));
            return DTO.AddressLocationGroupMembersManagement(myData);
        }
        internal static async Task<List<AddressLocationGroupMembersManagement>> AddressLocationGroupMembersManagement(string Keyword, int Pagination, int LocationGroupsFK, string Filter)//v19.11 ALGMM override for where clause.
        {
            // Filter is appended verbatim, so the call throws unless IsFilterCondition accepts it.
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            SqlDataReader myData = await V(ErpWeb.Services.Models.AddressLocationGroupMembersManagement.ALL(Keyword, Pagination, LocationGroupsFK) + Filter);
            return DTO.AddressLocationGroupMembersManagement(myData);
        }
        internal static async Task<List<AddressLocationGroupMembersManagement>> AddressLocationGroupMembersManagement(string Keyword, string Filter, int RowCount, int Pagination, int LocationGroupsFK)//v19.11 ALGMM override for where clause.
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            // After the same Filter check, the text is the ALL query, then B(1493668), Filter,
            // B(1493675) and RowCount in invariant format.
            SqlDataReader myData = await V(ErpWeb.Services.Models.AddressLocationGroupMembersManagement.ALL(Keyword, Pagination, LocationGroupsFK) + global::A.OTWB.B(1493668) + Filter + global::A.OTWB.B(1493675) + RowCount.ToString(CultureInfo.InvariantCulture));
            return DTO.AddressLocationGroupMembersManagement(myData);
        }
    }
}
