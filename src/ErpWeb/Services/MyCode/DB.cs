/*
 * Holds the column-name strings that readers use to look up columns, comma-separated column lists
 * for whole tables, and conversions that turn cell texts and raw column values into typed values.
 * The text conversions return 0, false or null instead of throwing when a text does not parse. A
 * caller reads a cell as text and passes it to the v_ method that matches the model field's type.
 * Integer parsing uses the invariant culture, but dates are parsed with the current culture, so
 * date texts have to follow the server's culture settings. SelfMeta opens a context for raw SQL on
 * the connection that Utils.GetDataSource supplies.
 */
using System;
using System.Data.Entity;
using System.Globalization;

namespace ErpWeb.Services.MyCode
{
    /// <summary>
    /// Names and value conversions of the database, for the model classes and DTO readers:
    /// column names (rdr[DB.entry_id]), column lists of tables, text-to-value conversions of DataRow texts,
    /// and a database context for raw SQL.
    /// </summary>
    public static partial class DB
    {
        #region column names

        /// <summary>
        /// Each constant has to name a column that the query actually returns. A misspelt or
        /// renamed value fails at run time, when the row is read, and the compiler cannot catch it.
        /// </summary>
        public const string amount = "Amount";
        public const string applicant_counselfk = "ApplicantCounselFK";
        public const string approved_by = "ApprovedBy";
        public const string approved_on = "ApprovedOn";
        public const string attachment_type = "AttachmentType";
        public const string bill_detailsfk = "BillDetailsFK";
        public const string borrower = "Borrower";
        public const string care_giver = "CareGiver";
        public const string corporate_borrower = "CorporateBorrower";
        public const string createdby = "CreatedBy";
        public const string createdon = "CreatedOn";
        public const string currencyfk = "CurrencyFK";
        public const string date_started = "DateStarted";
        public const string date_stopped = "DateStopped";
        public const string direct_loan_request_attachment_type_name = "DirectLoanRequestAttachmentTypeName";
        public const string direct_loan_requestfk = "DirectLoanRequestFK";
        public const string disbursementfk = "DisbursementFK";
        public const string entry_id = "EntryID";
        public const string filename = "Filename";
        public const string filesize = "FileSize";
        public const string follower = "Follower";
        public const string frequencyfk = "FrequencyFK";
        public const string guest_rating_item_name = "GuestRatingItemName";
        public const string guest_rating_itemfk = "GuestRatingItemFK";
        public const string guest_stayfk = "GuestStayFK";
        public const string has_agreed_to_borrower_terms_and_conditions = "HasAgreedToBorrowerTermsAndConditions";
        public const string has_agreed_to_guarantor_terms_and_conditions = "HasAgreedToGuarantorTermsAndConditions";
        public const string staff_loan_requestfk = "StaffLoanRequestFK";
        public const string guarantorfk = "GuarantorFK";
        public const string was_repaid_promptly = "WasRepaidPromptly";
        public const string ice_checkfk = "IceCheckFK";
        public const string interest_payable = "InterestPayable";
        public const string invoice_itemfk = "InvoiceItemFK";
        public const string is_interest_repayment = "IsInterestRepayment";
        public const string is_principal_repayment = "IsPrincipalRepayment";
        public const string is_repaid_fully = "IsRepaidFully";
        public const string is_required = "IsRequired";
        public const string isdeleted = "IsDeleted";
        public const string judicial_casefk = "JudicialCaseFK";
        public const string lenderfk = "LenderFK";
        public const string loan_amount = "LoanAmount";
        public const string loan_purposefk = "LoanPurposeFK";
        public const string loan_start_date = "LoanStartDate";
        public const string loan_tenor_days = "LoanTenorDays";
        public const string medical_hospitalfk = "MedicalHospitalFK";
        public const string mimetype = "MimeType";
        public const string notes = "Notes";
        public const string periodic_repmt_amount = "PeriodicRepmtAmount";
        public const string processing_fee = "ProcessingFee";
        public const string rating = "Rating";
        public const string repmt_count = "RepmtCount";
        public const string repmt_frequencyfk = "RepmtFrequencyFK";
        public const string reviewed_by = "ReviewedBy";
        public const string reviewed_on = "ReviewedOn";
        public const string sysref = "SysRef";
        public const string sysrowversion = "SysRowVersion";
        public const string updatedby = "UpdatedBy";
        public const string updatedon = "UpdatedOn";

        #endregion

        #region column lists

        /// <summary>
        /// When one of these lists is put into a SELECT, its order sets the column order of the
        /// result. A name here that the table lacks makes the whole query fail.
        /// </summary>
        public const string tbShipmentAttachment_Columns = "EntryID, ShipmentFK, Filename, FileSize, MimeType, Notes, AttachmentType, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef";
        public const string tbShipmentAttachmentType_Columns = "EntryID, ShipmentAttachmentTypeName, IsRequired, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion";
        public const string tbShipmentChargesPayment_Columns = "EntryID, ShipmentFK, AmountPaid, CurrencyFK, TransDate, ValueDate, DebitBankAccountFK, CreditBankAccountFK, PaymentRef, ReceiptRef, PaidBy, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef";

        #endregion

        /// <summary>The stored procedure that gives report data.</summary>
        public const string spRPTData = "spRPTData";

        #region values from text

        /// <summary>The text as an int; 0 when it is empty or not a number.</summary>
        public static int v_int(string value)
        {
            int result;
            // NumberStyles.Integer allows surrounding whitespace and a leading sign, but not group
            // separators or decimals. So " 42 " gives 42 and "-7" gives -7, while "1,000", "3.5"
            // and the out-of-range "3000000000" all give 0 rather than throwing.
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        /// <summary>The text as a long; 0 when it is empty or not a number.</summary>
        public static long v_long(string value)
        {
            long result;
            // The rules are the same as in v_int, but the range is wider. So "3000000000" gives
            // 3000000000 here, while v_int returns 0 for it.
            return long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        /// <summary>The text as a bool ("True"/"False", "1"/"0"); false when it is empty.</summary>
        public static bool v_bool(string value)
        {
            // Null and whitespace-only texts both give false, so "  " is false.
            if (string.IsNullOrWhiteSpace(value))
                return false;
            bool result;
            // bool.TryParse accepts "True" or "false" in any letter case, with surrounding
            // whitespace. Any text it rejects falls through to the numeric check below.
            if (bool.TryParse(value, out result))
                return result;
            // After trimming, only "1" gives true, so "0", "2", "-1" and "yes" all give false.
            return value.Trim() == "1";
        }

        /// <summary>The text itself; null stays null.</summary>
        public static string v_string(string value)
        {
            // The same reference is returned, so an empty text stays empty and is not turned into
            // null.
            return value;
        }

        /// <summary>The text as a date; null when it is empty or not a date.</summary>
        public static DateTime? v_datetime(string value)
        {
            DateTime result;
            // Because parsing follows the current culture, the day and month order of a numeric
            // date text depends on the server's settings. A null or unparseable text returns null
            // rather than DateTime.MinValue, so callers can tell a missing date from a real one.
            if (DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out result))
                return result;
            return null;
        }

        /// <summary>A column value as a decimal; 0 for DBNull or null.</summary>
        public static decimal gcdec(object value)
        {
            // DBNull.Value is a single shared instance, so this reference comparison catches every
            // database null. Both kinds of null map to 0, so a missing amount cannot be told apart
            // from a zero amount.
            if (value == null || value == DBNull.Value)
                return 0;
            // Numeric column types convert directly. A string value is parsed with the invariant
            // culture, so "12.50" gives 12.50 whatever the server culture, and a non-numeric
            // string throws FormatException instead of returning 0.
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        #endregion

        /// <summary>
        /// A database context on the DefaultConnection database, for raw SQL (Database.SqlQuery).
        /// </summary>
        public class SelfMeta : DbContext
        {
            /// <summary>
            /// The connection comes from Utils.GetDataSource each time an instance is built.
            /// DbContext is IDisposable, so each instance holds its connection resources until it
            /// is disposed.
            /// </summary>
            public SelfMeta() : base(Utils.GetDataSource())
            {
            }
        }
    }
}
