/*
 * Looks up BillItemDiscount rows and creates InvoiceRequestLpo rows for the shared CRUD partial
 * class. Each BillItemDiscount overload builds a query string, runs it through MyCode.Utils.V to
 * get a SqlDataReader, and maps the rows with DTO.BillItemDiscount. POST(BillItemDiscount) reloads
 * the stored row through the EntryID overload, compares row versions, and runs extra config, user
 * and table checks when the updater is not the creator. POST(InvoiceRequestLpo) first validates
 * through BusinessLogic. It then builds a column list, a value list, a set-clause list and a match
 * condition, and hands all four to MyCode.Utils.I, whose reader DTO.InvoiceRequestLpo maps.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Web.UI;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Writes nothing and returns the stored copy O, not the caller's C. It throws when the
        /// stored row can't be loaded, when the row versions differ, or when the final table check
        /// fails. Every other path returns O.
        /// </summary>
        public static async Task<BillItemDiscount> POST(BillItemDiscount C)
        {
            List<BillItemDiscount> L = await BillItemDiscount(C.EntryID);
            // Count != 1 treats a missing row and a duplicate EntryID the same way, and both
            // throw.
            if (L == null || L.Count != 1)
                throw new Exception(global::A.OTWB.B(1492669));
            BillItemDiscount O = L[0];
            // If another save has changed the stored row since C was read, SysRowVersion differs
            // and this save is refused.
            if (O.SysRowVersion != C.SysRowVersion)
                throw new Exception(global::A.OTWB.B(1492740));
            // The extra checks run only when both user IDs are set and differ. A user saving their
            // own record, or a record with no creator, goes straight to return O.
            if (C.UpdatedBy != null && O.CreatedBy != null && O.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> U = await DTO.Config(global::A.OTWB.B(14533) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                // A non-empty config result for the updating user skips the remaining checks, so O
                // is returned without further tests.
                if (U == null || U.Count == 0)
                {
                    List<UserData> L2 = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(393186) + O.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                    // If no user row comes back, or the row is inactive or deleted, no exception
                    // is raised and O is returned.
                    if (L2 != null && L2.Count > 0)
                    {
                        UserData UD = L2[0];
                        if (UD.IsActive && !UD.IsDeleted)
                        {
                            DataTable D = await MyCode.Utils.GetDTAsync(global::A.OTWB.B(1492892) + C.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + O.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");
                            // Throws when the table is null or empty, or when its first cell
                            // equals the constant text B(1534). Any other first value lets the
                            // save continue.
                            if (D == null || D.Rows.Count == 0 || D.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                                throw new Exception(global::A.OTWB.B(1492988));
                            D = null;
                        }
                    }
                }
            }
            return O;
        }
        /// <summary>
        /// Uses an empty foreign-key filter and the default page number and size from Utils.
        /// </summary>
        public static async Task<List<BillItemDiscount>> BillItemDiscount()
        {
            SqlDataReader R = await MyCode.Utils.V(Models.BillItemDiscount.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BillItemDiscount(R);
        }
        public static async Task<List<BillItemDiscount>> BillItemDiscount(int EntryID)
        {
            // Invariant culture keeps the number free of culture-specific digit grouping when it
            // is spliced into the query.
            SqlDataReader R = await MyCode.Utils.V(global::A.OTWB.B(1555333) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.BillItemDiscount(R);
        }
        /// <summary>
        /// Each key must equal the constant B(1525), compared after ToLower, or parse as an int.
        /// For example, FK1 "12" passes and "12a" throws that key's own error. N is only a parse
        /// target. A null key fails at ToLower with a NullReferenceException.
        /// </summary>
        public static async Task<List<BillItemDiscount>> BillItemDiscount(string FK1, string FK2, string FK3, string FK4, string FK5)
        {
            int N;
            if (FK1.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(FK1, out N))
                throw new Exception(global::A.OTWB.B(1521111));
            if (FK2.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(FK2, out N))
                throw new Exception(global::A.OTWB.B(1555452));
            if (FK3.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(FK3, out N))
                throw new Exception(global::A.OTWB.B(1555549));
            if (FK4.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(FK4, out N))
                throw new Exception(global::A.OTWB.B(1555650));
            if (FK5.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(FK5, out N))
                throw new Exception(global::A.OTWB.B(1555745));
            // The five validated keys are spliced into the query text in the order FK1 to FK5,
            // each placed after its own constant fragment.
            SqlDataReader R = await MyCode.Utils.V(global::A.OTWB.B(1555844) + FK1 + global::A.OTWB.B(1555969) + FK2 + global::A.OTWB.B(1556048) + FK3 + global::A.OTWB.B(1556139) + FK4 + global::A.OTWB.B(1556224) + FK5 + global::A.OTWB.B(1508159));
            return DTO.BillItemDiscount(R);
        }
        public static async Task<List<BillItemDiscount>> BillItemDiscount(string BillItemDiscountFK, int PageNumber, int PageSize)
        {
            SqlDataReader R = await MyCode.Utils.V(Models.BillItemDiscount.ALL(BillItemDiscountFK, PageNumber, PageSize));
            return DTO.BillItemDiscount(R);
        }
        /// <summary>
        /// WhereClause must pass IsFilterCondition before it is appended. BillID follows it in
        /// invariant-culture form.
        /// </summary>
        public static async Task<List<BillItemDiscount>> BillItemDiscount(string BillItemDiscountFK, string WhereClause, int BillID, int PageNumber, int PageSize)
        {
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            SqlDataReader R = await MyCode.Utils.V(Models.BillItemDiscount.ALL(BillItemDiscountFK, PageNumber, PageSize) + global::A.OTWB.B(1493668) + WhereClause + global::A.OTWB.B(1493675) + BillID.ToString(CultureInfo.InvariantCulture));
            return DTO.BillItemDiscount(R);
        }
        public static async Task<List<BillItemDiscount>> BillItemDiscount(string BillItemDiscountFK, int PageNumber, int PageSize, string WhereClause)
        {
            // The vetted clause is appended directly after the paged base query from ALL, with no
            // separator added here.
            if (!IsFilterCondition(WhereClause)) throw new Exception("Invalid filter");
            SqlDataReader R = await MyCode.Utils.V(Models.BillItemDiscount.ALL(BillItemDiscountFK, PageNumber, PageSize) + WhereClause);
            return DTO.BillItemDiscount(R);
        }
        /// <summary>
        /// The BusinessLogic validation runs before anything is built, so an exception from it
        /// stops the insert. The reader that Utils.I returns is mapped into a list.
        /// </summary>
        public static async Task<List<InvoiceRequestLpo>> POST(InvoiceRequestLpo C)
        {
            await BusinessLogic.ValidateBeforePost(C, MyCode.Utils.CrudAction.Create);
            // Each column appends a leading separator to Fields, Values and Sets, and the final
            // call trims the first 2 characters of each. Where is trimmed by 5 characters, so its
            // first fragment must start with a prefix of that length.
            string Fields = "";
            string Where = "";
            string Value = "";
            string Values = "";
            string Sets = "";

            // InvoiceRequestFK is the only column also added to Where, so it alone forms the match
            // condition handed to Utils.I.
            Value = MyCode.Utils.valNull(C.InvoiceRequestFK.ToString(CultureInfo.InvariantCulture), true);
            Where = Where + global::A.OTWB.B(1556313) + Value;
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1556362);
            Sets = Sets + global::A.OTWB.B(1556399) + Value;

            Value = MyCode.Utils.valNull(C.InvoiceRequestQuotesFK.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1556442);
            Sets = Sets + global::A.OTWB.B(1556491) + Value;

            Value = MyCode.Utils.valNull(C.ApprovedAmount.ToString(CultureInfo.InvariantCulture), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1556546);
            Sets = Sets + global::A.OTWB.B(1556579) + Value;

            // Dates go through Utils.ToDateString before valNull. Numeric and ID fields instead
            // pass true as valNull's second argument.
            Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.ExpectedDeliveryDate));
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1532901);
            Sets = Sets + global::A.OTWB.B(1532946) + Value;

            Value = MyCode.Utils.valNull(C.CustomerBankAccountFK.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1494444);
            Sets = Sets + global::A.OTWB.B(1494491) + Value;

            Value = MyCode.Utils.valNull(C.AuthorisedBy.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1556618);
            Sets = Sets + global::A.OTWB.B(1556647) + Value;

            Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.AuthorisedDate));
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1556682);
            Sets = Sets + global::A.OTWB.B(1556715) + Value;

            Value = MyCode.Utils.valNull(C.AuthorisedCode);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1556754);
            Sets = Sets + global::A.OTWB.B(1556787) + Value;

            Value = MyCode.Utils.valNull(C.ApprovedBy.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1556826);
            Sets = Sets + global::A.OTWB.B(1556851) + Value;

            Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.ApprovalDate));
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1556882);
            Sets = Sets + global::A.OTWB.B(1556911) + Value;

            Value = MyCode.Utils.valNull(C.ApprovalCode);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1556946);
            Sets = Sets + global::A.OTWB.B(1556975) + Value;

            Value = MyCode.Utils.valNull(C.CreatedBy.ToString(), true);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1492285);
            Sets = Sets + global::A.OTWB.B(1492308) + Value;

            Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.CreatedOn));
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1492337);
            Sets = Sets + global::A.OTWB.B(1492360) + Value;

            // The last three columns take fixed constants rather than values from C, so whatever
            // the caller sets on them is ignored.
            Value = global::A.OTWB.B(1525);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1492389);
            Sets = Sets + global::A.OTWB.B(1492412) + Value;

            Value = global::A.OTWB.B(1525);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1492441);
            Sets = Sets + global::A.OTWB.B(1492464) + Value;

            Value = global::A.OTWB.B(1534);
            Values = Values + global::A.OTWB.B(2226) + Value;
            Fields += global::A.OTWB.B(1492493);
            Sets = Sets + global::A.OTWB.B(1492516) + Value;

            // The first argument names the target. Where is trimmed and then has one constant
            // fragment replaced by another before it is used as the match condition.
            SqlDataReader R = await MyCode.Utils.I(global::A.OTWB.B(1557010), Fields.Substring(2), Values.Substring(2), Sets.Substring(2), Where.Substring(5).Replace(global::A.OTWB.B(1492606), global::A.OTWB.B(1492621)));
            return DTO.InvoiceRequestLpo(R);
        }
    }
}
