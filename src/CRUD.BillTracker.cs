using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;
using static System.Net.Mime.MediaTypeNames;
using ErpWeb.Services.MyCode;
using System.Web.UI;
using System.Web.UI.WebControls;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using Image = System.Drawing.Image;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<BillTracker>> BillTracker(int EntryID)
        {
            string sql = "SELECT EntryID, BillAccountFK, BillPeriodFK, AmountDue, DateDue, Balance, UpdatedOn, UpdatedBy, CreatedBy, CreatedOn, IsDeleted, SysRowVersion, SysRef FROM BillTracker WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture);
            SqlDataReader aDr;
            List<BillTracker> List;
            aDr = await ErpWeb.Services.MyCode.Utils.V(sql);
            List = DTO.BillTracker(aDr);
            return List;
        }

        private static async Task<BillTracker> CheckBillTracker(BillTracker Obj)
        {
            List<BillTracker> Rows;
            BillTracker CurrentRow;

            Rows = await BillTracker(Obj.EntryID);
            if (Rows == null || Rows.Count != 1) throw new Exception("Record not found.");
            CurrentRow = Rows[0];
            if (CurrentRow.SysRowVersion != Obj.SysRowVersion) throw new Exception("Record was changed by another user.");

            if (Obj.UpdatedBy.HasValue && CurrentRow.CreatedBy.HasValue && CurrentRow.CreatedBy.Value != Obj.UpdatedBy.Value)
            {
                List<Config> Configs = await DTO.Config("WHERE UserFK = " + Obj.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                if (Configs != null && Configs.Count > 0) return CurrentRow;

                List<UserData> Users = await DTO.UserData("" + GetSessionValue(Sessions.UserEntryID, "null") + ", " + GetSessionValue(Sessions.SessionID, "null") + ", " + CurrentRow.CreatedBy.Value.ToString() + ", " + 1.ToString() + ", " + 1.ToString());
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable Dt = await GetDTAsync("SELECT dbo.CanEditFor(" + Obj.UpdatedBy.Value.ToString() + ", " + CurrentRow.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (Dt == null || Dt.Rows.Count == 0 || Dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record.");
                    }
                }
            }
            return CurrentRow;
        }

        #if REPEAT // built in CRUD.BillService-BillTracker.cs
        public static async Task<List<BillTracker>> BillTracker(BillTracker Obj)
        {
            List<BillTracker> aBillTrackerList;
            string newFields = "", newValues = "", strValue = "", oldValue = "";
            BillTracker OldRow;

            await BusinessLogic.ValidateBeforePost(Obj, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            newFields = "";
            newValues = "";
            strValue = "";
            oldValue = "";

            OldRow = await CheckBillTracker(Obj);

            strValue = valNull(Obj.EntryID.ToString(CultureInfo.InvariantCulture), true);
            newValues = newValues + ", EntryID: " + strValue;

            strValue = valNull(Obj.BillAccountFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(OldRow.BillAccountFK.ToString(CultureInfo.InvariantCulture), true);
            if (strValue != oldValue) newFields = newFields + ", BillAccountFK: " + strValue;

            strValue = valNull(Obj.BillPeriodFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(OldRow.BillPeriodFK.ToString(CultureInfo.InvariantCulture), true);
            if (strValue != oldValue) newFields = newFields + ", BillPeriodFK: " + strValue;

            strValue = valNull(Obj.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(OldRow.AmountDue.ToString(CultureInfo.InvariantCulture), true);
            if (strValue != oldValue) newFields = newFields + ", AmountDue: " + strValue;

            strValue = valNull(Obj.DateDue.ToDateString());
            oldValue = valNull(OldRow.DateDue.ToDateString());
            if (strValue != oldValue) newFields = newFields + ", DateDue: " + strValue;

            strValue = valNull(Obj.Balance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            oldValue = valNull(OldRow.Balance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (strValue != oldValue) newFields = newFields + ", Balance: " + strValue;

            strValue = valNull(Obj.UpdatedBy.ToString(), true);
            oldValue = valNull(OldRow.UpdatedBy.ToString(), true);
            if (strValue != oldValue) newFields = newFields + ", UpdatedBy: " + strValue;

            strValue = valNull(Obj.UpdatedOn.ToDateString());
            oldValue = valNull(OldRow.UpdatedOn.ToDateString());
            if (strValue != oldValue) newFields = newFields + ", UpdatedOn: " + strValue;

            strValue = valNull(Obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = valNull(OldRow.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strValue != oldValue) newFields = newFields + ", IsDeleted: " + strValue;

            if (newFields == "")
            {
                return null;
            }
            else
            {
                SqlDataReader aDr;
                aDr = await ErpWeb.Services.MyCode.Utils.K("Tbl_BillTracker", newFields.Substring(2), newValues.Substring(5).Replace("EntryID,", "EntryID "));
                aBillTrackerList = DTO.BillTracker(aDr);
            }
            return aBillTrackerList;
        }
        #endif

        public static async Task<int> BillTracker_Delete(BillTracker Obj)
        {
            string xx = "";
            string strValue = "";

            await BusinessLogic.ValidateBeforePost(Obj,ErpWeb.Services.MyCode.Utils.CrudAction.Delete);
            xx = "";
            strValue = "";

            BillTracker aObj = await CheckBillTracker(Obj);
            strValue = Obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strValue)) strValue = "null";
            xx = xx + " AND EntryID = " + strValue;

            return await ErpWeb.Services.MyCode.Utils.M("Tbl_BillTracker", xx.Substring(5).Replace("EntryID,", "EntryID "));
        }

        public static async Task<List<BillTracker>> BillTracker()
        {
            List<BillTracker> Result;
            string sql;
            sql = "" + (ErpWeb.Services.Models.BillTracker.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            SqlDataReader aDr;
            aDr = await ErpWeb.Services.MyCode.Utils.V(sql);
            Result = DTO.BillTracker(aDr);
            return Result;
        }

        public static async Task<List<BillTracker>> BillTracker_ByAccountAndPeriod(string BillAccountFK, string BillPeriodFK)
        {
            List<BillTracker> Result;
            string sql;
            int Parsed;
            if (BillAccountFK.ToLower() != "null" && !int.TryParse(BillAccountFK, out Parsed))
            {
                throw new Exception("Invalid BillAccountFK.");
            }
            if (BillPeriodFK.ToLower() != "null" && !int.TryParse(BillPeriodFK, out Parsed))
            {
                throw new Exception("Invalid BillPeriodFK.");
            }
            sql = "EXEC BillTracker_ByAccountAndPeriod " + BillAccountFK + ", " + BillPeriodFK;
            SqlDataReader aDr;
            aDr = await ErpWeb.Services.MyCode.Utils.V(sql);
            Result = DTO.BillTracker(aDr);
            return Result;
        }

        public static async Task<List<BillTracker>> BillTracker(string SQL, int Page, int ItemsPerPage)
        {
            List<BillTracker> Result;
            string sql;
            sql = "" + (ErpWeb.Services.Models.BillTracker.ALL(SQL, Page, ItemsPerPage));
            SqlDataReader aDr;
            aDr = await ErpWeb.Services.MyCode.Utils.V(sql);
            Result = DTO.BillTracker(aDr);
            return Result;
        }

        public static async Task<List<BillTracker>> BillTracker(string SearchExpression, string OrderBy, int SortColumn, int Page, int ItemsPerPage)
        {
            List<BillTracker> Result;
            string sql;
            if (!string.IsNullOrEmpty(OrderBy) && !Regex.IsMatch(OrderBy, @"^\s*((order\s+by\s+)?[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*)?\s*$", RegexOptions.IgnoreCase))
            {
                throw new Exception("Invalid sort expression.");
            }
            sql = "" + (ErpWeb.Services.Models.BillTracker.ALL(SearchExpression, Page, ItemsPerPage)) + " ORDER BY " + OrderBy + ", " + SortColumn.ToString(CultureInfo.InvariantCulture);
            SqlDataReader aDr;
            aDr = await ErpWeb.Services.MyCode.Utils.V(sql);
            Result = DTO.BillTracker(aDr);
            return Result;
        }

        public static async Task<List<BillTracker>> BillTracker(string SearchExpression, int Page, int ItemsPerPage, string SqlSuffix)
        {
            List<BillTracker> Result;
            string sql;
            sql = "" + (ErpWeb.Services.Models.BillTracker.ALL(SearchExpression, Page, ItemsPerPage)) + SqlSuffix;
            SqlDataReader aDr;
            aDr = await ErpWeb.Services.MyCode.Utils.V(sql);
            Result = DTO.BillTracker(aDr);
            return Result;
        }
    }
}
