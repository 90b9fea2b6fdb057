/*
 * Loads the stored CorporateGroupMembersManagement row for a submitted one and decides whether the
 * submitter may save it, returning the stored row. Edit and Delete both call this before writing,
 * so its exceptions are what stop a stale or refused change. It first matches the row and its
 * version, then checks a config setting, then admin or department-manager membership, then a
 * shared segment.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<CorporateGroupMembersManagement> _CorporateGroupMembersManagement_Post(CorporateGroupMembersManagement Submitted)
        {
            var CorporateGroupMembersManagement = await CRUD.CorporateGroupMembersManagement(Submitted.EntryID);
            #region Concurrency Control
            // Exactly one row must match EntryID; zero rows or duplicates throw.
            if (CorporateGroupMembersManagement == null || !(CorporateGroupMembersManagement.Count == 1))
                throw new Exception("This record does not exist in the database.");
            var Rec = CorporateGroupMembersManagement[0];
            // SysRowVersion must equal the value the client read, and any difference means another
            // save happened since then.
            if (!(Rec.SysRowVersion == Submitted.SysRowVersion))
                throw new Exception("Some changes have been made to this document since you started working on it. You can no longer save your changes." +
                "Please press the merge button if you want to apply your changes with those of the other user (shown below)");
            #endregion Concurrency Control


            // The access checks run only when both ids are present and differ, so a creator saving
            // their own row passes straight through.
            if (Submitted.UpdatedBy.HasValue && Rec.CreatedBy.HasValue && Rec.CreatedBy.Value != Submitted.UpdatedBy.Value)
            {
                var Settings = await DTO.Config(
                    "SELECT * FROM Config WHERE FK_Employees = " + Submitted.UpdatedBy.Value + " AND Code IN('Enforce_Strict_Ownership')");

                // Any Config row for the updater with code Enforce_Strict_Ownership ends the
                // checks and returns the stored row.
                if (Settings != null && Settings.Count > 0)
                    return Rec;

                // Matches the session user only if that user is active and not deleted and is
                // either an administrator or an active manager of the department the creator
                // represents. Absent session values become the text "null".
                var Users = await DTO.UserData(
                    @"SELECT * FROM Users WHERE UserName = '" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "'" +
                    @" AND SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "'" +
                    @"
                    AND EntryID IN (SELECT FK_Users FROM dbo.AppUsers WHERE Administrator = 1 UNION
                    SELECT FK_Users FROM dbo.HumanResourceManagers WHERE DepartmentFK = (SELECT DepartmentFK FROM dbo.HumanResourceRepresentatives WHERE FK_Employees = " + Rec.CreatedBy.Value + @") AND IsActive = " + 1 + @" AND IsDeleted = 0)
                    AND IsDeleted = 0 AND IsActive = " + 1);

                // If no such user is found, nothing is thrown and the stored row is returned. The
                // segment check runs only for a matching active user.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    // The single column holds the updater's first segment only if it equals the
                    // creator's first segment and the updater's representative entry is active and
                    // not deleted; otherwise it is NULL.
                    var Rslt = await Utils.GetDTAsync(@"
                        SELECT (SELECT TOP 1(FK_HumanResourceSegments) AS V FROM HumanResourceRepresentatives WHERE 
                        FK_Employees = " + Submitted.UpdatedBy.Value + @"
                        AND FK_HumanResourceSegments = (SELECT TOP 1(FK_HumanResourceSegments) AS V FROM HumanResourceRepresentatives WHERE FK_Employees = " + Rec.CreatedBy.Value + @") 
                        AND IsNull(IsActive,0) = 1 AND IsNull(IsDeleted,0) = 0) AS V", false);

                    // A null table, no rows or a DBNull first cell means the segments differ, so
                    // the save is refused.
                    if (Rslt == null || Rslt.Rows.Count == 0 || Convert.IsDBNull(Rslt.Rows[0][0]))
                    {
                        throw new Exception("You do not have access to this document, because you are not in the same department as the creator of this document.");
                    }

                    Rslt = null;
                }
                Users = null;
            }

            return Rec;
        }

    }
}
