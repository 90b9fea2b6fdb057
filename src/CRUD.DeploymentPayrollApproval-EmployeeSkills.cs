/*
 * Reads DeploymentPayrollApproval rows by page, filter, IsDeleted and approver, region and
 * customer, or EntryID, guards changes with CheckConcurrency, and creates and updates
 * EmployeeSkills rows. Every read builds SQL text, passes it to Utils.V and maps the reader with
 * DTO.DeploymentPayrollApproval. String inputs spliced into that text are checked first, either
 * parsed as ints or passed through IsFilterCondition. The EmployeeSkills methods build "@name =
 * value" fragments alongside column and value lists and trim the leading separators. They also
 * turn " = null" conditions into IS NULL before handing the text to Utils.I or Utils.K.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Data;

using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<DeploymentPayrollApproval>> GetDeploymentPayrollApprovals()
        {
            // Uses an empty filter with the shared default page number and size.
            SqlDataReader i = await Utils.V(ErpWeb.Services.Models.DeploymentPayrollApproval.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.DeploymentPayrollApproval(i);
        }

        /// <summary>
        /// k and l default to 1 and 25 and are forwarded to ALL with the filter j.
        /// </summary>
        public static async Task<List<DeploymentPayrollApproval>> GetDeploymentPayrollApprovals(string j, int k = 1, int l = 25)
        {
            SqlDataReader i = await Utils.V(ErpWeb.Services.Models.DeploymentPayrollApproval.ALL(j, k, l));
            return DTO.DeploymentPayrollApproval(i);
        }

        public static async Task<List<DeploymentPayrollApproval>> GetDeploymentPayrollApprovals(string j, string w, int x, int k, int l)
        {
            // w is spliced as the IsDeleted value, so a null w throws, and the string must be
            // "null" in any case or an invariant int; w "0" and x 7 append " AND t.IsDeleted = 0
            // AND t.ApprovedBy = 7".
            if (w == null || (w.ToLower() != "null" && !Int32.TryParse(w, NumberStyles.Integer, CultureInfo.InvariantCulture, out _))) throw new Exception("Invalid parameter.");
            SqlDataReader i = await Utils.V(ErpWeb.Services.Models.DeploymentPayrollApproval.ALL(j, k, l) + " AND t.IsDeleted = " + w + " AND t.ApprovedBy = " + x.ToString(CultureInfo.InvariantCulture));
            return DTO.DeploymentPayrollApproval(i);
        }

        public static async Task<List<DeploymentPayrollApproval>> GetDeploymentPayrollApprovals(string j, int k, int l, string w)
        {
            // w is appended verbatim, so it must pass IsFilterCondition.
            if (!IsFilterCondition(w)) throw new Exception("Invalid filter");
            SqlDataReader i = await Utils.V(ErpWeb.Services.Models.DeploymentPayrollApproval.ALL(j, k, l) + w);
            return DTO.DeploymentPayrollApproval(i);
        }

        public static async Task<List<DeploymentPayrollApproval>> GetDeploymentPayrollApprovalsByRegion(string w, string x)
        {
            // Both ids are spliced into the WHERE text, so each must be "null" in any case or
            // parse as an int; w "3" and x "12" give "RegionFK = 3 AND CustomerFK = 12".
            if (w.ToLower() != "null" && !Int32.TryParse(w, out int i)) throw new Exception("Invalid parameter.");
            if (x.ToLower() != "null" && !Int32.TryParse(x, out i)) throw new Exception("Invalid parameter.");
            SqlDataReader y = await Utils.V($@"SELECT * FROM V_DeploymentPayrollApproval WHERE RegionFK = " + w + " AND CustomerFK = " + x);
            return DTO.DeploymentPayrollApproval(y);
        }

        private static async Task<DeploymentPayrollApproval> CheckConcurrency(DeploymentPayrollApproval h)
        {
            // Reloads by EntryID through DeploymentPayrollApproval(int); zero or several rows
            // throw.
            List<DeploymentPayrollApproval> d = await DeploymentPayrollApproval(h.EntryID);
            if (d == null || d.Count != 1) throw new Exception("The record was not found.");

            DeploymentPayrollApproval e = d[0];
            // The caller's SysRowVersion must match the stored one, or the change is rejected.
            if (e.SysRowVersion != h.SysRowVersion) throw new Exception("The record was changed by another user.");

            // The ownership checks apply only when both ids are set and differ; otherwise the
            // stored row is returned.
            if (h.UpdatedBy.HasValue && e.CreatedBy.HasValue && e.CreatedBy.Value != h.UpdatedBy.Value)
            {
                List<Config> g = await DTO.Config("SELECT * FROM Config WHERE UserFK = " + h.UpdatedBy.Value.ToString() + "");
                // Any config row for the editor allows the change at once.
                if (g != null && g.Count > 0) return e;

                List<UserData> u = await DTO.UserData("usp_UserData @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                    + ", @EntryID = " + e.CreatedBy.Value.ToString()
                    + ", @PageNumber = " + 1.ToString()
                    + ", @PageSize = " + 1.ToString());

                // The CanEdit query runs only if the first user row is active and not deleted.
                if (u != null && u.Count > 0 && u[0].IsActive && !u[0].IsDeleted)
                {
                    DataTable t = await Utils.GetDTAsync("SELECT dbo.CanEdit(" + h.UpdatedBy.Value.ToString() + ", " + e.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No row, or a first cell of "0", throws; anything else allows the edit.
                    if (t == null || t.Rows.Count == 0 || t.Rows[0][0].ToString() == "0") throw new Exception("You are not allowed to edit this record.");
                }
            }

            return e;
        }

        public static async Task<List<DeploymentPayrollApproval>> DeploymentPayrollApproval(int z)
        {
            // z is formatted with the invariant culture, so the spliced text is a plain integer.
            SqlDataReader i = await Utils.V($@"SELECT * FROM DeploymentPayrollApproval WHERE EntryID = " + z.ToString(CultureInfo.InvariantCulture));

            return DTO.DeploymentPayrollApproval(i);
        }

        public static async Task<List<EmployeeSkills>> CreateEmployeeSkills(EmployeeSkills f)
        {
            await BusinessLogic.ValidateBeforePost(f, Utils.CrudAction.Create);

            // g collects column names, r values, b "@name = value" pairs and a the match condition
            // on EmployeeFK and SkillsFK, while m holds the current formatted value.
            string g = ""; string a = ""; string m = ""; string r = ""; string b = "";

            m = Utils.valNull(f.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            a = a + " AND EmployeeFK = " + m;
            r = r + ", " + m;
            g += ", EmployeeFK";
            b = b + ", @EmployeeFK = " + m;

            m = Utils.valNull(f.SkillsFK.ToString(CultureInfo.InvariantCulture), true);
            a = a + " AND SkillsFK = " + m;
            r = r + ", " + m;
            g += ", SkillsFK";
            b = b + ", @SkillsFK = " + m;

            m = Utils.valNull(f.CreatedBy.ToString(), true);
            r = r + ", " + m;
            g += ", CreatedBy";
            b = b + ", @CreatedBy = " + m;

            m = Utils.valNull(Utils.ToDateString(f.CreatedOn));
            r = r + ", " + m;
            g += ", CreatedOn";
            b = b + ", @CreatedOn = " + m;

            // UpdatedBy and UpdatedOn are always null and IsDeleted 0 on create.
            m = "null";
            r = r + ", " + m;
            g += ", UpdatedBy";
            b = b + ", @UpdatedBy = " + m;

            m = "null";
            r = r + ", " + m;
            g += ", UpdatedOn";
            b = b + ", @UpdatedOn = " + m;

            m = "0";
            r = r + ", " + m;
            g += ", IsDeleted";
            b = b + ", @IsDeleted = " + m;

            // Each list drops its leading ", " and the condition its leading " AND ", and a null
            // key turns "EmployeeFK = null" into "EmployeeFK IS NULL".
            SqlDataReader i = await Utils.I("EmployeeSkills",
                g.Substring(2), r.Substring(2), b.Substring(2), a.Substring(5).Replace(" = null", " IS NULL")
            );

            return DTO.EmployeeSkills(i);
        }

        public static async Task<List<EmployeeSkills>> UpdateEmployeeSkills(EmployeeSkills f)
        {
            await BusinessLogic.ValidateBeforePost(f, Utils.CrudAction.Edit);

            string _e, _f, a = "", b = "";
            // k is the stored record that each new value is compared against.
            EmployeeSkills k = await EmployeeSkillBefore(f);

            _e = Utils.valNull(f.EntryID.ToString(CultureInfo.InvariantCulture), true);
            b = b + " AND EntryID = " + _e;

            _e = Utils.valNull(f.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            _f = Utils.valNull(k.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            // Only parameters whose formatted value changed are added to a.
            if (_e != _f) a = a + ", @EmployeeFK = " + _e;

            _e = Utils.valNull(f.SkillsFK.ToString(CultureInfo.InvariantCulture), true);
            _f = Utils.valNull(k.SkillsFK.ToString(CultureInfo.InvariantCulture), true);
            if (_e != _f) a = a + ", @SkillsFK = " + _e;

            _e = Utils.valNull(f.UpdatedBy.ToString(), true);
            _f = Utils.valNull(k.UpdatedBy.ToString(), true);
            if (_e != _f) a = a + ", @UpdatedBy = " + _e;

            _e = Utils.valNull(Utils.ToDateString(f.UpdatedOn));
            _f = Utils.valNull(Utils.ToDateString(k.UpdatedOn));
            if (_e != _f) a = a + ", @UpdatedOn = " + _e;

            _e = Utils.valNull(f.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            _f = Utils.valNull(k.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (_e != _f) a = a + ", @IsDeleted = " + _e;

            // When nothing has changed, no call is made and null is returned.
            if (a == "") return null;

            // b becomes, for example, "EntryID = 15" once the leading " AND " is trimmed.
            SqlDataReader i = await Utils.K("EmployeeSkills",
                a.Substring(2), b.Substring(5).Replace(" = null", " IS NULL")
            );

            return DTO.EmployeeSkills(i);
        }
    }
}
