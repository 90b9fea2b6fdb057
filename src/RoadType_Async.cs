/*
 * Loads the DrivingLicenseAppn rows whose RoadTypeFK points at this RoadType by sending a query
 * through Utils.V and converting the result with DTO.DrivingLicenseAppn.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode; 
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Controllers;
using System.Web;
#pragma warning disable CA2100 // SQL INJECTION



namespace ErpWeb.Services.Models
{
    //
    // Table Models
    //

    /// <summary>
    /// RoadType data model
    /// </summary>
    public partial class RoadType
    {
        #region Async Methods
        
            #region Collections

            /// <summary>
            /// Returns the DrivingLicenseAppn rows whose RoadTypeFK refers to 'this'
            /// </summary>
            public virtual async Task<ICollection<DrivingLicenseAppn>> DrivingLicenseAppnRoadTypeFKs(string sqlFilter = "")
            {
                // EntryID goes in as the @EntryID parameter, while sqlFilter is added as text
                // inside parentheses so its own OR terms stay under the RoadTypeFK match. For
                // example, X=1 gives WHERE RoadTypeFK=@EntryID AND (X=1), and TOP 1000 caps the
                // rows.
                return DTO.DrivingLicenseAppn(await ErpWeb.Services.MyCode.Utils.V("SELECT TOP 1000 * FROM [dbo].[tbDrivingLicenseAppn] WHERE RoadTypeFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
            }


            #endregion
        
        #endregion

    }
}
