/*
 * Reads PayrollServicePaymentInstruction rows through several query overloads, checks whether an
 * instruction may be updated, and inserts and updates PayrollServiceRecurring rows. Each read
 * builds SQL text, passes it to Utils.V and maps the returned SqlDataReader through the matching
 * DTO method. Update loads the stored instruction by its key and rejects a stale SysRowVersion.
 * When the updater is not the creator, Update also runs Config, session-user and company-link
 * lookups, then returns the stored row without issuing a write. The PayrollServiceRecurring create
 * and update both await BusinessLogic.ValidateBeforePost before building any SQL.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Runtime.CompilerServices; 

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        
        // READ PayrollServicePaymentInstruction >>
        // read page
        public static async Task<List<PayrollServicePaymentInstruction>> PayrollServicePaymentInstruction()
        {
            // Reads with an empty search at the default page number and size from Utils.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PayrollServicePaymentInstruction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PayrollServicePaymentInstruction(dr);
        }
        public static async Task<List<PayrollServicePaymentInstruction>> PayrollServicePaymentInstruction(int id)
        {
            // The key column here is PayrollServicePaymentInstructionID; Update uses this overload
            // to fetch the stored row for p.EntryID.
            SqlDataReader dr = await Utils.V("SELECT * FROM " + @"PayrollServicePaymentInstruction" + " WHERE PayrollServicePaymentInstructionID = " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.PayrollServicePaymentInstruction(dr);
        }
        // read data
        public static async Task<List<PayrollServicePaymentInstruction>> PayrollServicePaymentInstruction(string ClientFK, string EmployerFK, string CreatedBy, string IsActive, string CreatedOn, string IsDeleted)
        {
            // Each argument must be a non-null string. The literal "null", in any letter case,
            // turns its condition into IS NULL. Any other value must parse as an integer, or as a
            // date for CreatedOn, and is then spliced into the SQL as typed.
            int n;
            DateTime d;
            if (ClientFK.ToLower() != "null" && !int.TryParse(ClientFK, out n)) throw new Exception(@"PayrollServicePaymentInstruction RIID is not a numeric");
            if (EmployerFK.ToLower() != "null" && !int.TryParse(EmployerFK, out n)) throw new Exception(@"StaffTotalIncome Company RIID is not a numeric");
            if (CreatedBy.ToLower() != "null" && !int.TryParse(CreatedBy, out n)) throw new Exception(@"StaffTotalIncome User Type RIID is not a numeric");
            if (IsActive.ToLower() != "null" && !int.TryParse(IsActive, out n)) throw new Exception(@"PayrollServicePaymentInstruction IsActive is not a numeric");
            if (CreatedOn.ToLower() != "null" && !DateTime.TryParse(CreatedOn, out d)) throw new Exception(@"StaffTotalIncome HireDate is not a valid date");
            if (IsDeleted.ToLower() != "null" && !int.TryParse(IsDeleted, out n)) throw new Exception(@"StaffTotalIncome IsActive IsDeleted is not a numeric");

            // All six conditions are joined with AND, and only CreatedOn is quoted, through
            // Utils.SingleQuotesExceptNull. WITH(NOLOCK) lets SQL Server read without shared
            // locks, so uncommitted rows can appear. For example, ClientFK "12" adds "ClientFK =
            // 12".
            SqlDataReader dr = await Utils.V(@"SELECT  [PayrollServicePaymentInstruction] as SqlKey, PayrollServicePaymentInstruction.* FROM [PayrollServicePaymentInstruction] WITH(NOLOCK)" + @" WHERE ClientFK" + (ClientFK.ToLower() == "null" ? " IS NULL" : " = " + ClientFK) + @" AND EmployerFK" + (EmployerFK.ToLower() == "null" ? " IS NULL" : " = " + EmployerFK) + @" AND CreatedBy" + (CreatedBy.ToLower() == "null" ? " IS NULL" : " = " + CreatedBy) + @" AND PayrollServicePaymentInstruction.IsActive" + (IsActive.ToLower() == "null" ? " IS NULL" : " = " + IsActive) + @" AND CreatedOn" + (CreatedOn.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(CreatedOn)) + @" AND PayrollServicePaymentInstruction.IsDeleted" + (IsDeleted.ToLower() == "null" ? " IS NULL" : " = " + IsDeleted));
            return DTO.PayrollServicePaymentInstruction(dr);
        }
        //for all data
        public static async Task<List<PayrollServicePaymentInstruction>> PayrollServicePaymentInstruction(string search, int pageNumber, int rowsPerPage)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PayrollServicePaymentInstruction.ALL(search, pageNumber, rowsPerPage));
            return DTO.PayrollServicePaymentInstruction(dr);
        }
        public static async Task<List<PayrollServicePaymentInstruction>> PayrollServicePaymentInstruction(string search, string fieldName, int id, int pageNumber, int rowsPerPage)
        {
            // fieldName must pass IsColumnName before it is spliced in; a rejected name throws an
            // ArgumentException that names the parameter.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            // The WHERE clause is appended after the ALL text, with id formatted in the invariant
            // culture.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PayrollServicePaymentInstruction.ALL(search, pageNumber, rowsPerPage) + @" WHERE " + fieldName + @" = " + id.ToString(CultureInfo.InvariantCulture));
            return DTO.PayrollServicePaymentInstruction(dr);
        }
        public static async Task<List<PayrollServicePaymentInstruction>> PayrollServicePaymentInstruction(string search, int pageNumber, int rowsPerPage, string filter)
        {
            // The filter must pass IsFilterCondition before it is appended directly to the ALL
            // query; otherwise an Exception is thrown and nothing is read.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.PayrollServicePaymentInstruction.ALL(search, pageNumber, rowsPerPage) + filter);
            return DTO.PayrollServicePaymentInstruction(dr);
        }

        // <<

        // UPDATE PayrollServicePaymentInstruction >>
        public static async Task<PayrollServicePaymentInstruction> Update(PayrollServicePaymentInstruction p)
        {
            List<PayrollServicePaymentInstruction> PayrollServicePaymentInstruction = await CRUD.PayrollServicePaymentInstruction(p.EntryID);
            // Exactly one stored row must come back; none or several throws.
            if (!(PayrollServicePaymentInstruction != null && PayrollServicePaymentInstruction.Count == 1)) throw new Exception(@"Supplied PayrollServicePaymentInstruction in not recognised");
            PayrollServicePaymentInstruction current = PayrollServicePaymentInstruction[0];
            // A SysRowVersion that differs from the stored one means the row changed after the
            // caller read it, so the call is refused.
            if (current.SysRowVersion != p.SysRowVersion) throw new Exception(@"PayrollServicePaymentInstruction already changed by another user! App restart may be required to see new data");


            // check for IDOR vulnerability
            // the update transaction must only be able to be made by the person who created it or the recipient
            if (p.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != p.UpdatedBy.Value)
            {
                // This block only runs when both ids are present and the updater is not the
                // creator. A Config row whose Config value equals the updater's id ends the checks
                // and returns current at once.
                List<Config> getConfig = await DTO.Config("SELECT * FROM Config WHERE Config = '" + p.UpdatedBy.Value.ToString() + "'");
                if (getConfig != null && getConfig.Count > 0)
                    return current;

                // Check that the User for this action exists
                List<UserData> getUser = await DTO.UserData("SELECT *, a1.City, a1.ZipCode, d.Username, c.Country, s.Step_Master_Det_FK as Step_Master_Det_FK FROM [UserData] WITH (NOLOCK) Inner Join Address a1 WITH (NOLOCK) on UserData.AddressFK = a1.EntryID Left Join Country c WITH (NOLOCK) on a1.CountryFK = c.EntryID Inner Join UserDataLogin d WITH (NOLOCK) On UserData.EntryID = d.UserDataFK Left Join SignUpProgress s WITH (NOLOCK) On UserData.EntryID = s.UserDataFK Where d.UserDataFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " And d.SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' And UserData.EntryID = " + current.CreatedBy.Value.ToString() + " And (s.Step_Master_Det_FK IS NULL OR s.Step_Master_Det_FK <= " + 1.ToString() + ") And d.IsActive = " + 1.ToString());
                // The creator must match the session's user and session id, have a signup step
                // that is null or at most 1, and have an active login. If no such user is found,
                // or the user is inactive or deleted, no link check runs and current is returned.
                if (getUser != null && getUser.Count > 0 && (getUser[0].IsActive && !getUser[0].IsDeleted))
                {
                    // Check if there is a link
                    DataTable dt = await Utils.GetDTAsync("SELECT UserDataOverview.Value FROM [UserDataOverview] WITH (NOLOCK) INNER JOIN Overview ON Overview.EntryID = UserDataOverview.OverviewFK WHERE Overview.Overview = 'Company' AND UserDataOverview.SourceDataFK = " + p.UpdatedBy.Value.ToString() + @" AND UserDataOverview.UserDataFK = " + current.CreatedBy.Value.ToString() + @" AND UserDataOverview.IsDeleted = 0", false, "", "");
                    // A missing Company link from updater to creator, or one whose Value reads
                    // "False", throws; any other value lets the call finish.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "False")
                        throw new Exception("The sender must authorize the recipient before they can update this transaction.");
                }
            }

            return current;
        }
        // <<

        // CREATE PayrollServiceRecurring >>
        public static async Task<List<PayrollServiceRecurring>> Create(PayrollServiceRecurring p)
        {
            // If validation throws, no SQL is built or sent.
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Create);

            // flds lists the columns, vals the values, vals2 the column = value pairs and match
            // the conditions; only EmployerFK and PayrollName go into match.
            string flds = "", match = "", val = "", vals = "", vals2 = "";

            // For example, EmployerFK 4 adds " AND EmployerFK = 4" to match. The Utils.I call
            // below drops its first five characters, the leading " AND ", and the first two of
            // each comma list.
            val = Utils.valNull(p.EmployerFK.ToString(CultureInfo.InvariantCulture), true); match += (@" AND EmployerFK = " + val); vals += (", " + val); flds += @", EmployerFK"; vals2 += (@", EmployerFK = " + val);
            val = Utils.valNull(p.PayrollName); match += (@" AND PayrollName = " + val); vals += (", " + val); flds += @", PayrollName"; vals2 += (@", PayrollName = " + val);
            val = Utils.valNull(p.CreatedBy.ToString(), true); vals += (", " + val); flds += @", CreatedBy"; vals2 += (@", CreatedBy = " + val);
            val = Utils.valNull(Utils.ToDateString(p.CreatedOn)); vals += (", " + val); flds += @", CreatedOn"; vals2 += (@", CreatedOn = " + val);
            // A new row starts with SysRowVersion 1, IsActive 1 and IsDeleted 0, regardless of the
            // values on p.
            val = "1"; vals += (", " + val); flds += @", SysRowVersion"; vals2 += (@", SysRowVersion = " + val);
            val = "1"; vals += (", " + val); flds += @", IsActive"; vals2 += (@", IsActive = " + val);
            val = "0"; vals += (", " + val); flds += @", IsDeleted"; vals2 += (@", IsDeleted = " + val);

            // Database Access
            SqlDataReader dr = await Utils.I(@"PayrollServiceRecurring", flds.Substring(2), vals.Substring(2), vals2.Substring(2), match.Substring(5));
            return DTO.PayrollServiceRecurring(dr);

        }
        // <<

        // UPDATE PayrollServiceRecurring >>
        public static async Task<List<PayrollServiceRecurring>> updatePayrollServiceRecurring(PayrollServiceRecurring p)
        {
            // Validation runs with the Update action, then ValidateExisting is awaited before the
            // statement is built.
            await BusinessLogic.ValidateBeforePost(p, Utils.CrudAction.Update);

            PayrollServiceRecurring current = await ValidateExisting(p);
                        
            // Unlike the item update, this statement writes every listed column whether it changed
            // or not.
            string str = @"UPDATE " + @"PayrollServiceRecurring" + " SET ";
            str += @"EntryID = " + Utils.valNull(p.EntryID.ToString());
            str += @",ClientFK = " + Utils.valNull(p.ClientFK.ToString());
            str += @",EmployerFK = " + Utils.valNull(p.EmployerFK.ToString());
            str += @",PayrollName = " + Utils.valNull(p.PayrollName);
            // Nullable columns are appended only when p has a value, so a null leaves the stored
            // value in place rather than clearing it.
            if (p.UpdatedBy != null)
                str += @",UpdatedBy = " + Utils.valNull(p.UpdatedBy.ToString());
            if (p.CreatedBy != null)
                str += @",CreatedBy = " + Utils.valNull(p.CreatedBy.ToString());
            if (p.CreatedOn != null)
                str += @",CreatedOn = " + Utils.valNull(Utils.ToDateString(p.CreatedOn));
            if (p.UpdatedOn != null)
                str += @",UpdatedOn = " + Utils.valNull(Utils.ToDateString(p.UpdatedOn));
            // SysRowVersion is written exactly as supplied on p; nothing here increments it.
            str += @",SysRowVersion = " + Utils.valNull(p.SysRowVersion.ToString());
            if (p.IsActive != null)
                str += @",IsActive = " + Utils.valNull(p.IsActive.ToString());
            if (p.IsDeleted != null)
                str += @",IsDeleted = " + Utils.valNull(p.IsDeleted.ToString());
            str += @" WHERE EntryID = " + Utils.valNull(p.EntryID.ToString()) + @"";
            // The UPDATE and a following SELECT are sent as one batch separated by a semicolon,
            // and the reader from that batch is mapped through DTO.PayrollServiceRecurring.
            str += @"; SELECT * FROM " + @"PayrollServiceRecurring" + " WHERE PayrollServiceRecurringID = " + Utils.valNull(p.EntryID.ToString()) + @"";

            // Database Access
            SqlDataReader dr = await Utils.V(str);
            return DTO.PayrollServiceRecurring(dr);
        }
        // <<

    }
}
