using System;
using System.Collections.Generic;
using System.Data;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<StaffAttendanceAttachmentType>> Create(StaffAttendanceAttachmentType i)
        {
            await BusinessLogic.ValidateBeforePost(i, Utils.CrudAction.Create);
            string p = ""; string f = ""; string sf = ""; string t = ""; string v = "";
            sf = Utils.valNull(i.StaffAttendanceAttachmentTypeName);
            p += " AND StaffAttendanceAttachmentTypeName = " + sf; t += "," + sf; f += ",StaffAttendanceAttachmentTypeName"; v += ",StaffAttendanceAttachmentTypeName=" + sf;
            sf = Utils.valNull(i.IsRequired.ToString(CultureInfo.InvariantCulture), true); t += "," + sf; f += ",IsRequired"; v += ",IsRequired=" + sf;
            sf = Utils.valNull(i.CreatedBy.ToString(), true); t += "," + sf; f += ",CreatedBy"; v += ",CreatedBy=" + sf;
            sf = Utils.valNull(Utils.ToDateString(i.CreatedOn)); t += "," + sf; f += ",CreatedOn"; v += ",CreatedOn=" + sf;
            sf = @"null"; t += "," + sf; f += ",UpdatedBy"; v += ",UpdatedBy=" + sf;
            sf = @"null"; t += "," + sf; f += ",UpdatedOn"; v += ",UpdatedOn=" + sf;
            sf = @"0"; t += "," + sf; f += ",IsDeleted"; v += ",IsDeleted=" + sf;
            SqlDataReader dr = await Utils.I(@"StaffAttendanceAttachmentType", f.Substring(1), t.Substring(1), v.Substring(1), p.Substring(5).Replace(",'NULL'", ",NULL"));
            return DTO.StaffAttendanceAttachmentType(dr);
        }
        public static async Task<List<StaffAttendanceAttachmentType>> Edit(StaffAttendanceAttachmentType i)
        {
            await BusinessLogic.ValidateBeforePost(i, Utils.CrudAction.Edit); string s = "", f = "", af = "", a = "";
            StaffAttendanceAttachmentType o = await GetRow(i);
            f = Utils.valNull(i.EntryID.ToString(CultureInfo.InvariantCulture), true); af += ",EntryID=" + f + "";
            f = Utils.valNull(i.StaffAttendanceAttachmentTypeName); a = Utils.valNull(o.StaffAttendanceAttachmentTypeName); if (f != a) s += ",StaffAttendanceAttachmentTypeName=" + f;
            f = Utils.valNull(i.IsRequired.ToString(CultureInfo.InvariantCulture), true); a = Utils.valNull(o.IsRequired.ToString(CultureInfo.InvariantCulture), true); if (f != a) s += ",IsRequired=" + f + "";
            f = Utils.valNull(i.UpdatedBy.ToString(), true); a = Utils.valNull(o.UpdatedBy.ToString(), true); if (f != a) s += ",UpdatedBy=" + f + "";
            f = Utils.valNull(Utils.ToDateString(i.UpdatedOn)); a = Utils.valNull(Utils.ToDateString(o.UpdatedOn)); if (f != a) s += ",UpdatedOn=" + f;
            f = Utils.valNull(i.IsDeleted.ToString(CultureInfo.InvariantCulture), true); a = Utils.valNull(o.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (f != a) s += ",IsDeleted=" + f + "";
            if (s == "") { return null; }
            SqlDataReader dr = await Utils.K(@"StaffAttendanceAttachmentType", s.Substring(1), af.Substring(1).Replace(",'NULL'", ",NULL"));
            return DTO.StaffAttendanceAttachmentType(dr);
        }
        public static async Task<int> Delete(StaffAttendanceAttachmentType i)
        {
            await BusinessLogic.ValidateBeforePost(i, Utils.CrudAction.Delete); string s = "", f = "";
            StaffAttendanceAttachmentType d = await GetRow(i);
            f = i.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(f)) { f = "null"; }
            s += ",EntryID=" + f + "";
            int n = await Utils.M(@"StaffAttendanceAttachmentType", s.Substring(1).Replace(",'NULL'", ",NULL"));
            return n;
        }
        public static async Task<StaffAttendanceAttachmentType> GetRow(StaffAttendanceAttachmentType i)
        {
            List<StaffAttendanceAttachmentType> d = await StaffAttendanceAttachmentType(i.EntryID);
            if (d == null || d.Count != 1) throw new Exception("RecordDoesNotExistOrYouDoNotHaveAccess");
            StaffAttendanceAttachmentType o = d[0];
            if (o.SysRowVersion != i.SysRowVersion) throw new Exception("WrongRowVersion");
            if (i.UpdatedBy.HasValue && o.CreatedBy.HasValue && o.CreatedBy.Value != i.UpdatedBy.Value)
            {
                List<Config> users = await DTO.Config($"SELECT * FROM Config WHERE CompanyName = '{i.UpdatedBy.Value}' AND IsActive = 1 AND IsDeleted = 0");
                if (users == null || users.Count == 0)
                {
                    List<UserData> p = await DTO.UserData($"declare @UserEntryID int set @UserEntryID= '{Utils.GetSessionValue(Sessions.UserEntryID, "null").Replace("'", "''")}' " +
                        $"declare @SessionID nvarchar(100) set @SessionID= '{Utils.GetSessionValue(Sessions.SessionID, "null").Replace("'", "''")}' " +
                        $"select a.IsActive,a.IsDeleted,a.EntryID,a.Username,a.UserEmail,a.PhoneNumber,a.Password,a.FirstName as UserFirstName,a.LastName as UserLastName,a.MyColumns,a.Privileges " +
                        $"from UserData a where a.IsActive = 1 and a.IsDeleted = 0 and a.EntryID = '{o.CreatedBy.Value}' " +
                        $"and dbo.IsChild(a.EntryID,@UserEntryID) = 1 and dbo.HasUserAccess(a.EntryID,@UserEntryID) = 1 and juid = 1");
                    if (p != null && p.Count > 0 && p[0].IsActive && !p[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync($"select count(1) from UserOrByPass where UserID = {i.UpdatedBy.Value} and ByUsersID = {o.CreatedBy.Value} AND StartDate <= GETDATE() and GETDATE() <= EndDate and LandingPage LIKE '%/StaffAttendanceAttachmentType%'");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") { throw new Exception("RecordDoesNotExistOrYouDoNotHaveAccess"); }
                    }
                }
            }
            return o;
        }
        #region Custom Functions
        public static async Task<List<StaffAttendanceAttachmentType>> AllStaffAttendanceAttachmentTypes()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StaffAttendanceAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.StaffAttendanceAttachmentType(dr);
        }
        #if REPEAT // built in CRUD.StaffAttendanceAttachmentType-StaffIssuesMonitoring.cs
        public static async Task<List<StaffAttendanceAttachmentType>> StaffAttendanceAttachmentType(string i, int p, int s)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.StaffAttendanceAttachmentType.ALL(i, p, s));
            return DTO.StaffAttendanceAttachmentType(dr);
        }
        #endif
        public static async Task<List<StaffAttendanceAttachmentType>> GD(int i)
        {
            SqlDataReader dr = await Utils.V("spStaffAttendanceAttachmentTypeGD " + i.ToString(CultureInfo.InvariantCulture));
            return DTO.StaffAttendanceAttachmentType(dr);
        }
        public static async Task<List<StaffAttendanceAttachmentType>> NK(string n)
        {
            if (n.ToLower() != "null" && n.Length > 150) { throw new Exception("NAmeisMax150Char"); }
            SqlDataReader dr = await Utils.V("EXEC NK " + Utils.SingleQuotesExceptNull(n));
            return DTO.StaffAttendanceAttachmentType(dr);
        }
        #endregion

        public static async Task<List<StaffAttendanceAttachmentType>> StaffAttendanceAttachmentType(int EntryID)
        {
            return DTO.StaffAttendanceAttachmentType(await Utils.V("SELECT * FROM [dbo].[tbStaffAttendanceAttachmentType] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
