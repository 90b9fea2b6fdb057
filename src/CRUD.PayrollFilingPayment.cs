/*
 * Reads, inserts, updates and deletes payroll filing payment rows through Utils helpers. The SQL
 * text is built by concatenation and the rows are mapped by DTO.PayrollFilingPayment. Insert
 * builds four parallel strings in one pass: columns, values, a SET list, and a match condition on
 * PayrollFilingFK and PaymentRef. Update and delete first call GetPayrollFilingPaymentForChange,
 * so a stale or refused change throws before Utils.K or Utils.M runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region "Payroll FilingPayment"
        public static async Task<List<PayrollFilingPayment>> PayrollFilingPayment()
        {
            SqlDataReader SR = await Utils.V(ErpWeb.Services.Models.PayrollFilingPayment.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PayrollFilingPayment(SR);
        }

        public static async Task<List<PayrollFilingPayment>> PayrollFilingPayment(int M)
        {
            // Key lookup that GetPayrollFilingPaymentForChange relies on to return exactly one row
            // for an existing EntryID.
            SqlDataReader SR = await Utils.V("Select * From Cyrodor..CyrodorPayrollFilingPayment Where EntryID = " + M.ToString(CultureInfo.InvariantCulture));
            return DTO.PayrollFilingPayment(SR);
        }

        /// <summary>
        /// Both values are spliced into the WHERE text as SQL literals, so each must pass
        /// IsSqlLiteral first. They are trimmed the same way the check trims them.
        /// </summary>
        public static async Task<List<PayrollFilingPayment>> PayrollFilingPayment(string F, string R)
        {
            if (!IsSqlLiteral(F)) throw new ArgumentException("Invalid value", nameof(F));
            if (!IsSqlLiteral(R)) throw new ArgumentException("Invalid value", nameof(R));
            SqlDataReader SR = await Utils.V("Select * From Cyrodor..CyrodorPayrollFilingPayment Where PayrollFilingFK = " + F.Trim() + " AND PaymentRef = " + R.Trim());
            return DTO.PayrollFilingPayment(SR);
        }

        /// <summary>
        /// Accepts three shapes only. The first is NULL in any case. The second is a decimal with
        /// an optional sign and point but no exponent or grouping. The third is a single-quoted
        /// string, optionally N-prefixed, with every inner quote doubled. For example, "-12.5" and
        /// "N'O''Brien'" pass, while "1e5", "'a'b'" and null fail.
        /// </summary>
        private static bool IsSqlLiteral(string s)
        {
            if (s == null) return false;
            string t = s.Trim();
            if (string.Equals(t, "NULL", StringComparison.OrdinalIgnoreCase)) return true;
            decimal d;
            if (decimal.TryParse(t, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d)) return true;
            // The N prefix is removed case-insensitively, so "n'x'" is tested like "'x'".
            if (t.StartsWith("N", StringComparison.OrdinalIgnoreCase)) t = t.Substring(1);
            // Two characters are the minimum for both outer quotes. "''", the empty literal,
            // passes because the loop has nothing to scan.
            if (t.Length < 2 || t[0] != '\'' || t[t.Length - 1] != '\'') return false;
            // Scans between the outer quotes, and each quote must be followed by another quote
            // still inside them. For "'a'b'", at i=2 the next character is b, so it fails. For
            // "'O''Brien'", the quotes at 2 and 3 pair up and i++ skips on to 4.
            for (int i = 1; i < t.Length - 1; i++)
            {
                if (t[i] != '\'') continue;
                if (i + 1 >= t.Length - 1 || t[i + 1] != '\'') return false;
                i++;
            }
            return true;
        }

        /// <summary>
        /// S, X1 and X2 go straight to ALL, and when omitted X1 is 1 and X2 is 25.
        /// </summary>
        public static async Task<List<PayrollFilingPayment>> PayrollFilingPayment(string S, int X1 = 1, int X2 = 25)
        {
            SqlDataReader SR = await Utils.V(ErpWeb.Services.Models.PayrollFilingPayment.ALL(S, X1, X2));
            return DTO.PayrollFilingPayment(SR);
        }

        /// <summary>
        /// UpdatedBy and UpdatedOn are always written as NULL and IsDeleted as 0, whatever the
        /// model holds, and EntryID is not sent.
        /// </summary>
        public static async Task<List<PayrollFilingPayment>> PayrollFilingPayment(PayrollFilingPayment model)
        {
            string Collist = "", Where = "", V = "", SM = "", Command = "";
            V = Utils.valNull(model.PayrollFilingFK.ToString(CultureInfo.InvariantCulture), true);
            Where += " AND PayrollFilingFK = " + V; SM += ", " + V; Collist += ", PayrollFilingFK"; Command += ", PayrollFilingFK = " + V;
            V = Utils.valNull(model.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
            SM += ", " + V; Collist += ", AmountPaid"; Command += ", AmountPaid = " + V;
            V = Utils.valNull(Utils.ToDateString(model.PaymentDate));
            SM += ", " + V; Collist += ", PaymentDate"; Command += ", PaymentDate = " + V;
            V = Utils.valNull(model.PaymentRef);
            Where += " AND PaymentRef = " + V; SM += ", " + V; Collist += ", PaymentRef"; Command += ", PaymentRef = " + V;
            V = Utils.valNull(model.ReceiptRef);
            SM += ", " + V; Collist += ", ReceiptRef"; Command += ", ReceiptRef = " + V;
            V = Utils.valNull(model.CreatedBy.ToString(), true);
            SM += ", " + V; Collist += ", CreatedBy"; Command += ", CreatedBy = " + V;
            V = Utils.valNull(Utils.ToDateString(model.CreatedOn));
            SM += ", " + V; Collist += ", CreatedOn"; Command += ", CreatedOn = " + V;
            V = "NULL";
            SM += ", " + V; Collist += ", UpdatedBy"; Command += ", UpdatedBy = " + V;
            V = "NULL";
            SM += ", " + V; Collist += ", UpdatedOn"; Command += ", UpdatedOn = " + V;
            V = "0";
            SM += ", " + V; Collist += ", IsDeleted"; Command += ", IsDeleted = " + V;
            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ". Replacing
            // "= NULL" with "IS NULL" lets a null key still match. For example, FK 7 with
            // PaymentRef written as NULL becomes "PayrollFilingFK = 7 AND PaymentRef IS NULL".
            SqlDataReader SR = await Utils.I("Cyrodor..CyrodorPayrollFilingPayment", Collist.Substring(2), SM.Substring(2), Command.Substring(2), Where.Substring(5).Replace("= NULL", "IS NULL"));
            return DTO.PayrollFilingPayment(SR);
        }

        /// <summary>
        /// Sends only the columns whose valNull text differs from the stored row, with EntryID used
        /// solely as the key. CreatedBy and CreatedOn are not compared, and the method returns null
        /// when nothing differs.
        /// </summary>
        public static async Task<List<PayrollFilingPayment>> UpdatePayrollFilingPayment(PayrollFilingPayment model)
        {
            string Command = "", Where = "", V = "", OV = "";
            PayrollFilingPayment dbPayrollFilingPayment = await GetPayrollFilingPaymentForChange(model);
            V = Utils.valNull(model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Where += " AND EntryID = " + V;
            V = Utils.valNull(model.PayrollFilingFK.ToString(CultureInfo.InvariantCulture), true);
            OV = Utils.valNull(dbPayrollFilingPayment.PayrollFilingFK.ToString(CultureInfo.InvariantCulture), true);
            if (V != OV) Command += ", PayrollFilingFK = " + V;
            V = Utils.valNull(model.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
            OV = Utils.valNull(dbPayrollFilingPayment.AmountPaid.ToString(CultureInfo.InvariantCulture), true);
            if (V != OV) Command += ", AmountPaid = " + V;
            V = Utils.valNull(Utils.ToDateString(model.PaymentDate));
            OV = Utils.valNull(Utils.ToDateString(dbPayrollFilingPayment.PaymentDate));
            if (V != OV) Command += ", PaymentDate = " + V;
            V = Utils.valNull(model.PaymentRef);
            OV = Utils.valNull(dbPayrollFilingPayment.PaymentRef);
            if (V != OV) Command += ", PaymentRef = " + V;
            V = Utils.valNull(model.ReceiptRef);
            OV = Utils.valNull(dbPayrollFilingPayment.ReceiptRef);
            if (V != OV) Command += ", ReceiptRef = " + V;
            V = Utils.valNull(model.UpdatedBy.ToString(), true);
            OV = Utils.valNull(dbPayrollFilingPayment.UpdatedBy.ToString(), true);
            if (V != OV) Command += ", UpdatedBy = " + V;
            V = Utils.valNull(Utils.ToDateString(model.UpdatedOn));
            OV = Utils.valNull(Utils.ToDateString(dbPayrollFilingPayment.UpdatedOn));
            if (V != OV) Command += ", UpdatedOn = " + V;
            V = Utils.valNull(model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            OV = Utils.valNull(dbPayrollFilingPayment.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (V != OV) Command += ", IsDeleted = " + V;
            if (Command == "") return null;
            SqlDataReader SR = await Utils.K("Cyrodor..CyrodorPayrollFilingPayment", Command.Substring(2), Where.Substring(5).Replace("= NULL", "IS NULL"));
            return DTO.PayrollFilingPayment(SR);
        }

        /// <summary>
        /// Returns the int from Utils.M. The preceding check throws for a missing, stale or refused
        /// row, and the delete does not run in those cases.
        /// </summary>
        public static async Task<int> DeletePayrollFilingPayment(PayrollFilingPayment model)
        {
            string Where = "", V = "";
            await GetPayrollFilingPaymentForChange(model);
            V = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(V)) V = "NULL";
            Where += " AND EntryID = " + V;
            return await Utils.M("Cyrodor..CyrodorPayrollFilingPayment", Where.Substring(5).Replace("= NULL", "IS NULL"));
        }

        /// <summary>
        /// The row it returns is the baseline UpdatePayrollFilingPayment compares against. Unlike
        /// the detail check, it has no Config shortcut before the creator lookup.
        /// </summary>
        private static async Task<PayrollFilingPayment> GetPayrollFilingPaymentForChange(PayrollFilingPayment model)
        {
            // Gets the existing row with security check and row version check
            List<PayrollFilingPayment> rows = await PayrollFilingPayment(model.EntryID);
            if (rows == null || rows.Count != 1) throw new Exception("Failed to find record");
            PayrollFilingPayment dbPayrollFilingPayment = rows[0];
            if (dbPayrollFilingPayment.SysRowVersion != model.SysRowVersion) throw new Exception("Record has changed");

            // Conflict detection.
            if (model.UpdatedBy.HasValue && dbPayrollFilingPayment.CreatedBy.HasValue && dbPayrollFilingPayment.CreatedBy.Value != model.UpdatedBy.Value)
            {
                // Session values default to NULL when absent. Only an active, undeleted creator
                // profile leads to the admin test.
                List<UserData> loc = await DTO.UserData("UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ";SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + ";UserID=" + dbPayrollFilingPayment.CreatedBy.Value.ToString() + ";HasRow=" + 1.ToString() + ";CanRead=" + 1.ToString());
                if (loc != null && loc.Count > 0 && loc[0].IsActive && !loc[0].IsDeleted)
                {
                    // Both IDs are in the IN list, but only the first cell of the first row is
                    // read. A null table, no rows, or the value 0 throws.
                    DataTable dt = await Utils.GetDTAsync("Select UserAdmin From Cyrodor..CyrodorUser Where UserEntryId In (" + model.UpdatedBy.Value.ToString() + ", " + dbPayrollFilingPayment.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("Not authorised to make update the record. No permission");
                    dt = null;
                }
                loc = null;
            }
            return dbPayrollFilingPayment;
        }
        #endregion
    }
}
