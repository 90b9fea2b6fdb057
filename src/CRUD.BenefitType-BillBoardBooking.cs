/*
 * Reads and deletes benefit types and inserts billboard bookings. Each method builds SQL text from
 * model fields for the Utils helpers, and DTO maps the returned readers to lists. The BenefitType
 * overloads wrap BenefitType.ALL or a select by entry id. The static Update uses the select by id
 * to reload a benefit type and check its row version and creator, and Delete calls Update before
 * sending its condition to Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async Task<int> Delete(BenefitType a)
        {

            // Validation runs first, then Update throws for a missing row, a changed SysRowVersion
            // or a failed creator check, so nothing reaches Utils.M unless both pass.
            await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Delete);

            string s = "";
            string j = "";

            BenefitType bef = await Update(a);

            j = a.EntryID.ToString(CultureInfo.InvariantCulture);
            if (j == null || j == string.Empty || j == "")
            {
                j = Utils.DbInt;
            }
            // For EntryID 42, s is ", entryid = 42" and Substring(2) leaves "entryid = 42" for
            // Utils.M; its int result is returned unchanged.
            s = s + ", entryid = " + j;

            int curE = await Utils.M("HR_tmpBenefitType", s.Substring(2).Replace(",", "|=!.="));

            return curE;
        }

        /// <summary>
        /// Writes nothing: it returns the stored row or throws, and zero or several rows for the id
        /// both throw with an empty message.
        /// </summary>
        public async static Task<BenefitType> Update(BenefitType a)
        {

            List<BenefitType> cur = await BenefitType(a.EntryID);
            if (cur == null || cur.Count != 1)
            {
                throw new Exception("");
            }
            BenefitType v = cur[0];

            // A model read before another save carries an older SysRowVersion and is rejected
            // here.
            if (v.SysRowVersion != a.SysRowVersion)
            {
                throw new Exception("Concurrency Check Exception : Data Changed By : ");
            }

            // The owner checks run only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (a.UpdatedBy != null && v.CreatedBy != null && v.CreatedBy.Value != a.UpdatedBy.Value)
            {

                // An enabled, non-deleted Config row keyed CheckDataOwner_ plus the updater's id,
                // e.g. CheckDataOwner_9, skips the remaining checks.
                List<Config> cfg = await DTO.Config("SELECT * From Config c WHERE c.CfgKey = 'CheckDataOwner_" + a.UpdatedBy.Value.ToString() + "' and IsEnabled = 1 and IsDeleted = 0 ");
                if (cfg != null && cfg.Count > 0)
                {
                    return v;
                }

                // Matches the session user id, the session id with single quotes doubled to stay
                // inside its literal, and ActiveDirectory equal to the creator's id; with no
                // active, non-deleted row the stored row is returned.
                List<UserData> ud = await DTO.UserData("SELECT u.EntryID, u.ActiveDirectory, u.IsSSO, u.IsActive, u.IsDeleted, u.CreatedBy FROM UserData u WHERE u.EntryID = "
                    + Utils.GetSessionValue(Sessions.UserEntryID) + @" and u.sessionid = '" + ("" + Utils.GetSessionValue(Sessions.SessionID)).Replace("'", "''") + "' and u.ActiveDirectory = '"
                    + v.CreatedBy.Value.ToString() + @"' and u.IsActive = " + 1.ToString() + " and u.IsDeleted = " + 0.ToString());
                if (ud != null && ud.Count > 0 && ud[0].IsActive == true && ud[0].IsDeleted == false)
                {
                    // For creator 7 and updater 9, the edit is allowed only if a non-deleted
                    // Hierarchy row has ManagerUserEntryFK 9 and EmployeeID 7, which gives True in
                    // the first cell; otherwise it throws.
                    DataTable d = await Utils.GetDTAsync("SELECT CASE WHEN EmployeeID is not null  THEN 'True' ELSE 'False' END HasReportees FROM Hierarchy WHERE ManagerUserEntryFK = " +
                                        a.UpdatedBy.Value.ToString() + " and EmployeeID = " + v.CreatedBy.Value.ToString() + " and Isdeleted = 0  ");
                    if (d == null || d.Rows.Count == 0 || d.Rows[0][0].ToString() != "True")
                    {
                        throw new Exception("Record Saved By Another User.");
                    }
                    d = null;
                }
                cfg = null;
                ud = null;
            }
            return v;
        }

        public async Task<List<BillBoardBooking>> Create(BillBoardBooking a)
        {

            await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Create);

            string s = "";
            string w = "";
            string i = "";
            string j = "";
            string u = "";

            // Each value is appended to j with a leading comma and to u with no separator; w takes
            // only the rate, customer, location, start, end and due-date values, and s stays
            // empty.
            i = Utils.valNull(a.BillBoardRateFK.ToString(CultureInfo.InvariantCulture), true);
            w = w + "" + i;
            j = j + ", " + i;
            s = s + "";
            u = u + "" + i;

            i = Utils.valNull(a.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            w = w + "" + i;
            j = j + ", " + i;
            s = s + "";
            u = u + "" + i;

            i = Utils.valNull(a.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            w = w + "" + i;
            j = j + ", " + i;
            s = s + "";
            u = u + "" + i;

            i = Utils.valNull(Utils.ToDateString(a.DisplayStartDate));
            w = w + "" + i;
            j = j + ", " + i;
            s = s + "";
            u = u + "" + i;

            i = Utils.valNull(Utils.ToDateString(a.DisplayEndDate));
            w = w + "" + i;
            j = j + ", " + i;
            s = s + "";
            u = u + "" + i;

            // A null Quantity reaches valNull as null through ?., while a null AmountDue becomes
            // an empty string first.
            i = Utils.valNull(a.Quantity?.ToString(CultureInfo.InvariantCulture), true);
            j = j + ", " + i;
            s = s + "";
            u = u + "" + i;

            i = Utils.valNull(a.AmountDue?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            j = j + ", " + i;
            s = s + "";
            u = u + "" + i;

            i = Utils.valNull(Utils.ToDateString(a.DueDate));
            w = w + "" + i;
            j = j + ", " + i;
            s = s + "";
            u = u + "" + i;

            i = Utils.valNull(a.BillDetailsFK.ToString(), true);
            j = j + ", " + i;
            s = s + "";
            u = u + "" + i;

            i = Utils.valNull(a.CreatedBy.ToString(), true);
            j = j + ", " + i;
            s = s + "";
            u = u + "" + i;

            i = Utils.valNull(Utils.ToDateString(a.CreatedOn));
            j = j + ", " + i;
            s = s + "";
            u = u + "" + i;

            i = Utils.DbInt;
            j = j + ", " + i;
            s = s + "";
            u = u + "" + i;

            i = Utils.DbInt;
            j = j + ", " + i;
            s = s + "";
            u = u + "" + i;

            i = "True";
            j = j + ", " + i;
            s = s + "";
            u = u + "" + i;

            // Substring(2) drops the leading ", " from j; w loses its first five characters and
            // has its commas replaced by |=!.=, and DTO maps the reader from Utils.I to bookings.
            return DTO.BillBoardBooking(await Utils.I("BillBoardBooking", s.Substring(2), j.Substring(2), u.Substring(2), w.Substring(5).Replace(",", "|=!.=")));
        }

        public async static Task<List<BenefitType>> BenefitType()
        {
            return DTO.BenefitType(await Utils.V(ErpWeb.Services.Models.BenefitType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public async static Task<List<BenefitType>> BenefitType(string w)
        {
            // Rejects w when it is over 150 characters, unless it lower-cases to Utils.DbInt.
            if (w.ToLower() != Utils.DbInt && w.Length > 150)
            {
                throw new Exception("");
            }
            return DTO.BenefitType(await Utils.V("" + Utils.SingleQuotesExceptNull(w)));
        }

        public async static Task<List<BenefitType>> BenefitType(int a)
        {
            // Update reloads through this overload, and invariant culture keeps the id text free
            // of locale formatting.
            return DTO.BenefitType(await Utils.V("SELECT * FROM dbo.tbBenefitType where dbo.tbBenefitType.entryid = " + a.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<BenefitType>> BenefitType(string w, int page, int size)
        {
            return DTO.BenefitType(await Utils.V(ErpWeb.Services.Models.BenefitType.ALL(w, page, size)));
        }

        public async static Task<List<BenefitType>> BenefitType(string w, string col, int val, int page, int size)
        {
            // col and val follow the ALL text with nothing between them, so col carries its own
            // spacing and operator.
            return DTO.BenefitType(await Utils.V(ErpWeb.Services.Models.BenefitType.ALL(w, page, size) + "" + col + "" + val.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<BenefitType>> BenefitType(string w, int page, int size, string extra)
        {
            // extra is appended only after IsFilterCondition accepts it; otherwise Invalid filter
            // is thrown before any query.
            if (!IsFilterCondition(extra)) throw new Exception("Invalid filter");
            return DTO.BenefitType(await Utils.V(ErpWeb.Services.Models.BenefitType.ALL(w, page, size) + extra));
        }
    }
}
