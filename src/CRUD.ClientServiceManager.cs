/*
 * Reads ClientServiceManager rows, either through the ClientServiceManager_GetAll procedure with
 * three id arguments or through ClientServiceManager.ALL with optional extra arguments appended.
 * Each reader is mapped through DTO.ClientServiceManager.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ClientServiceManager>> ClientServiceManager(string p_ID, string p_ServiceManager_EntryID, string p_Client_EntryID)
        {
            // Each argument must be the text "null" in any casing or parse as int. A null argument
            // throws at ToLower.
            if(p_ID.ToLower() != "null" && !int.TryParse(p_ID, out int temp))
            { throw new Exception("ID must be null or integer number"); }

            if (p_ServiceManager_EntryID.ToLower() != "null" && !int.TryParse(p_ServiceManager_EntryID, out temp))
            { throw new Exception("ClientEntryID must be null or integer number"); }

            if (p_Client_EntryID.ToLower() != "null" && !int.TryParse(p_Client_EntryID, out temp))
            { throw new Exception("ServiceMenuEntryID must be null or integer number"); }
            
            // The arguments are inserted unquoted, so "null" reaches the procedure as a SQL NULL.
            // For example, "5", "null", "2" gives "@ID = 5, @ServiceManager_EntryID = null,
            // @Client_EntryID = 2".
            var r =  DTO.ClientServiceManager
                (await MyCode.Utils.V("exec ClientServiceManager_GetAll @ID = " + p_ID +
                                          ", @ServiceManager_EntryID = " + p_ServiceManager_EntryID +
                                          ", @Client_EntryID = " + p_Client_EntryID));
            
            return r;
        }
        public static async Task<List<ClientServiceManager>> ClientServiceManager(string p_IDs, int p_ServiceManager_EntryID, int p_Client_EntryID)
        {
            // Passes all three arguments straight to ClientServiceManager.ALL, with no checking
            // here.
            var r = DTO.ClientServiceManager
                (await MyCode.Utils.V(ErpWeb.Services.Models.ClientServiceManager.ALL(p_IDs, p_ServiceManager_EntryID, p_Client_EntryID)));

            return r;
        }
        public static async Task<List<ClientServiceManager>> ClientServiceManager(string p_IDs, string p_ParamName, int p_ParamValue, int p_ServiceManager_EntryID, int p_Client_EntryID)
        {
            // p_ParamName must pass IsColumnName because it becomes an extra named argument. For
            // example, "Active" and 1 append ", @Active = 1".
            if (!IsColumnName(p_ParamName))
            { throw new Exception("ParamName must be a valid parameter name"); }
            var r = DTO.ClientServiceManager
                (await MyCode.Utils.V(ErpWeb.Services.Models.ClientServiceManager.ALL(p_IDs, p_ServiceManager_EntryID, p_Client_EntryID) +
                                          ", @" + p_ParamName +
                                          " = " + p_ParamValue.ToString(CultureInfo.InvariantCulture)));

            return r;
        }
        public static async Task<List<ClientServiceManager>> ClientServiceManager(string p_IDs, int p_ServiceManager_EntryID, int p_Client_EntryID, string p_ExtraParams)
        {
            // p_ExtraParams is appended with no separator once IsFilterCondition accepts it, so
            // any separator must be part of the text.
            if (!IsFilterCondition(p_ExtraParams)) throw new Exception("Invalid filter");
            var r = DTO.ClientServiceManager
                (await MyCode.Utils.V(ErpWeb.Services.Models.ClientServiceManager.ALL(p_IDs, p_ServiceManager_EntryID, p_Client_EntryID) + p_ExtraParams));

            return r;
        }
    }
}
