// CRUD members and names that brought-in files use and no file held; each names its caller.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The column pieces CRUD.ContractAwardMilestone-ContractAwardRole.cs builds its writes from: EntryID opens the key condition (" AND EntryID=", cut by
    /// Substring(5)), every other column adds to the SET list (", Column=", cut by Substring(2)).
    /// </summary>
    public static class CrudFieldNames
    {
        public const string EntryID = " AND EntryID=";
        public const string MilestoneName = ", MilestoneName=";
        public const string ContractAwardID = ", ContractAwardID=";
        public const string ContractAwardBoardID = ", ContractAwardBoardID=";
        public const string MemberNo = ", MemberNo=";
        public const string ContractAwardProfileID = ", ContractAwardProfileID=";
        public const string ScoreGivenByProfile = ", ScoreGivenByProfile=";
        public const string CompanyID = ", CompanyID=";
        public const string CreatedBy = ", CreatedBy=";
        public const string CreatedOn = ", CreatedOn=";
        public const string UpdatedBy = ", UpdatedBy=";
        public const string UpdatedOn = ", UpdatedOn=";
        public const string IsDeleted = ", IsDeleted=";
    }

    public partial class CRUD
    {
        /// <summary>
        /// The stored role of the posted one (Edit of CRUD.ContractAwardMilestone-ContractAwardRole.cs), with the checks the milestone's ValidateBeforePost
        /// of that file makes: the row exists once, is not changed since it was read, and a user other than its owner may
        /// change it only with the override right or as its owner's line manager.
        /// </summary>
        private static async Task<ContractAwardRole> ValidateBeforePost(ContractAwardRole _parameters)
        {
            List<ContractAwardRole> roles = await ContractAwardRole(_parameters.EntryID);
            if (roles == null || roles.Count != 1) throw new Exception(Resources.System.SYSMsg.etxRecordNotFoundDB);

            ContractAwardRole role = roles[0];
            if (role.SysRowVersion != _parameters.SysRowVersion) throw new Exception(Resources.System.SYSMsg.etxRecordAlreadyModified);
            if (_parameters.UpdatedBy.HasValue && role.CreatedBy.HasValue && role.CreatedBy.Value != _parameters.UpdatedBy.Value)
            {
                List<Config> listConfig = await DTO.Config("CMPS_PR_S002 " + _parameters.UpdatedBy.Value + ", 'OVERRIDERECORDOWNERSHIP'");
                if (listConfig == null || listConfig.Count == 0)
                {
                    List<UserData> listUserData = await DTO.UserData("CMPS_PR_S001 " + Utils.GetSessionValue(Sessions.UserEntryID, Constants.STR0) + ", " + Utils.GetSessionValue(Sessions.SessionID, Constants.STR0) + ", " + role.CreatedBy.Value + ", " + 1 + ", " + 1);
                    if (listUserData != null && listUserData.Count > 0 && listUserData[0].IsActive && !listUserData[0].IsDeleted)
                    {
                        System.Data.DataTable dtAllocated = await Utils.GetDTAsync("CMPS_PR_S002 " + _parameters.UpdatedBy.Value + ", " + role.CreatedBy.Value + ", 'IS_LINE_MANAGER'", false, "", "");
                        if (dtAllocated == null || dtAllocated.Rows.Count == 0 || dtAllocated.Rows[0][0].ToString() == Constants.STR0) throw new Exception(Resources.System.SYSMsg.htxRecordOwnershipViolation);
                    }
                }
            }
            return role;
        }
    }
}
