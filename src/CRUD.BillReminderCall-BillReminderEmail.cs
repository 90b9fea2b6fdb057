/*
 * Provides the shared edit check for BillReminderCall (CheckBillReminderCall), the lookups it and
 * other callers use, several filtered and paged BillReminderCall queries, and the insert path for
 * BillReminderEmail. CheckBillReminderCall reloads the row by key via ByPK and throws before a
 * write if the row is missing, its SysRowVersion changed, or a different updater fails the session
 * user and dbo.userpm checks. The query methods send built text to Utils.V and map the reader with
 * DTO. CreateBillReminderEmail validates first, accumulates column, value and assignment lists,
 * and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Used by BillReminderCallUpdate and BillReminderCallDelete before they build any SQL. It
        /// returns the stored row so that callers can diff against it.
        /// </summary>
        public static async Task<BillReminderCall> CheckBillReminderCall(BillReminderCall S)
        {
            var rvLst = await ByPK(S.EntryID);
            if (rvLst == null || rvLst.Count != 1)
                throw new Exception("CommonMsg.CreateByNotExists");
            var rv = rvLst[0];

            // SysRowVersion must match the caller's copy, or the row changed since it was read and
            // the method throws.
            if (rv.SysRowVersion != S.SysRowVersion)
                throw new Exception("CommonMsg.BillChanged");

            // Further checks apply only when both IDs are present and differ. A null on either
            // side skips them.
            if (S.UpdatedBy != null && rv.CreatedBy != null && rv.CreatedBy != S.UpdatedBy)
            {
                var createBy = await DTO.Config($"select * from [userdata] where entryid={S.UpdatedBy.Value.ToString()}");

                // Any row from the first lookup for the updater ends the checks and accepts the
                // row.
                if (createBy == null || createBy.Count == 0)
                {
                    // The session ID is embedded as a quoted string with single quotes doubled.
                    // Missing session values default to "0".
                    var lstUser = await DTO.UserData(
                          $"select * from [userdata] where entryid={Utils.GetSessionValue(Sessions.UserEntryID, "0")} and sessionid='{Convert.ToString(Utils.GetSessionValue(Sessions.SessionID, "0"))?.Replace("'", "''")}' and EntryID={rv.CreatedBy.Value.ToString()} and s_access=1 and  isdeleted=0");

                    if (lstUser != null && lstUser.Count > 0 && lstUser[0].IsActive && !lstUser[0].IsDeleted)
                    {
                        var dtPM = await Utils.GetDTAsync(
                           $"SELECT dbo.userpm({S.UpdatedBy.Value.ToString()}, {rv.CreatedBy.Value.ToString()})"
                           , false);

                        // dbo.userpm is given the updater and creator IDs. Anything other than
                        // exactly "1" in the first cell, or no row at all, throws.
                        if (dtPM == null || dtPM.Rows.Count == 0 || dtPM.Rows[0][0].ToString() != "1")
                        {
                            throw new Exception("CommonMsg.CreatedByNotEqualUpdatedBy");
                        }
                        dtPM = null;
                    }
                }
            }
            return rv;
        }

        public static async Task<List<BillReminderCall>> BillReminderCall()
        {
            SqlDataReader dr = await Utils.V(Models.BillReminderCall.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BillReminderCall(dr);
        }

        /// <summary>
        /// Returns every row whose EntryID matches. CheckBillReminderCall treats any count other
        /// than one as not found.
        /// </summary>
        public static async Task<List<BillReminderCall>> ByPK(int entryID)
        {
            SqlDataReader dr = await Utils.V(
               "SELECT * FROM BillReminderCall WHERE EntryID=" + entryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BillReminderCall(dr);
        }

        public static async Task<List<BillReminderCall>> BillReminderCall(
           string StartNbr, string EndNbr, string ReceiptFK)
        {
            // Each argument must be "0" or parse as an int; int.TryParse also accepts a sign and
            // surrounding spaces. Anything else throws before the text goes into the query.
            if (StartNbr.ToLower() != "0" && !int.TryParse(StartNbr, out int i))
            {
                throw new Exception("CommonMsg.FKIvld");
            }
            if (EndNbr.ToLower() != "0" && !int.TryParse(EndNbr, out i))
            {
                throw new Exception("CommonMsg.FKIvld");
            }
            if (ReceiptFK.ToLower() != "0" && !int.TryParse(ReceiptFK, out i))
            {
                throw new Exception("CommonMsg.FKIvld");
            }

            // Keeps rows with Seq above 0, or rows with Seq 0 whose StartNbr and EndNbr columns
            // differ and one of them is 0. StartNbr then filters InstitutionFK, EndNbr
            // DepartmentFK and ReceiptFK ReceiptFK.
            SqlDataReader dr = await Utils.V(
               $" SELECT * " +
               $" FROM BillReminderCall" +
               $" where ((StartNbr !=[EndNbr] AND Seq=0 and (StartNbr =0 or EndNbr=0)) or (Seq > 0)) " +
               $" and (InstitutionFK={StartNbr}) " +
               $" and (DepartmentFK={EndNbr}) " +
               $" and (ReceiptFK={ReceiptFK})");
            return DTO.BillReminderCall(dr);
        }

        public static async Task<List<BillReminderCall>> BillReminderCall(string itemSql, int start, int end)
        {
            SqlDataReader dr = await Utils.V(Models.BillReminderCall.ALL(itemSql, start, end));
            return DTO.BillReminderCall(dr);
        }

        public static async Task<List<BillReminderCall>> PageByColumn(string item, string column, int value, int start, int end)
        {
            // Throws ArgumentException unless IsColumnName accepts the column, and only then
            // appends " and column=value" with an invariant-culture integer.
            if (!IsColumnName(column)) throw new ArgumentException("Invalid column name.", nameof(column));
            SqlDataReader dr = await Utils.V(Models.BillReminderCall.ALL(item, start, end)
               + " and " + column + "=" + value.ToString(CultureInfo.InvariantCulture));
            return DTO.BillReminderCall(dr);
        }

        /// <summary>
        /// deptSql is appended directly, so it must start with its own connector.
        /// </summary>
        public static async Task<List<BillReminderCall>> BillReminderCall(string item, int start, int end, string deptSql)
        {
            SqlDataReader dr = await Utils.V(
               Models.BillReminderCall.ALL(item, start, end)
               + deptSql);
            return DTO.BillReminderCall(dr);
        }

        /// <summary>
        /// An instance method, unlike the static ones here. It validates, then collects column
        /// names, values and name=value pairs, each led by ", ", plus a separate Col string for
        /// Utils.I.
        /// </summary>
        public async Task<List<BillReminderEmail>> CreateBillReminderEmail(BillReminderEmail NewBill)
        {
            await BusinessLogic.ValidateBeforePost(NewBill, Utils.CrudAction.Create);

            string Cols = "", Vals = "", V2 = "", Col = "", Val = "";
            // BillTracker and ReminderEmailFK go through Convert.ToInt32 and invariant-culture
            // formatting before valNull, so they reach the SQL as plain integers.
            V2 = Convert.ToInt32(NewBill.BillTracker).ToString(CultureInfo.InvariantCulture);
            V2 = Utils.valNull(V2, true);
            Cols += ", BillTracker";
            Vals += ", " + V2;
            Col += ",{BillTracker:" + V2;
            Val += ", BillTracker=" + V2;

            V2 = Convert.ToInt32(NewBill.ReminderEmailFK).ToString(CultureInfo.InvariantCulture);
            V2 = Utils.valNull(V2, true);
            Cols += ", ReminderEmailFK";
            Vals += ", " + V2;
            Col += ",{ReminderEmailFK:" + V2;
            Val += ", ReminderEmailFK=" + V2;

            V2 = Utils.valNull(NewBill.ReminderCount.ToString(), true);
            Cols += ", ReminderCount";
            Vals += ", " + V2;
            Col += ",{ReminderCount:" + V2;
            Val += ", ReminderCount=" + V2;

            // Col stops growing here. Only BillTracker, ReminderEmailFK and ReminderCount appear
            // in it.
            V2 = Utils.valNull(Utils.ToDateString(NewBill.ReminderDate));
            Cols += ", ReminderDate";
            Vals += ", " + V2;
            Val += ", ReminderDate=" + V2;

            V2 = Utils.valNull(NewBill.CreatedBy.ToString(), true);
            Cols += ", CreatedBy";
            Vals += ", " + V2;
            Val += ", CreatedBy=" + V2;

            V2 = Utils.valNull(Utils.ToDateString(NewBill.CreatedOn));
            Cols += ", CreatedOn";
            Vals += ", " + V2;
            Val += ", CreatedOn=" + V2;

            // IsApproved and IsDeleted always start at 0 and Version at 1, whatever the incoming
            // object holds.
            V2 = "0";
            Cols += ", IsApproved";
            Vals += ", " + V2;
            Val += ", IsApproved=" + V2;

            V2 = "0";
            Cols += ", IsDeleted";
            Vals += ", " + V2;
            Val += ", IsDeleted=" + V2;

            V2 = "1";
            Cols += ", Version";
            Vals += ", " + V2;
            Val += ", Version=" + V2;

            // Substring(2) removes the leading ", " from the three lists. Col is cut by five
            // characters and has "@" replaced with "{" before being passed.
            SqlDataReader dr = await Utils.I(
               $"BillReminderEmail",
               Cols.Substring(2), Vals.Substring(2),
               Val.Substring(2),
               Col.Substring(5).Replace("@", "{"));
            return DTO.BillReminderEmail(dr);
        }
    }
}
