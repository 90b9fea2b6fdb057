/*
 * Reads SchoolFeesScheduled rows through several overloads and checks whether a submitted row may
 * be written. Every read builds one query text, runs it through Utils.V and turns the reader into
 * a list with DTO.SchoolFeesScheduled. CheckSchoolFeesScheduled reuses the EntryID overload to
 * load the stored row. It then checks the row version and, when the editor is not the creator,
 * runs a chain of config, user and permission lookups that throws on the first failure.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

#pragma warning disable IDE1006 // Naming Styles
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Uses an empty filter with the default page number and size, so the result is limited to
        /// one page.
        /// </summary>
        static async System.Threading.Tasks.Task<System.Collections.Generic.List<SchoolFeesScheduled>> SchoolFeesScheduled() =>
        DTO.SchoolFeesScheduled(await Utils.V(global::ErpWeb.Services.Models.SchoolFeesScheduled.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));

        /// <summary>
        /// The key is written with the invariant culture, so the number has no group separators in
        /// any locale.
        /// </summary>
        static async System.Threading.Tasks.Task<System.Collections.Generic.List<SchoolFeesScheduled>> SchoolFeesScheduled(int EntryID) =>
            DTO.SchoolFeesScheduled(await Utils.V(global::A.OTWB.B(2210092) + EntryID.ToString(CultureInfo.InvariantCulture)));

        /// <summary>
        /// Filter and order must each either equal, once lowered, the text B(1525) returns or parse
        /// as an int. Columns must equal that text or parse as a date. Otherwise the method throws
        /// before any query is built.
        /// </summary>
        static async System.Threading.Tasks.Task<System.Collections.Generic.List<SchoolFeesScheduled>> SchoolFeesScheduled(int page = 1, int pageSize = 25, string filter = "", string order = "", string Columns = "")
                        {
                                if ((filter.ToLower() != global::A.OTWB.B(1525)) && (!int.TryParse(filter, out int xFilter)))
                            { throw new Exception(global::A.OTWB.B(1700025));}
                    if ((order.ToLower() != global::A.OTWB.B(1525)) && (!int.TryParse(order, out int xOrder)))
            { throw new Exception(global::A.OTWB.B(1521111));}
                    if ((Columns.ToLower() != global::A.OTWB.B(1525)) && (!DateTime.TryParse(Columns, out var xColumns)))
            { throw new Exception(global::A.OTWB.B(2210217));}
            return DTO.SchoolFeesScheduled(await Utils.V(global::A.OTWB.B(2210296) + filter + global::A.OTWB.B(1520474) + order + global::A.OTWB.B(2209966) + Columns));
            
}
        static async System.Threading.Tasks.Task<System.Collections.Generic.List<SchoolFeesScheduled>> SchoolFeesScheduled(string filter, int page=1, int pageSize=25) => DTO.SchoolFeesScheduled(await Utils.V(global::ErpWeb.Services.Models.SchoolFeesScheduled.ALL(filter, page, pageSize)));

        static async System.Threading.Tasks.Task<System.Collections.Generic.List<SchoolFeesScheduled>> SchoolFeesScheduled(string filter, string displayColumns, int page, int pageIndex, int pageSize) =>
            DTO.SchoolFeesScheduled(await Utils.V(global::ErpWeb.Services.Models.SchoolFeesScheduled.ALL(filter, pageIndex, pageSize) + global::A.OTWB.B(1493668) + displayColumns +
            global::A.OTWB.B(1493675) + page.ToString(CultureInfo.InvariantCulture)));

        /// <summary>
        /// editProperties is appended only after IsFilterCondition accepts it; otherwise the call
        /// throws instead of querying.
        /// </summary>
        static async System.Threading.Tasks.Task<System.Collections.Generic.List<SchoolFeesScheduled>> SchoolFeesScheduled(string filter, int page, int pageSize, string displayColumns, string editProperties) => 
            DTO.SchoolFeesScheduled(await Utils.V(global::ErpWeb.Services.Models.SchoolFeesScheduled.ALL(filter, page, pageSize) + (IsFilterCondition(editProperties) ? editProperties : throw new Exception("Invalid filter"))));

        static async System.Threading.Tasks.Task<SchoolFeesScheduled> CheckSchoolFeesScheduled(SchoolFeesScheduled Data)
                        {List<SchoolFeesScheduled> _origDataList=await SchoolFeesScheduled(Data.EntryID);
                        if (_origDataList == null)
                        {throw new Exception(global::A.OTWB.B(1492669));}
                        // Anything other than exactly one stored row, whether zero or several, is
                        // rejected with the same exception.
                        if (_origDataList.Count != 1)
                        {throw new Exception(global::A.OTWB.B(1492669));}
                        var OrigData = _origDataList[0];
                                                        // Optimistic concurrency: a caller whose
                                                        // SysRowVersion differs from the stored row's is
                                                        // refused.
                                                        if (OrigData.SysRowVersion != Data.SysRowVersion)
                            {throw new Exception(global::A.OTWB.B(1492740));}
                        // The extra checks run only when both ids are set and differ, so an editor
                        // who created the row, or a row with no creator, skips them.
                        if ((Data.UpdatedBy != null) && (OrigData.CreatedBy != null) && (OrigData.CreatedBy != Data.UpdatedBy))
                            {List<Config> yList=await DTO.Config(global::A.OTWB.B(14533) + Data.UpdatedBy + global::A.OTWB.B(14705));
            // A matching config entry for the editor lets the edit through without further
            // lookups.
            if (yList == null || yList.Count == 0)
            {var cy=await DTO.UserData(global::A.OTWB.B(393123) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + OrigData.CreatedBy + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
            if ((cy != null) && (cy.Count > 0) && cy[0].IsActive && !cy[0].IsDeleted)
                {DataTable dt=await Utils.GetDTAsync(global::A.OTWB.B(1492892) + Data.UpdatedBy +
                    global::A.OTWB.B(2226) + OrigData.CreatedBy +global::A.OTWB.B(1492969));
                    // An empty result, or a first cell equal to the text B(1534) returns, means
                    // the editor has no rights over the creator's rows.
                    if ((dt == null) || (dt.Rows.Count == 0) || (dt.Rows[0][0].ToString() == global::A.OTWB.B(1534)))
                    {throw new Exception(global::A.OTWB.B(1492988));}
                 }}}
                // Returns the stored row, not the submitted Data, so callers can compare old and
                // new values.
                return OrigData;}

    }
}
