using System.Globalization;
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #region "CRUD"
    public partial class CRUD
    {
        #region "Delete"
        public static async Task<BilledPropertyItem> Delete(BilledPropertyItem b)
        {
            List<BilledPropertyItem> t = await BilledPropertyItem(b.EntryID);
            if (t == null || t.Count != 1) { throw new Exception(OTWB.B(1492669)); }
            BilledPropertyItem c = t[0];

            if (c.SysRowVersion != b.SysRowVersion) { throw new Exception(OTWB.B(1492740)); }

            if (b.UpdatedBy != null && c.CreatedBy != null && c.CreatedBy.Value != b.UpdatedBy.Value)
            {
                List<Config> co = await DTO.Config(OTWB.B(14533) + b.UpdatedBy.Value.ToString() + OTWB.B(14705));
                if (co != null && co.Count > 0) return c;

                List<UserData> usr = await DTO.UserData(OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + c.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                if (usr != null && usr.Count > 0 && usr[0].IsActive && !usr[0].IsDeleted)
                {
                    System.Data.DataTable dl = await Utils.GetDTAsync(OTWB.B(1492892) + b.UpdatedBy.Value.ToString() + OTWB.B(2226) + c.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                    if (dl == null || dl.Rows.Count == 0 || dl.Rows[0][0].ToString() == OTWB.B(1534)) { throw new Exception(OTWB.B(1492988));  }
                }
            }


            return c;
        }

        #endregion

        #region "All"
        public static async Task<List<BilledPropertyItem>> BilledPropertyItem()
        {
            SqlDataReader r = await Utils.V(Models.BilledPropertyItem.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.BilledPropertyItem(r);
        }

        public static async Task<List<BilledPropertyItem>> BilledPropertyItem(int EntryID)
        {
            SqlDataReader r = await Utils.V(OTWB.B(2573517) + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.BilledPropertyItem(r);
        }

        public static async Task<List<BilledPropertyItem>> BilledPropertyItemSearch(string AccountFK, string PropertyFK, string ClassFK, string BillMonth, string BilledDate)
        {
            int vh;
            // check number
            if (AccountFK.ToLower() != OTWB.B(1525) && !int.TryParse(AccountFK, out vh))
            {
                throw new Exception(OTWB.B(1516294));
            }

            // check number
            if (PropertyFK.ToLower() != OTWB.B(1525) && !int.TryParse(PropertyFK, out vh))
            {
                throw new Exception(OTWB.B(2573640));
            }

            // check number
            if (ClassFK.ToLower() != OTWB.B(1525) && !int.TryParse(ClassFK, out vh))
            {
                throw new Exception(OTWB.B(1592429));
            }

            // check number
            if (BillMonth.ToLower() != OTWB.B(1525) && !int.TryParse(BillMonth, out vh))
            {
                throw new Exception(OTWB.B(1521111));
            }

            DateTime vd;
            // check date
            if (BilledDate.ToLower() != OTWB.B(1525) && !DateTime.TryParse(BilledDate, out vd))
            {
                throw new Exception(OTWB.B(1495405));
            }


            SqlDataReader r = await Utils.V(OTWB.B(2573743) + AccountFK +
                OTWB.B(2573905) + PropertyFK + 
                OTWB.B(1591648) + ClassFK + OTWB.B(1520474) + BillMonth +
                OTWB.B(1494544) + BilledDate);


            return DTO.BilledPropertyItem(r);
        }

        public static async Task<List<BilledPropertyItem>> BilledPropertyItem(string args, int BranchFK, int CompanyFK)
        {
            SqlDataReader r = await Utils.V(Models.BilledPropertyItem.ALL(args, BranchFK, CompanyFK));

            return DTO.BilledPropertyItem(r);
        }

        public static async Task<List<BilledPropertyItem>> BilledPropertyItem(string args, string Field, int Value, int BranchFK, int CompanyFK)
        {
            if (!IsColumnName(Field)) throw new ArgumentException("Invalid column name.", nameof(Field));
            SqlDataReader r = await Utils.V(Models.BilledPropertyItem.ALL(args, BranchFK, CompanyFK) + OTWB.B(1493668) + Field + OTWB.B(1493675) + Value.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return DTO.BilledPropertyItem(r);
        }

        public static async Task<List<BilledPropertyItem>> BilledPropertyItem(string args, int BranchFK, int CompanyFK, string Condition)
        {
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            SqlDataReader r = await Utils.V(Models.BilledPropertyItem.ALL(args, BranchFK, CompanyFK) + Condition);

            return DTO.BilledPropertyItem(r);
        }
        #endregion

        #region "BilledPropertyItemSchedule"

        #region "Create"
        public static async Task<List<BilledPropertyItemSchedule>> Create(BilledPropertyItemSchedule c)
        {
            await BusinessLogic.ValidateBeforePost(c, MyCode.Utils.CrudAction.Create);

            string sqlFormattedDate = "";
            string sqlDate = "";
            string val = "";
            string columnNeedsValue = "";
            string m = "";

            val = Utils.valNull(c.BilledPropertyFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlDate += OTWB.B(1564743) + val;
            columnNeedsValue += OTWB.B(2226) + val;
            sqlFormattedDate += OTWB.B(1564792);
            m += OTWB.B(1564829) + val;

            val = Utils.valNull(c.BilledPropertyItemFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlDate += OTWB.B(2559990) + val;
            columnNeedsValue += OTWB.B(2226) + val;
            sqlFormattedDate += OTWB.B(2560047);
            m += OTWB.B(2560092) + val;

            val = Utils.valNull(c.Amount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            columnNeedsValue += OTWB.B(2226) + val;
            sqlFormattedDate += OTWB.B(1501457);
            m += OTWB.B(1501474) + val;

            val = Utils.valNull(c.BillYear.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlDate += OTWB.B(1776439) + val;
            columnNeedsValue += OTWB.B(2226) + val;
            sqlFormattedDate += OTWB.B(1776472);
            m += OTWB.B(1776493) + val;

            val = Utils.valNull(c.BillMonth.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sqlDate += OTWB.B(1776520) + val;
            columnNeedsValue += OTWB.B(2226) + val;
            sqlFormattedDate += OTWB.B(1776555);
            m += OTWB.B(1776578) + val;

            val = Utils.valNull(c.PostingChartFK.ToString(), true);
            columnNeedsValue += OTWB.B(2226) + val;
            sqlFormattedDate += OTWB.B(1547633);
            m += OTWB.B(1547666) + val;

            val = Utils.valNull(c.Notes);
            columnNeedsValue += OTWB.B(2226) + val;
            sqlFormattedDate += OTWB.B(1493949);
            m += OTWB.B(1493964) + val;

            val = Utils.valNull(c.CreatedBy.ToString(), true);
            columnNeedsValue += OTWB.B(2226) + val;
            sqlFormattedDate += OTWB.B(1492285);
            m += OTWB.B(1492308) + val;

            val = Utils.valNull(Utils.ToDateString(c.CreatedOn));
            columnNeedsValue += OTWB.B(2226) + val;
            sqlFormattedDate += OTWB.B(1492337);
            m += OTWB.B(1492360) + val;

            val = OTWB.B(1525);
            columnNeedsValue += OTWB.B(2226) + val;
            sqlFormattedDate += OTWB.B(1492389);
            m += OTWB.B(1492412) + val;

            val = OTWB.B(1525);
            columnNeedsValue += OTWB.B(2226) + val;
            sqlFormattedDate += OTWB.B(1492441);
            m += OTWB.B(1492464) + val;

            val = OTWB.B(1534);
            columnNeedsValue += OTWB.B(2226) + val;
            sqlFormattedDate += OTWB.B(1492493);
            m += OTWB.B(1492516) + val;

            System.Data.SqlClient.SqlDataReader sqldr = await Utils.I(OTWB.B(2573972), sqlFormattedDate.Substring(2), columnNeedsValue.Substring(2), m.Substring(2), sqlDate.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));

            return DTO.BilledPropertyItemSchedule(sqldr);
        }
        #endregion

        #region "Edit"
        #if REPEAT // built in CRUD.BilledPropertyItemSchedule.cs
        public static async Task<List<BilledPropertyItemSchedule>> Edit(BilledPropertyItemSchedule c)
        {
            await BusinessLogic.ValidateBeforePost(c, MyCode.Utils.CrudAction.Update);

            string n = OTWB.B(201);
            BilledPropertyItemSchedule e = await CRUD.BilledPropertyItemSchedule(c.EntryID);
            if (e == null) { throw new Exception(n); }
            if (e.SysRowVersion != c.SysRowVersion) { throw new Exception(n); }


            System.Data.SqlClient.SqlDataReader sqldr = await Utils.I(new System.Data.SqlClient.SqlConnection(), OTWB.B(219) + c.SysRowVersion.ToString() + OTWB.B(100), c.EntryID);

            return DTO.BilledPropertyItemSchedule(sqldr);
        }
        #endif
        #endregion

        #endregion
    }

    #endregion
}
