/*
 * Reads and writes BillPayment rows by building SQL text, running it through Utils.V, and mapping
 * the returned reader with DTO.BillPayment. The read methods differ only in the WHERE clause,
 * ordering and paging they put together. String filters must pass IsFilterCondition, and string
 * keys must be the word null or an integer before they reach the SQL. Before any write, GET
 * reloads the stored row, requires a matching SysRowVersion and, when someone other than the
 * creator edits, requires either a shared-records setting or a common user group. U then sends
 * only the changed columns to Utils.K, and D sends the key to Utils.M.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;




namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Looks a row up by primary key, formatting the int with the invariant culture. GET
        /// depends on this call returning exactly one row.
        /// </summary>
        public static async Task<List<BillPayment>> BillPayment(int EntryID)
        {
            string SQL = " select * from BillPayment where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture);
            return DTO.BillPayment(await ErpWeb.Services.MyCode.Utils.V(SQL));
        }
        public static async Task<List<BillPayment>> BillPayment_ByPmtRef(string PmtRef)
        {
            // Single quotes are doubled so the whole reference stays inside one SQL string
            // literal; for example AB'12 becomes 'AB''12'.
            string SQL = " select * from BillPayment where PmtRef='" + PmtRef.ToString().Replace("'", "''") + "'";
            return DTO.BillPayment(await ErpWeb.Services.MyCode.Utils.V(SQL));
        }

        /// <summary>
        /// Both keys arrive as text. The word null, in any letter case, selects rows where that
        /// column IS NULL. Any other value must parse as an int, or the method throws before any
        /// SQL is built. For example, ("12", "NULL") produces where BillTrackerFK = 12 and PmtCount
        /// IS NULL order by EntryID.
        /// </summary>
        public static async Task<List<BillPayment>> BillPayment_ByPmtCount(string BillTrackerFK, string PmtCount)
        {
            int n;
            if (BillTrackerFK.ToLower() != "null" && !int.TryParse(BillTrackerFK, out n)) throw new Exception("CRUD.EXCEPTION.BILLPAYMENT_INVALID_BILLTRACKERFK");
            if (PmtCount.ToLower() != "null" && !int.TryParse(PmtCount, out n)) throw new Exception("CRUD.EXCEPTION.BILLPAYMENT_INVALID_PMTCOUNT");
            string SQL = " select * from BillPayment Where BillTrackerFK" + (BillTrackerFK.ToLower() == "null" ? " IS NULL" : " = " + BillTrackerFK) + " and PmtCount" + (PmtCount.ToLower() == "null" ? " IS NULL" : " = " + PmtCount) + " order by EntryID";
            return DTO.BillPayment(await ErpWeb.Services.MyCode.Utils.V(SQL));
        }
        public static async Task<List<BillPayment>> BillPayment_ByBillTrackerFK(int BillTrackerFK, string wh = null)
        {
            // Rows are ordered by PmtCount, so the tracker's payments come back in payment
            // sequence.
            string SQL = ErpWeb.Services.Models.BillPayment.ALL(wh, BillTrackerFK, 1, 99) + " order by PmtCount";
            return DTO.BillPayment(await ErpWeb.Services.MyCode.Utils.V(SQL));
        }

        /// <summary>
        /// Returns the highest PmtCount stored for the tracker, or 0 when it has none. It only
        /// reads and writes nothing.
        /// </summary>
        public static async Task<int> UpdateLastPmtCount(int BillTrackerFK)
        {
            Int32 LastPmtCount = 0;
            List<DAL.DBRow> Where = new List<DAL.DBRow>();
            Where.Add(new DAL.DBRow() { F = ErpWeb.Services.Models.BillPayment.f_BillTrackerFK, V = BillTrackerFK.ToString() });

            DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("select MAX(PmtCount) as max from BillPayment " + DAL.DBRow.SQLWhere(Where), false, "", "");
            // MAX over no rows yields one NULL cell, and DBNull.ToString() gives an empty string,
            // so this guard keeps 0 instead of failing in Convert.ToInt32. With stored counts 1, 2
            // and 5, the result is 5.
            if (dt != null && dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "") LastPmtCount = Convert.ToInt32(dt.Rows[0][0]);
            return LastPmtCount;
        }
        public static async Task<List<BillPayment>> BillPayment_Last(int? top = 1, string wh = "")
        {
            // The filter is checked, then joined after IsDeleted=0, so soft-deleted rows never
            // appear. For top 3 and wh PmtRef='A', the query is select top 3 * from BillPayment
            // Where IsDeleted=0 AND PmtRef='A' Order By UpdatedOn desc.
            if (!IsFilterCondition(wh)) throw new Exception("Invalid filter");
            if (wh != "") wh = " Where IsDeleted=0 AND " + wh;
            else wh = " Where IsDeleted=0 ";
            string SQL = " select top " + top + " * from BillPayment " + wh + " Order By UpdatedOn desc";
            return DTO.BillPayment(await ErpWeb.Services.MyCode.Utils.V(SQL));
        }

        public static async Task<List<BillPayment>> BillPayment_Paging(string wh, int page, int size = 20)
        {
            string SQL = ErpWeb.Services.Models.BillPayment.ALL(wh, page, size);
            return DTO.BillPayment(await ErpWeb.Services.MyCode.Utils.V(SQL));
        }

        public static async Task<List<BillPayment>> BillPayment_Paging(string wh, int page, int size, string orderBy)
        {
            // orderBy is appended exactly as given with no separator, so the caller supplies the
            // whole clause, including any leading space.
            string SQL = ErpWeb.Services.Models.BillPayment.ALL(wh, page, size) + orderBy;
            return DTO.BillPayment(await ErpWeb.Services.MyCode.Utils.V(SQL));
        }


        /// <summary>
        /// Sends one batch of three statements. The first totals AmountPaid and counts payments for
        /// the tracker into variables. The second returns one summary row from BillTracker carrying
        /// those totals. The third returns a page of payment rows. Each payment gets p1, the joined
        /// code parts from lkpPaymentCodes, or 0 when its PmtCode has no match. RowNun is numbered
        /// by PmtCount. The union adds undeleted rows with UI15=0 and UDF02 from 2 to 3, plus the
        /// caller's wh, with RowNun fixed at 1.
        /// </summary>
        public static async Task<List<BillPayment>> BillPayment_Sum_Paging_Billing(int BillTrackerFK, string wh = "", int Skipper = 0, int size = 20)
        {
            string SQL = "DECLARE @S Money , @LB Money, @CB Money, @TB Money, @Count INT, @U INT = 0" +
              " SELECT	@S = ISNULL(Sum(AmountPaid), 0), @Count = IsNull(Count(*), 0)" +
              " From	BillPayment WHERE BillTrackerFK = " + BillTrackerFK +
              " SELECT ISNULL(AmountPaid, 0) As LBal, 0 As CBal, ISNULL(AmountCarried, 0) As TBal, @Count AS BillPayment_Count, @S As SumAmt FROM BillTracker WHERE id = " + BillTrackerFK + " SET @U =@@ROWCOUNT " +
              " Select * FROM (SELECT b.*, IsNull(p1.p1,0) As p1 , ROW_NUMBER()  OVER " + "(order by b.PmtCount ) as RowNun FROM BillPayment b LEFT OUTER JOIN (Select PmtCode, prefix + BillPaymentPart1UDF + BillPaymentPart2UDF  As p1 From lkpPaymentCodes) p1 on b.PmtCode=p1.PmtCode Where b.BillTrackerFK = " + BillTrackerFK + "" +
              "Union all select BillPayment.*, WgtSumPmtDays as p1,1 as RowNun FROM BillPayment where IsDeleted=0 " + wh + " and UI15 = 0 and (UDF02 >= 2 and UDF02 <= 3)) as "+
              "BillPmts Order By PmtCount, RowNun Desc OFFSET " + Skipper + " ROWS FETCH NEXT " + size + " ROWS ONLY";
            return DTO.BillPayment(await ErpWeb.Services.MyCode.Utils.V(SQL));
        }
        /// <summary>
        /// Uses the same batch as BillPayment_Sum_Paging_Billing, except that the union branch
        /// takes UDF02 = 1 or above 3 under top 0. That branch adds no rows, so the page holds only
        /// the tracker's own payments.
        /// </summary>
        public static async Task<List<BillPayment>> BillPayment_Paging_Billing(int BillTrackerFK, string wh = "", int Skipper=0, int size=20)
        {
            string SQL = "DECLARE @S Money , @LB Money, @CB Money, @TB Money, @Count INT, @U INT = 0" +
              " SELECT	@S = ISNULL(Sum(AmountPaid), 0), @Count = IsNull(Count(*), 0)" +
              " From	BillPayment WHERE BillTrackerFK = " + BillTrackerFK +
              " SELECT ISNULL(AmountPaid, 0) As LBal, 0 As CBal, ISNULL(AmountCarried, 0) As TBal, @Count AS BillPayment_Count, @S As SumAmt FROM BillTracker WHERE id = " + BillTrackerFK + " SET @U =@@ROWCOUNT " +
              " Select * FROM (SELECT b.*, IsNull(p1.p1,0) As p1 , ROW_NUMBER()  OVER " + "(order by b.PmtCount ) as RowNun FROM BillPayment b LEFT OUTER JOIN (Select PmtCode, prefix + BillPaymentPart1UDF + BillPaymentPart2UDF  As p1 From lkpPaymentCodes) p1 on b.PmtCode=p1.PmtCode Where b.BillTrackerFK = " + BillTrackerFK + "" +
              "Union all select top 0 BillPayment.*, WgtSumPmtDays as p1,1 as RowNun FROM BillPayment where IsDeleted=0 " + wh + " and UI15 = 0 and (UDF02 = 1 or UDF02> 3)) as " +
              "BillPmts Order By PmtCount, RowNun Desc OFFSET " + Skipper + " ROWS FETCH NEXT " + size + " ROWS ONLY";
            return DTO.BillPayment(await ErpWeb.Services.MyCode.Utils.V(SQL));
        }
        /// <summary>
        /// Always filters on IsDeleted = 0 and, when search is not null, also on IntField1 equal to
        /// search. hideDeleted is passed as false, so only that explicit condition excludes deleted
        /// rows. DAL.SELECTPaging builds the paged query keyed on EntryID.
        /// </summary>
        public static async Task<List<BillPayment>> BillPayment_SS(string search, int pageNumber, int pageSize)
        {
            List<DAL.DBRow> Where = new List<DAL.DBRow>();
            Where.Add(new DAL.DBRow() { F = ErpWeb.Services.Models.BillPayment.f_IsDeleted, V = "0" });
            if (search != null)
                Where.AddRange(new List<DAL.DBRow>()
                {
                    new DAL.DBRow(){F=ErpWeb.Services.Models.BillPayment.f_IntField1, V=search,DBOperation64=DAL.DBOperation64.EqualTo}
                });

            string SQL = new DAL().SELECTPaging(
                new BillPayment().DBTableName,
                "EntryID",
                Where, null, false,
                pageSize: pageSize, pageIndex: pageNumber,
                hideDeleted: false
            );
            List<BillPayment> rt = DTO.BillPayment(await ErpWeb.Services.MyCode.Utils.V(SQL));
            return rt;
        }

        public static async Task<List<BillPayment>> BillPayment_ALL()
        {
            // Passes Utils.PageNumberDefault and PageSizeDefault as the page arguments to
            // BillPayment.ALL with an empty filter.
            return DTO.BillPayment(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.BillPayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }


        /// <summary>
        /// Runs business validation, then GET, which throws on a stale SysRowVersion or denied
        /// access. Each editable column of the incoming record C is then compared with the stored
        /// record O after both are rendered to the same text form, with dates through ToDateString.
        /// Only columns whose text differs go into xmlLog, while EntryID always goes into xmlForLog
        /// as the row key. When nothing differs, the method returns null without writing.
        /// </summary>
        public static async Task<List<BillPayment>> U(BillPayment C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

            string xmlLog = "";
            string xmlForLog = "";

            string vC = "";
            string vO = "";
            BillPayment O = await GET(C);
            vC = valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
            xmlForLog = xmlForLog + "<EntryID>" + vC;

            vC = valNull(C.BillTrackerFK.ToString(CultureInfo.InvariantCulture), true);
            vO = valNull(O.BillTrackerFK.ToString(CultureInfo.InvariantCulture), true);
            if (vC != vO) xmlLog = xmlLog + "<BillTrackerFK>" + vC;

            vC = valNull(C.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
            vO = valNull(O.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
            if (vC != vO) xmlLog = xmlLog + "<AmountPaid>" + vC;

            vC = valNull(ToDateString(C.DatePaid));
            vO = valNull(ToDateString(O.DatePaid));
            if (vC != vO) xmlLog = xmlLog + "<DatePaid>" + vC;

            vC = valNull(C.PaidBy.ToString(CultureInfo.InvariantCulture), true);
            vO = valNull(O.PaidBy.ToString(CultureInfo.InvariantCulture), true);
            if (vC != vO) xmlLog = xmlLog + "<PaidBy>" + vC;

            vC = valNull(C.PmtCount.ToString(), true);
            vO = valNull(O.PmtCount.ToString(), true);
            if (vC != vO) xmlLog = xmlLog + "<PmtCount>" + vC;

            vC = valNull(C.PmtRef);
            vO = valNull(O.PmtRef);
            if (vC != vO) xmlLog = xmlLog + "<PmtRef>" + vC;

            vC = valNull(C.UpdatedBy.ToString(), true);
            vO = valNull(O.UpdatedBy.ToString(), true);
            if (vC != vO) xmlLog = xmlLog + "<UpdatedBy>" + vC;

            vC = valNull(ToDateString(C.UpdatedOn));
            vO = valNull(ToDateString(O.UpdatedOn));
            if (vC != vO) xmlLog = xmlLog + "<UpdatedOn>" + vC;

            vC = valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            vO = valNull(O.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (vC != vO) xmlLog = xmlLog + "<IsDeleted>" + vC;

            if (xmlLog == "") return null;

            List<BillPayment> rt = DTO.BillPayment(await ErpWeb.Services.MyCode.Utils.K("BillPayment", xmlLog.Substring(2), xmlForLog.Substring(5).Replace("\r", "")));
            return rt;
        }

        public static async Task<int> D(BillPayment C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

            string xmlLog = "";

            string vO = "";
            // GET is awaited only for its checks. It throws when the row is not found once, its
            // version differs, or access is refused, so Utils.M is reached only for a current,
            // permitted record.
            await GET(C);
            vO = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(vO)) vO = "NULL";
            xmlLog = xmlLog + "<EntryID>" + vO;

            int rt = await ErpWeb.Services.MyCode.Utils.M("BillPayment", xmlLog.Substring(5).Replace("\r", ""));
            return rt;
        }

        /// <summary>
        /// Reloads the row by EntryID and requires exactly one match, then requires the stored
        /// SysRowVersion to equal the caller's, so an edit based on stale data throws. When
        /// UpdatedBy differs from the stored CreatedBy, a Config row keyed on that user plus
        /// _AllowSharedRecords lets the call through. Without one, the session user is matched
        /// against the creator. If that lookup returns an active, undeleted row, the updater must
        /// share a user group with the creator. The method returns the stored record, not the
        /// caller's.
        /// </summary>
        public static async Task<BillPayment> GET(BillPayment C)
        {
            List<BillPayment> L = await CRUD.BillPayment(C.EntryID);

            if (L == null || L.Count != 1) throw new Exception("CRUD.EXCEPTION.TEMPLATES_NUMBER_GREATER_THAN_1");
            BillPayment O = L[0];
            if (O.SysRowVersion != C.SysRowVersion) throw new Exception("CRUD.EXCEPTION.BILLPAYMENT_SYSROWVERSION_MISMATCH");

            if (C.UpdatedBy.HasValue && O.CreatedBy.HasValue && O.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> LC = await DTO.Config("Select * from Config Where SecKey='" + C.UpdatedBy.Value.ToString() + "_AllowSharedRecords' ");

                if (LC == null || LC.Count == 0)
                {
                    List<UserData> LU = await DTO.UserData("select top 1 * from UserData where EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + " and SecKey='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "' and EntryID=" + O.CreatedBy.Value.ToString() + " and IsDeleted=" + 0.ToString() + " and IsActive=" + 1.ToString());
                    if (LU != null && LU.Count > 0 && LU[0].IsActive && !LU[0].IsDeleted)
                    {
                        // The query yields Exists only when the updater is an active user assigned
                        // to some active group that the creator is also assigned to. Any other
                        // result throws NO_ACCESS_TO_RECORD.
                        DataTable dt = await GetDTAsync("Select 'TheStatus'=Case When Exists(Select IsNull(IsDeleted,0) From UserData Where IsActive=1 and IsDeleted=0 and EntryID=" + C.UpdatedBy.Value.ToString() + " and EntryID in (Select AssignedToUserDataFK from UserGroup Where IsDeleted=0 and IsActive=1 and UserGroupFK in (Select UserGroupFK from UserGroup Where IsDeleted=0 and IsActive=1 and AssignedToUserDataFK=" + O.CreatedBy.Value.ToString() + "))) Then 'Exists' Else 'NO' End", false, "", "");
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() != "Exists") throw new Exception("CRUD.EXCEPTION.NO_ACCESS_TO_RECORD");
                    }
                }
            }

            return O;
        }



        /// <summary>
        /// addSQL is checked by IsFilterCondition and joined after the ALL text with and, followed
        /// by an equality on p1.udf; for example, udfFilter 3 adds and p1.udf=3.
        /// </summary>
        public static async Task<List<BillPayment>> BillPayment(string sql, string addSQL, int udfFilter, int page, int size)
        {
            if (!IsFilterCondition(addSQL)) throw new Exception("Invalid filter");
            string SQL = ErpWeb.Services.Models.BillPayment.ALL(sql, page, size) + " and " + addSQL + " and p1.udf=" + udfFilter.ToString(CultureInfo.InvariantCulture);
            return DTO.BillPayment(await ErpWeb.Services.MyCode.Utils.V(SQL));
        }
    }
}
