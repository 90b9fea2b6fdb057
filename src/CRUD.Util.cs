/*
 * Checks that an incoming VehicleInspectionAttachmentType may be saved, and returns the stored
 * copy. It reloads the record by EntryID and requires exactly one match with an unchanged
 * SysRowVersion. When the updater differs from the creator, it runs three database checks in turn:
 * an active config flag, the session user's subordinate tree, and the SupervisorHierarchy table.
 * Any failed check throws an Exception with a message meant for the user.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// PostData must carry the EntryID and SysRowVersion of the record the client read. If
        /// UpdatedBy or CreatedBy is null, the ownership checks are skipped.
        /// </summary>
        private static async Task<VehicleInspectionAttachmentType> VerifyVehicleInspectionAttachmentType(VehicleInspectionAttachmentType PostData)
        {
            Task<List<VehicleInspectionAttachmentType>> T1 = VehicleInspectionAttachmentType(PostData.EntryID);
            List<VehicleInspectionAttachmentType> L = await T1;
            if (L == null || L.Count != 1)
                throw new Exception("The record was not found.");

            VehicleInspectionAttachmentType CurrentVehicleInspectionAttachmentType = L[0];

            // Refuses the save when the stored row version no longer equals the one the client
            // read, so a newer edit by someone else is not overwritten.
            if (CurrentVehicleInspectionAttachmentType.SysRowVersion != PostData.SysRowVersion)
                throw new Exception("This record has been updated by other user. Please try again.");

            // Example: a record created by user 5 and posted with UpdatedBy 7 goes through the
            // permission checks. UpdatedBy 5, or a null on either side, returns the record at
            // once.
            if (PostData.UpdatedBy.HasValue && CurrentVehicleInspectionAttachmentType.CreatedBy.HasValue)
                if (CurrentVehicleInspectionAttachmentType.CreatedBy.Value != PostData.UpdatedBy.Value)
                {
                    // Any unexpired, enabled AllowSupervisorEditOtherUser config row that matches
                    // the time clause or the updater's UserEntryID allows the edit, and none of
                    // the checks below run.
                    Task<List<Config>> T2 = DTO.Config(" AND(ExpiryDate IS NULL OR ExpiryDate > GETDATE())" + Environment.NewLine +
                                                                    " AND (ConfigEntryID = 'AllowSupervisorEditOtherUser') AND (ConfigValue in('1', 'Yes', 'True'))" + Environment.NewLine +
                                                                    " AND ((GETDATE() BETWEEN LEFT(ConfigEntryID, 13) AND CONVERT(DATETIMEOFFSET, SUBSTRING(ConfigEntryID, 15, 33), 126)) " +
                                                                    " OR (UserEntryID = " + PostData.UpdatedBy.Value.ToString() + "))" + Environment.NewLine);

                    List<Config> lConfig = await T2;
                    if ((lConfig == null || lConfig.Count == 0))
                    {
                        // Check if user is boss
                        Task<List<UserData>> T3 = DTO.UserData("WITH GetSubordinates (UserEntryID, ParentID, lvl) " +
                            " AS ( SELECT UserEntryID, ParentID, 0 AS lvl FROM UserData " +
                            $@" WHERE (DimensionEntryID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")}) AND (SessionID = '{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")}')" +
                            " UNION ALL " +
                            " SELECT E.UserEntryID, E.ParentID, lvl + 1 AS lvl " +
                            " FROM UserData AS E INNER JOIN GetSubordinates AS d ON E.ParentID = d.UserEntryID)" +
                            " SELECT GetSubordinates.UserEntryID, GetSubordinates.ParentID, GetSubordinates.lvl, UserData.DisplayName, UserData.Email, UserData.UserCategoryEntryID" +
                            " FROM GetSubordinates LEFT OUTER JOIN UserData ON GetSubordinates.UserEntryID = UserData.UserEntryID" +
                            $@" WHERE (GetSubordinates.UserEntryID = {CurrentVehicleInspectionAttachmentType.CreatedBy.Value.ToString()}) AND (UserData.IsActive = {1.ToString()}) AND (UserData.IsDeleted = {0.ToString()})");

                        // The recursive query starts from the session user's UserData rows and
                        // follows ParentID links downward. A row comes back only when the creator
                        // is an active, undeleted user below the session user; if no row comes
                        // back, nothing is thrown.
                        List<UserData> lUserData = await T3;
                        if ((lUserData != null && lUserData.Count > 0 && lUserData[0].IsActive && !lUserData[0].IsDeleted))
                        {
                            Task<DataTable> T6 = ErpWeb.Services.MyCode.Utils.GetDTAsync(" SELECT [SupervisorUserEntryID]" +
                                                    $@" FROM [SupervisorHierarchy] WHERE (([SupervisorUserEntryID] = {PostData.UpdatedBy.Value.ToString()}) AND ([SubordinateUserEntryId] = {CurrentVehicleInspectionAttachmentType.CreatedBy.Value.ToString()}))", false, "", "");

                            DataTable dtSupervisorHierarchy = await T6;

                            // The edit is refused unless SupervisorHierarchy lists the updater as
                            // supervisor of the creator and the text of the first cell is not
                            // "Null".
                            if ((dtSupervisorHierarchy == null) || dtSupervisorHierarchy.Rows.Count == 0 || dtSupervisorHierarchy.Rows[0][0].ToString() == "Null")
                            {
                                throw new Exception("You don't have permission to edit this record.");
                            }
                            else
                                dtSupervisorHierarchy = null;
                        }
                        lConfig = null;
                        lUserData = null;
                    }
                }
            return CurrentVehicleInspectionAttachmentType;
        }
    }
}
