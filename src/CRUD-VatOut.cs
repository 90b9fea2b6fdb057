/*
 * Loads VatOut records through a set of query overloads, and checks whether a caller may
 * soft-delete one. Each overload builds an SQL fragment or statement, runs it through Utils.V, and
 * maps the rows with DTO.VatOut. VatOutDeleteSoft reads the stored record by EntryID with one of
 * these overloads, compares row versions, and then checks permissions when the updater is not the
 * creator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored record, not the caller's copy, once the concurrency check and the
        /// ownership checks pass; the checks throw to stop the operation.
        /// </summary>
        public static async Task<VatOut> VatOutDeleteSoft(VatOut MF)
        {
            List<VatOut> MT = await VatOut(MF.EntryID);
            // A missing EntryID or duplicate rows both fail here, because exactly one row is
            // required.
            if (MT == null || MT.Count != 1) throw new Exception("Oops! Could not read this record");

            VatOut VO = MT[0];

            // The row version acts as an optimistic lock: a stale copy from the caller throws
            // instead of overwriting a newer edit.
            if (VO.SysRowVersion != MF.SysRowVersion) throw new Exception("Someone already edited this record before you. Refresh your table and try again");

            if (MF.UpdatedBy.HasValue && VO.CreatedBy.HasValue && VO.CreatedBy.Value != MF.UpdatedBy.Value)
            {
                // If the updater's role has the other-users permission, every further check is
                // skipped.
                List<Config> m = await DTO.Config("Select * From Config Where Entity = 'Role' and Entry = " + MF.UpdatedBy.Value.ToString() + " And Action = 'Can Update Records of Other Users' ");
                if (m == null || m.Count == 0)
                {
                    List<UserData> UserData = await DTO.UserData("Select top 1 * From UserData Where EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " and Code = '" + Utils.GetSessionValue(Sessions.SessionID, "")?.Replace("'", "''") + "' " +
                        " And EntryID In(Select Entry From Config Where Entity = 'RoleUser' And [Action] = 'User' And Field = '" + VO.CreatedBy.Value.ToString() + "' " +
                        " And Entry In(Select EntryID From Config Where Entity = 'Role' And [Action] = 'Can Update Records of Other Users')) " +
                        " And IsActive=" + 1.ToString() + " And IsDeleted=" + 0.ToString());

                    // The role lookup below runs only when the session user is active, not
                    // deleted, and linked through RoleUser to the creator under that permission.
                    if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("Select [ROLE] From View_Users Where EntryID = " + MF.UpdatedBy.Value.ToString() + " And BaseEntryID = " + VO.CreatedBy.Value.ToString() + "", false, "", "");

                        // Throws when no matching View_Users row exists or when its first column
                        // reads "Admin".
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "Admin") throw new Exception("You are not allowed to update this record");
                    }
                }
            }

            return VO;
        }
        public static async Task<List<VatOut>> VatOut()
        {
            // Uses an empty name with the default page number and page size.
            return DTO.VatOut(await Utils.V(ErpWeb.Services.Models.VatOut.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<VatOut>> VatOut(int EntryID)
        {
            return DTO.VatOut(await Utils.V(nameof(VatOut) + "." + nameof(ErpWeb.Services.Models.VatOut.EntryID) + " = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<VatOut>> VatOut(string Name, string Description)
        {
            {
                // A value of "null", in any letter case, skips the check; otherwise Name must
                // parse as an integer, so "12" passes and "abc" throws.
                if (Name.ToLower() != "null" && !int.TryParse(Name, out int _)) throw new Exception("2nd Parameter for VatOut Name must be an integer");
                if (Description.ToLower() != "null" && Description.Length > 50) throw new Exception("Length of 3rd Parameter for VatOut Description must not be greater than 50");

                return DTO.VatOut(await Utils.V(nameof(VatOut) + "." + nameof(ErpWeb.Services.Models.VatOut.BusinessPartnerFK) + " = " + Name + " And " + Utils.SingleQuotesExceptNull(Description)));
            }
        }
        public static async Task<List<VatOut>> VatOut(string Name, int Page, int PageSize)
        {
            return DTO.VatOut(await Utils.V(ErpWeb.Services.Models.VatOut.ALL(Name, Page, PageSize)));
        }
        public static async Task<List<VatOut>> VatOut(string Name, string Description, int EntryID, int Page, int PageSize)
        {
            // Single quotes in Description are doubled before it goes inside the literal, so
            // O'Brien becomes O''Brien.
            return DTO.VatOut(await Utils.V(ErpWeb.Services.Models.VatOut.ALL(Name, Page, PageSize) + " Where " + "BusinessPartner" + ".Name = '" + Description?.Replace("'", "''") + "' And " + nameof(VatOut) + "." + nameof(ErpWeb.Services.Models.VatOut.EntryID) + " = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<VatOut>> VatOut(string Name, int Page, int PageSize, string Description)
        {
            // The caller's filter text is appended after the base query only if IsFilterCondition
            // accepts it.
            if (!IsFilterCondition(Description)) throw new Exception("Invalid filter");
            return DTO.VatOut(await Utils.V(ErpWeb.Services.Models.VatOut.ALL(Name, Page, PageSize) + Description));
        }
    }
}
