/*
 * Loads PropertyOwnershipChangeAttachmentType rows and guards writes against them. The
 * single-object overload is the gate used before update and remove. It reads the row by EntryID
 * and demands exactly one match carrying the caller's SysRowVersion. When the updater is not the
 * creator, it then runs a Config count, a UserData lookup for the session user and a
 * cluster-mapping count, in that order. The list overloads differ only in how the query text is
 * formed: through the model's ALL builder with optional order and foreign-key filters, or by a
 * direct EntryID lookup.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using ErpWeb.Services.MyCode;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Web.UI.WebControls;
using System.Web.Helpers;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region PropertyOwnershipChangeAttachmentType
        public static async Task<PropertyOwnershipChangeAttachmentType> PropertyOwnershipChangeAttachmentType(PropertyOwnershipChangeAttachmentType c)
        {
            List<PropertyOwnershipChangeAttachmentType> lst = await PropertyOwnershipChangeAttachmentType(c.EntryID);
            // Throws PropertyOwnershipChangeAttachmentType_Read when zero or several rows match.
            if ((lst != null && lst.Count == 1) is false)
                throw new Exception("PropertyOwnershipChangeAttachmentType_Read");
            PropertyOwnershipChangeAttachmentType cDB = lst[0];

            // Throws PropertyOwnershipChangeAttachmentType_RowUpdated when the stored row version
            // differs from the one the caller read.
            if ((cDB.SysRowVersion == c.SysRowVersion) is false)
                throw new Exception("PropertyOwnershipChangeAttachmentType_RowUpdated");

            //Check if the this Created By is the same as the updated By
            if (c.UpdatedBy != null && cDB.CreatedBy != null && cDB.CreatedBy.Value != c.UpdatedBy.Value)
            {
                // A non-zero count of active IsVisibleToClusterInquirer Config rows whose EntryID
                // equals the updater ends the check here. A null table, no rows or a count of 0
                // moves on to the user lookup.
                DataTable cfgIsVisibleToClusterInquirer = await Utils.GetDTAsync("SELECT COUNT(*) FROM Config WHERE IsActive=1 AND IsDeleted=0 AND GroupName = 'IsVisibleToClusterInquirer' AND ENTRYID = " + c.UpdatedBy.Value.ToString() + "", false, "", "");
                if (cfgIsVisibleToClusterInquirer is null || cfgIsVisibleToClusterInquirer.Rows.Count == 0 || cfgIsVisibleToClusterInquirer.Rows[0][0].ToString() == "0")
                {
                    // Looks for an active, non-deleted, external UserData row whose EntryID and
                    // CompanyKey come from the session (both defaulting to 0) and whose CreatedBy
                    // is the row's creator. The cluster test runs only when such a row comes back.
                    List<UserData> lstUD = await DTO.UserData("SELECT EntryID,Forename,Surname,Login,UserGroupFk,PropertyFk,StartDate,EndDate,EmailAddress,City,Country,IsInClusterBasedQuery,Type,EmailSignature,Location,Dept,Title,TelephoneNo, (CASE WHEN Mobile ='' Then '' Else ISNULL(Mobile,'') END) as Mobile,Password,WebCamForeName,WebCamSurname,WebCamLogon,WebCamUserID,WebCamPass,WebCamClientGUID,SalesPresentation,RecruitmentPresentation,Startup,HasSelfServicePortalAccess,IsExternal,AdminSecPassword,CRM_ProFuturisToken,CRM_TotallySitesToken,CRM_CNOToken,IsWorkspaceEnabled,IsMobileEnabled, UsedOfflineDeviceID,AdminRightsFg,AssetsLoggerFg,TrackerFg,SysRowVersion,IsActive,CreatedOn,CreatedBy,UpdatedOn,UpdatedBy,IsDeleted FROM UserData WHERE IsActive=1 AND IsDeleted=0 AND EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " AND CompanyKey='" + Utils.GetSessionValue(Sessions.SessionID, "0") + "' AND CreatedBy = " + cDB.CreatedBy.Value.ToString() + " AND IsExternal = " + 1.ToString() + " AND IsActive = " + 1.ToString());
                    if (lstUD != null && lstUD.Count > 0 && lstUD[0].IsActive is true && lstUD[0].IsDeleted is false)
                    {
                        // Counts active attachment type rows tied to ownership changes whose
                        // property maps to a ClusterName config entry. That entry's text, compared
                        // in upper case, must also be a cluster mapped to the updater or the
                        // creator. A count of 0, a null table or no rows throws INVALID RECORD
                        // SELECTED.
                        DataTable dtCluster = await Utils.GetDTAsync(@"SELECT COUNT(*) FROM PropertyOwnershipChangeAttachmentType 
WHERE IsActive=1 AND ISNULL(IsDeleted,0) =0
AND PropertyOwnershipChangeAttachmentType.PropertyOwnershipChangeFK
IN
(SELECT PropertyOwnershipChange.EntryID FROM PropertyOwnershipChange
INNER JOIN ClusterMappingChanges ON ClusterMappingChanges.PropertyFK = PropertyOwnershipChange.PropertyFK
INNER JOIN Config ON CONFIG.EntryID = ClusterMappingChanges.ClusterFK WHERE PropertyOwnershipChange.IsActive=1 AND PropertyOwnershipChange.IsDeleted=0 AND ClusterMappingChanges.IsActive=1 AND ClusterMappingChanges.IsDeleted=0
AND Config.IsActive=1 AND Config.IsDeleted=0 AND Config.GroupName = 'ClusterName'
AND UPPER(Config.PackedKeyValueString) IN (SELECT UPPER(Config.PackedKeyValueString) FROM UserClusterMapping  INNER JOIN Config ON Config.EntryID = UserClusterMapping.ClusterFK WHERE UserClusterMapping.IsActive=1 AND UserClusterMapping.IsDeleted=0 AND Config.IsActive=1 AND Config.IsDeleted=0 AND UserClusterMapping.UserDataFK IN (" + c.UpdatedBy.Value.ToString() + ", " + cDB.CreatedBy.Value.ToString() + ") )" +
")", false, "", "");
                        if (dtCluster is null || dtCluster.Rows.Count == 0 || dtCluster.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("INVALID RECORD SELECTED");
                        }
                        dtCluster = null;
                    }
                    lstUD = null;
                }
                cfgIsVisibleToClusterInquirer = null;
            }
            // Returns the stored row rather than the caller's object, so callers compare against
            // database values.
            return cDB;
        }
        public static async Task<List<PropertyOwnershipChangeAttachmentType>> PropertyOwnershipChangeAttachmentType()
        {
            // Uses an empty search and the shared default page number and page size.
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PropertyOwnershipChangeAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PropertyOwnershipChangeAttachmentType(dr);
        }
        public static async Task<List<PropertyOwnershipChangeAttachmentType>> PropertyOwnershipChangeAttachmentType(Int32 EntryID)
        {
            // Both joins are LEFT OUTER, so a row without a matching Config or ownership change is
            // still returned. A missing config text comes back as an empty string through ISNULL.
            System.Data.SqlClient.SqlDataReader dr = await Utils.V("SELECT PropertyOwnershipChangeAttachmentType.EntryID,ISNULL(PropertyOwnershipChangeAttachmentType, '') AS PropertyOwnershipChangeAttachmentType,PropertyOwnershipChangeAttachmentType.DigitalLocationFK,ISNULL(Config_DigitalLocationFK.PackedKeyValueString,'') AS Config_DigitalLocationFK,PropertyOwnershipChangeAttachmentType.PropertyOwnershipChangeFK,PropertyOwnershipChangeAttachmentType.Notes,PropertyOwnershipChangeAttachmentType.DateUploaded,PropertyOwnershipChangeAttachmentType.SysRowVersion,PropertyOwnershipChangeAttachmentType.IsActive,PropertyOwnershipChangeAttachmentType.CreatedOn,PropertyOwnershipChangeAttachmentType.CreatedBy,PropertyOwnershipChangeAttachmentType.UpdatedOn,PropertyOwnershipChangeAttachmentType.UpdatedBy,PropertyOwnershipChangeAttachmentType.IsDeleted " +
"FROM PropertyOwnershipChangeAttachmentType LEFT OUTER JOIN Config AS Config_DigitalLocationFK ON Config_DigitalLocationFK.EntryID=PropertyOwnershipChangeAttachmentType.DigitalLocationFK LEFT OUTER JOIN PropertyOwnershipChange ON PropertyOwnershipChange.EntryID=PropertyOwnershipChangeAttachmentType.PropertyOwnershipChangeFK " +
"WHERE PropertyOwnershipChangeAttachmentType.EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture) + "");
            return DTO.PropertyOwnershipChangeAttachmentType(dr);
        }
        public static async Task<List<PropertyOwnershipChangeAttachmentType>> PropertyOwnershipChangeAttachmentType(string EntryID)
        {
            // Rejects an EntryID longer than 150 characters, except the exact text 0, before it
            // passes through SingleQuotesExceptNull into the WHERE clause.
            if (EntryID.ToLower() != "0" && EntryID.Length > 150)
                throw new Exception("PropertyOwnershipChangeAttachmentType_InvalidEntryID");
            System.Data.SqlClient.SqlDataReader dr = await Utils.V("SELECT PropertyOwnershipChangeAttachmentType.EntryID,ISNULL(PropertyOwnershipChangeAttachmentType, '') AS PropertyOwnershipChangeAttachmentType,PropertyOwnershipChangeAttachmentType.DigitalLocationFK,ISNULL(Config_DigitalLocationFK.PackedKeyValueString,'') AS Config_DigitalLocationFK,PropertyOwnershipChangeAttachmentType.PropertyOwnershipChangeFK,PropertyOwnershipChangeAttachmentType.Notes,PropertyOwnershipChangeAttachmentType.DateUploaded,PropertyOwnershipChangeAttachmentType.SysRowVersion,PropertyOwnershipChangeAttachmentType.IsActive,PropertyOwnershipChangeAttachmentType.CreatedOn,PropertyOwnershipChangeAttachmentType.CreatedBy,PropertyOwnershipChangeAttachmentType.UpdatedOn,PropertyOwnershipChangeAttachmentType.UpdatedBy,PropertyOwnershipChangeAttachmentType.IsDeleted " +
"FROM PropertyOwnershipChangeAttachmentType LEFT OUTER JOIN Config AS Config_DigitalLocationFK ON Config_DigitalLocationFK.EntryID=PropertyOwnershipChangeAttachmentType.DigitalLocationFK LEFT OUTER JOIN PropertyOwnershipChange ON PropertyOwnershipChange.EntryID=PropertyOwnershipChangeAttachmentType.PropertyOwnershipChangeFK " +
"WHERE PropertyOwnershipChangeAttachmentType.EntryID=" + Utils.SingleQuotesExceptNull(EntryID));
            return DTO.PropertyOwnershipChangeAttachmentType(dr);
        }
        public static async Task<List<PropertyOwnershipChangeAttachmentType>> PropertyOwnershipChangeAttachmentType(string SearchText, Int32 PagingStart, Int32 PagingSize)
        {
            // SearchText, PagingStart and PagingSize go straight to the model's ALL builder.
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PropertyOwnershipChangeAttachmentType.ALL(SearchText, PagingStart, PagingSize));
            return DTO.PropertyOwnershipChangeAttachmentType(dr);
        }
        public static async Task<List<PropertyOwnershipChangeAttachmentType>> PropertyOwnershipChangeAttachmentType(string SearchText, Int32 PagingStart, Int32 PagingSize, string OrderBy)
        {
            // OrderBy must pass IsOrderByClause, or an ArgumentException is thrown before any
            // query runs. The accepted text is appended right after the ALL query.
            if (!IsOrderByClause(OrderBy)) throw new ArgumentException("Invalid order clause.", nameof(OrderBy));
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PropertyOwnershipChangeAttachmentType.ALL(SearchText, PagingStart, PagingSize) + OrderBy);
            return DTO.PropertyOwnershipChangeAttachmentType(dr);
        }
        public static async Task<List<PropertyOwnershipChangeAttachmentType>> PropertyOwnershipChangeAttachmentType(string SearchText, string OrderBy, Int32 PropertyOwnershipChangeFK, Int32 PagingStart, Int32 PagingSizeExecution)
        {
            if (!IsOrderByClause(OrderBy)) throw new ArgumentException("Invalid order clause.", nameof(OrderBy));
            // Adds a PropertyOwnershipChangeFK match, formatted with InvariantCulture, after the
            // ALL query and before OrderBy, with a space between them. PagingSizeExecution serves
            // as the page size.
            System.Data.SqlClient.SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PropertyOwnershipChangeAttachmentType.ALL(SearchText, PagingStart, PagingSizeExecution) + " AND PropertyOwnershipChangeAttachmentType.PropertyOwnershipChangeFK=" + PropertyOwnershipChangeFK.ToString(CultureInfo.InvariantCulture) + " " + OrderBy);
            return DTO.PropertyOwnershipChangeAttachmentType(dr);
        }
        #endregion
    }
}
