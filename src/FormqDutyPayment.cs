/*
 * Maps one row of tbFormqDutyPayment: a payment amount and date recorded against a duty
 * assessment, from a payer bank account to a payee bank account. Three navigation getters each
 * load their parent record on first access and cache it in a private field. ToStringUrlParameters
 * builds a query-string style text from the fields, and ToString, ToStringJson and ToStringUrl
 * each post-process that text. The static methods build EXEC command text for a stored procedure
 * whose name sits in one static field shared by every caller, always starting with the session
 * user and session values.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
  [Table("tbFormqDutyPayment", Schema = "dbo")]
  public class FormqDutyPayment
  {
        public int EntryID { get; set; }
        public int FormqDutyAssessmentFK { get; set; }
        public decimal AmountPaid { get; set; }
        public DateTime DatePaid { get; set; }
        public int PayerBankAccountFK { get; set; }
        public int PayeeBankAccountFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Caches filled only by the navigation getters below; setting a foreign key property
        /// afterwards does not clear them, so a getter keeps returning the record it loaded first.
        /// </summary>
        private FormqDutyAssessment _FormqDutyAssessmentFormqDutyAssessmentFK;
        private CustomerBankAccount _CustomerBankAccountPayerBankAccountFK;
        private CustomerBankAccount _CustomerBankAccountPayeeBankAccountFK;

        public string _ModelName => "FormqDutyPayment";
        public string _TableName => "tbFormqDutyPayment";
        public string _SelectSQL => "Select * from vFormqDutyPayments";
        
        public override string ToString()
        {
            // Only "&" and "<" are escaped. The "\\r\\n" literal removes the four characters
            // backslash, r, backslash, n, not real line breaks.
            return ToStringUrlParameters().Replace("&", "&amp;")
                .Replace("<", "&lt;")
                .Replace("\\r\\n", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // "&" must be replaced before "<"; in the other order the "&" of each "&lt;" would be
            // turned into "&amp;lt;". Double quotes become single quotes, and backslashes become
            // dashes.
            return ToStringUrlParameters(withParents).Replace("&", "&amp;")
                                     .Replace("<", "&lt;")
                                     .Replace("\"", "'")
                                     .Replace("\\", "-")
                                     .Replace("\\r\\n", "");
        }
        /// <summary>
        /// Keys below 1 drop their whole pair, but EntryID below 1 keeps an empty value
        /// ("EntryID=&amp;"), and AmountPaid 0 gives "AmountPaid=&amp;". Dates and amounts use the
        /// current culture. Example with withParents false, EntryID 5 and FormqDutyAssessmentFK 3:
        /// "?EntryID=5&amp;FormqDutyAssessmentFK=3&amp;AmountPaid=...". With withParents true, the
        /// parent's own "?..." text is nested in its place and followed by "&amp;&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // withParents reads the navigation getters, so it can run one query per parent the
            // first time.
            return
                "" + "?" +
                "EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&" +
                (FormqDutyAssessmentFK < 1 ? "" : withParents ? "FormqDutyAssessmentFK=" + FormqDutyAssessmentFormqDutyAssessmentFK.ToStringUrlParameters(withParents) + "&&" : "FormqDutyAssessmentFK=" + FormqDutyAssessmentFK.ToString() + "&") +
                "AmountPaid=" + (AmountPaid == 0 ? "" : AmountPaid.ToString()) + "&" +
                "DatePaid=" + DatePaid.ToString() + "&" +
                (PayerBankAccountFK < 1 ? "" : withParents ? "PayerBankAccountFK=" + CustomerBankAccountPayerBankAccountFK.ToStringUrlParameters(withParents) + "&&" : "PayerBankAccountFK=" + PayerBankAccountFK.ToString() + "&") +
                (PayeeBankAccountFK < 1 ? "" : withParents ? "PayeeBankAccountFK=" + CustomerBankAccountPayeeBankAccountFK.ToStringUrlParameters(withParents) + "&&" : "PayeeBankAccountFK=" + PayeeBankAccountFK.ToString() + "&") +
                "CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&" +
                "CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&" +
                "UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&" +
                "UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&" +
                "IsDeleted=" + IsDeleted.ToString() + "&" +
                "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "") + "" +
                "";
        }

        /// <summary>
        /// Removing every "?" and "&amp;" also strips them from inside values and runs the pairs
        /// together, e.g. "EntryID=5FormqDutyAssessmentFK=3AmountPaid=...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "")
                .Replace("\\r\\n", "")
                .Replace("&", "");
        }
        /// <summary>
        /// ForeignKey : FormqDutyPayment.FormqDutyAssessmentFK => FormqDutyAssessment.EntryID
        /// </summary>
        [ForeignKey("FormqDutyAssessmentFK")]
        [InverseProperty("FormqDutyPaymentFormqDutyAssessmentFKs")]
        public virtual FormqDutyAssessment FormqDutyAssessmentFormqDutyAssessmentFK
        {
            get
            {
                // A key below 1 means no parent, so no query runs.
                if (FormqDutyAssessmentFK < 1) return null; // null is allowed
                // FirstOrDefault gives null when no row matches; the cache then stays null, and
                // every later read queries again.
                if (_FormqDutyAssessmentFormqDutyAssessmentFK == null)
                {
                    _FormqDutyAssessmentFormqDutyAssessmentFK = DTO.FormqDutyAssessment_X("SELECT * FROM tbFormqDutyAssessment WHERE EntryID=" + FormqDutyAssessmentFK.ToString()).FirstOrDefault();
                }
                return _FormqDutyAssessmentFormqDutyAssessmentFK;
            }
        }
        /// <summary>
        /// ForeignKey : FormqDutyPayment.PayerBankAccountFK => CustomerBankAccount.EntryID
        /// </summary>
        [ForeignKey("PayerBankAccountFK")]
        [InverseProperty("FormqDutyPaymentPayerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountPayerBankAccountFK
        {
            get
            {
                if (PayerBankAccountFK < 1) return null; // null is allowed
                if (_CustomerBankAccountPayerBankAccountFK == null)
                {
                    _CustomerBankAccountPayerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + PayerBankAccountFK.ToString()).FirstOrDefault();
                }
                return _CustomerBankAccountPayerBankAccountFK;
            }
        }
        /// <summary>
        /// ForeignKey : FormqDutyPayment.PayeeBankAccountFK => CustomerBankAccount.EntryID
        /// </summary>
        [ForeignKey("PayeeBankAccountFK")]
        [InverseProperty("FormqDutyPaymentPayeeBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountPayeeBankAccountFK
        {
            get
            {
                if (PayeeBankAccountFK < 1) return null; // null is allowed
                if (_CustomerBankAccountPayeeBankAccountFK == null)
                {
                    _CustomerBankAccountPayeeBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + PayeeBankAccountFK.ToString()).FirstOrDefault();
                }
                return _CustomerBankAccountPayeeBankAccountFK;
            }
        }

    /// <summary>
    /// Static, so assigning SysDataSP changes the procedure for every instance and every later ALL
    /// or Row call, not just the current one.
    /// </summary>
    private static string _SysDataSP = "spFormqDutyPaymentSelect";

    public static string SysDataSP
    {
        // The getter is private, so outside code can replace the procedure name but cannot read it
        // back.
        private get => _SysDataSP;
        set => _SysDataSP = value;
    }
    /// <summary>
    /// Arguments are positional: user id, quoted session id, search, page number, page size. The
    /// numbers use the invariant culture, so they carry no group separators; pageNo 2 and pageSize
    /// 25 end the text with " ,2 ,25".
    /// </summary>
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP +
                   " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   "'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," +
                   MyCode.Utils.valNull(search) +
                   " ," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                       " ," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        /// <summary>
        /// The search text goes first and the row id last; for id 42 the command ends with " ,42".
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                   " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   "'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + MyCode.Utils.valNull(search) + "" +
                       " ," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                   " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   "'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + MyCode.Utils.valNull(search) + "" +
                       " ," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                   " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   "'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + MyCode.Utils.valNull(search) + "" +
                       " ," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                   " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                   "'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + MyCode.Utils.valNull(search) + "" +
                       " ," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

    }

}
