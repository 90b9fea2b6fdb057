/*
 * Loads the stored copy of a LucBuilding and refuses it when it is stale or changed by another
 * user without rights. Edit and Delete call it before they build any text. It throws on a missing
 * or duplicate row and on a SysRowVersion mismatch. When UpdatedBy differs from the stored
 * CreatedBy, it runs a config lookup, a session-bound user lookup and a role lookup in that order.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<LucBuilding> LucBuilding(LucBuilding R)
        {
            List<LucBuilding> _LucBuilding = null;
            _LucBuilding = await CRUD.LucBuilding(R.EntryID);
            // A null list, an empty list or more than one row for the same EntryID all throw the
            // same "Invalid data" exception.
            if (_LucBuilding == null || _LucBuilding.Count != 1) throw new Exception("Invalid data");
            LucBuilding _LucBuilding2 = _LucBuilding[0];
            // Comparing SysRowVersion rejects an object whose stored row has changed since it was
            // read, so an older copy cannot overwrite newer data.
            if (_LucBuilding2.SysRowVersion != R.SysRowVersion) throw new Exception("Data altered, column(s) mismatch");
            // The cross-user checks run only when both UpdatedBy and the stored CreatedBy have
            // values and the two differ; a user editing their own row skips them.
            if (R.UpdatedBy.HasValue && _LucBuilding2.CreatedBy.HasValue && _LucBuilding2.CreatedBy.Value != R.UpdatedBy.Value)
            {
                // Any GnxProfile row for the updater's EntryID lets the row through without the
                // user and role checks below.
                var _Config = await DTO.Config("Select * from GnxProfile where EntryID = " + R.UpdatedBy.Value.ToString());
                if (_Config == null || _Config.Count == 0)
                {
                    var _UserData = await DTO.UserData("select cnfName.[Name] as userName, rusSam.[Name] as SamName, Usr.* " +
                   "from OrpmUser Usr  " +
                   "left outer join GnxLookupDataDetails as cnfName on cnfName.[DataDetailEntryID] = Usr.NameFK   " +
                   "left outer join GnxLookupDataDetails as rusSam on rusSam.[DataDetailEntryID] = Usr.SamNameFK   " +
                   "WHERE Usr.CreationUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                   " and Usr.CreationWorkStation = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
                   " and Usr.EntryID = " + _LucBuilding2.CreatedBy.Value.ToString() + " and isactive=" + 1.ToString() + " and isDeleted<>" + 1.ToString());
                      
                    // If the creator is not found for the current session user and workstation, or
                    // is inactive or deleted, nothing throws and the stored row is returned.
                    if (_UserData != null && _UserData.Count > 0 && _UserData[0].IsActive && !_UserData[0].IsDeleted)
                    {
                        var _DataTable = await Utils.GetDTAsync("Select case when IsSysAdmin like('False') then 'False' else 'True' end as IsSysAdmin from [dbo].[OrpmUserRole] where UserEntryID =" + R.UpdatedBy.Value.ToString() + " and RoleEntryID = " + _LucBuilding2.CreatedBy.Value.ToString(), false, "", "");
                        // The query maps IsSysAdmin to "False" or "True". No row, a null table or
                        // "False" in the first cell throws.
                        if(_DataTable == null || _DataTable.Rows.Count == 0 || _DataTable.Rows[0][0].ToString()=="False")
                        {
                            throw new Exception("Record Was Updated By An Unauthorized User");
                        }
                    }
                }
            }
            // The stored copy is returned, not R, so callers compare against the database values.
            return _LucBuilding2;
        }
    }
}
