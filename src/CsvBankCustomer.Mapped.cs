namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;

    /// <summary>
    /// Model Class for table "tbCsvBankCustomer"
    /// </summary>
    [Table("tbCsvBankCustomer", Schema = "dbo")]
    public partial class CsvBankCustomer
    {

        #region Constructor...
        /// <summary>
        /// The public parameterless constructor is required by MVC model binding and by Entity
        /// Framework when they create instances.
        /// </summary>
        public CsvBankCustomer(){
        }
        #endregion

        #region Sample Data...
        #if REPEAT // built in CsvBankCustomer.cs
        /// <summary>
        /// This static field is shared by every request in the application domain. Assigning
        /// SysDataSP changes the procedure used by every later call to ALL and the Row builders,
        /// not just the caller's.
        /// </summary>
        private static string sysDataSP = Ref.Decrypt("0099B49B828A9EB5938D978B9B9FB88DB5EEFDDEF6F08A9D08E2F5C1B9ADA0E8AC88A584D89296D3A3F7CBA8E8EA8BF1E5B9A1C0C6ABA78694F29690");
        /// <summary>
        /// SQL Stored Procedure from which to pick Sample Data
        /// </summary>
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif
        #endregion

        #region Data Methods...
        /// <summary>
        /// returns the SQL SP to call to fetch data
        /// </summary>
        /// <param name="search"></param>
        /// <param name="pageNo"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The session values are read on every call, so the command text belongs to the
            // current user and session and must not be shared between requests. Only the search
            // text goes through SqlLiteralText. The page numbers are formatted with the invariant
            // culture so the SQL text does not change with the thread culture. The defaults ask
            // for page 1 with 25 rows.
            return SysDataSP + Ref.SD + Ref.SS + "[UserEntryID '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "', SessionID '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                "','Search '" + SqlLiteralText(search) + "'," +
                "@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// returns the SQL SP to call to fetch first record
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowFirst(int id, string search = "") 
        {
            // The prefix is the same as in ALL; only the trailing @FirstID argument differs. A
            // change to the shared prefix has to be repeated in ALL and in all four Row builders.
            return SysDataSP + Ref.SD + Ref.SS + "[UserEntryID '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "', SessionID '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                "','Search '" + SqlLiteralText(search) + "'," +
                "@FirstID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// returns the SQL SP to call to fetch last record
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowLast(int id, string search = "") 
        {
            // The prefix matches ALL and RowFirst; only the trailing @LastID argument differs. The
            // id is formatted with the invariant culture.
            return SysDataSP + Ref.SD + Ref.SS + "[UserEntryID '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "', SessionID '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                "','Search '" + SqlLiteralText(search) + "'," +
                "@LastID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// returns the SQL SP to call to fetch the previous record
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowPrevious(int id, string search = "") 
        {
            // The prefix matches the other builders; only the trailing @PreviousID argument
            // differs.
            return SysDataSP + Ref.SD + Ref.SS + "[UserEntryID '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "', SessionID '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                "','Search '" + SqlLiteralText(search) + "'," +
                "@PreviousID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// returns the SQL SP to call to fetch the next record
        /// </summary>
        /// <param name="id"></param>
        /// <param name="search"></param>
        /// <returns></returns>
        public static string RowNext(int id, string search = "") 
        {
            // The prefix matches the other builders; only the trailing @NextID argument differs.
            return SysDataSP + Ref.SD + Ref.SS + "[UserEntryID '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "', SessionID '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                "','Search '" + SqlLiteralText(search) + "'," +
                "@NextID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This prepares text that is placed between single quotes in the procedure call. The
        /// caller supplies the enclosing quotes.
        /// </summary>
        private static string SqlLiteralText(string value)
        {
            // The ?? "" turns a null or missing search into an empty literal instead of null. Each
            // single quote is doubled so the text stays inside its quoted SQL literal, so O'Neil
            // is sent as O''Neil.
            return (value ?? "").Replace("'", "''");
        }
        #endregion




        #region Data Structure




        #region Properties...
        /// <summary>
        /// EntryID
        /// </summary>
        [Key()]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32 EntryID {get; set;}

        /// <summary>
        /// BankName
        /// </summary>
        [MaxLength(150)]
        [Required]
        [Display(Name = "Bank Name")]
        public String BankName {get; set;}

        /// <summary>
        /// CbnCode
        /// </summary>
        [Required]
        [Display(Name = "Cbn Code")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int CbnCode {get; set;}

        /// <summary>
        /// ReportingDate
        /// </summary>
        [Required]
        [DataType(DataType.Date)]
        [Display(Name = "Reporting Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime ReportingDate {get; set;}

        /// <summary>
        /// AccountName
        /// </summary>
        [MaxLength(250)]
        [Required]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Account Name")]
        public String AccountName {get; set;}

        /// <summary>
        /// Nuban
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Nuban")]
        public String Nuban {get; set;}

        /// <summary>
        /// AccountNumber
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Account Number")]
        public String AccountNumber {get; set;}

        /// <summary>
        /// AccountCurrency
        /// </summary>
        [Required]
        [MaxLength(3)]
        [Display(Name = "Account Currency")]
        public String AccountCurrency {get; set;}

        /// <summary>
        /// DateOpened
        /// </summary>
        [Required]
        [DataType(DataType.Date)]
        [Display(Name = "Date Opened")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime DateOpened {get; set;}

        /// <summary>
        /// DateClosed
        /// </summary>
        [Display(Name = "Date Closed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateClosed {get; set;}

        /// <summary>
        /// SignatoryBVN
        /// </summary>
        [Display(Name = "Signatory BVN")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? SignatoryBVN {get; set;}

        /// <summary>
        /// SignatoryFullname
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Signatory Fullname")]
        [DataType(DataType.MultilineText)]
        public String SignatoryFullname {get; set;}

        /// <summary>
        /// SignatoryIdDoc
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Signatory Id Doc")]
        public String SignatoryIdDoc {get; set;}

        /// <summary>
        /// SignatoryIdDocNumber
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Signatory Id Doc Number")]
        public String SignatoryIdDocNumber {get; set;}

        /// <summary>
        /// SignatoryIdDocExpiryDate
        /// </summary>
        [Display(Name = "Signatory Id Doc Expiry Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? SignatoryIdDocExpiryDate {get; set;}

        /// <summary>
        /// SignatoryTIN
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Signatory TIN")]
        public String SignatoryTIN {get; set;}

        /// <summary>
        /// SignatoryStartedDate
        /// </summary>
        [Display(Name = "Signatory Started Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? SignatoryStartedDate {get; set;}

        /// <summary>
        /// SignatoryStoppedDate
        /// </summary>
        [Display(Name = "Signatory Stopped Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? SignatoryStoppedDate {get; set;}

        /// <summary>
        /// SignatoryEmail
        /// </summary>
        [MaxLength(150)]
        [DataType(DataType.EmailAddress)]
        [Display(Name = "Signatory Email")]
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        public String SignatoryEmail {get; set;}

        /// <summary>
        /// SignatoryPhone
        /// </summary>
        [Display(Name = "Signatory Phone")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? SignatoryPhone {get; set;}

        /// <summary>
        /// SignatoryAddress
        /// </summary>
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Signatory Address")]
        public String SignatoryAddress {get; set;}

        /// <summary>
        /// CompanyReg
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Company Reg")]
        public String CompanyReg {get; set;}

        /// <summary>
        /// CompanyFullname
        /// </summary>
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Company Fullname")]
        public String CompanyFullname {get; set;}

        /// <summary>
        /// CompanyTIN
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Company TIN")]
        public String CompanyTIN {get; set;}

        /// <summary>
        /// CompanyStartedDate
        /// </summary>
        [Display(Name = "Company Started Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CompanyStartedDate {get; set;}

        /// <summary>
        /// CompanyStoppedDate
        /// </summary>
        [Display(Name = "Company Stopped Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CompanyStoppedDate {get; set;}

        /// <summary>
        /// CompanyEmail
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Company Email")]
        [DataType(DataType.EmailAddress)]
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        public String CompanyEmail {get; set;}

        /// <summary>
        /// CompanyPhone
        /// </summary>
        [Display(Name = "Company Phone")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? CompanyPhone {get; set;}

        /// <summary>
        /// CompanyAddress
        /// </summary>
        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Company Address")]
        public String CompanyAddress {get; set;}

        /// <summary>
        /// Notes
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        public String Notes {get; set;}

        /// <summary>
        /// ErrorMessage
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Error Message")]
        [DataType(DataType.MultilineText)]
        public String ErrorMessage {get; set;}

        /// <summary>
        /// CustomerId
        /// </summary>
        [Display(Name = "Customer Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CustomerId {get; set;}

        /// <summary>
        /// EmailId
        /// </summary>
        [Display(Name = "Email Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EmailId {get; set;}

        /// <summary>
        /// PhoneId
        /// </summary>
        [Display(Name = "Phone Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? PhoneId {get; set;}

        /// <summary>
        /// CreatedBy
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? CreatedBy {get; set;}

        /// <summary>
        /// CreatedOn
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn {get; set;}

        /// <summary>
        /// UpdatedBy
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UpdatedBy {get; set;}

        /// <summary>
        /// UpdatedOn
        /// </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn {get; set;}

        /// <summary>
        /// IsDeleted
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted {get; set;}

        /// <summary>
        /// This is rendered as a hidden input so the value goes back with an edited form.
        /// ToStringUrlParameters always writes it, even when it is zero.
        /// </summary>
        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion {get; set;}

        #endregion




        #region "Model Utilities... "

        #region ModelTable  

        /// <summary>
        /// Name of entity
        /// </summary>
        public string _ModelName
        {
            // This must stay equal to the class name.
            get { return "CsvBankCustomer"; }
        }

        /// <summary>
        /// Name of database table
        /// </summary>
        public string _TableName
        {
            // This must match the name in the [Table] attribute on the class. _SelectSQL repeats
            // the same name and has to change with it.
            get { return "tbCsvBankCustomer"; }
        }

        /// <summary>
        /// SQL command to select all data in entity
        /// </summary>
        public string _SelectSQL
        {
            // The schema and table here have to follow the [Table] attribute. This query selects
            // every row, including those with IsDeleted set.
            get { return "select * from [dbo].[tbCsvBankCustomer]"; }
        }

        #endregion ModelTable



        #region ModelAction


        /// <summary>
        ///  string representation of an instance of Model 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // This drops the leading "?&" and any braces. A record with EntryID 5 and BankName X
            // gives "EntryID=5&BankName=X&ReportingDate='…'…".
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("?&", "");
        }

        /// <summary>
        /// string representation of an instance of Model for Json
        /// </summary>
        /// <param name="withParents"></param>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            // The replacements run in a fixed order. "?&" has to go before "&" becomes ",", or the
            // result would open with "?,". For EntryID 5 and BankName X the parameter string
            // "?&EntryID=5&BankName=X&ReportingDate='…'" turns into
            // "EntryID:5,BankName:X,ReportingDate:'…'". Each Replace works on the whole text, so
            // braces, "&", "=" and "?" inside field values are rewritten too.
            return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("?&", "").Replace("&", ",").Replace("=", ":").Replace("?", "{");
        }

        /// <summary>
        ///  string representation of property values in an instance of Model. Useful when creating hidden form input.
        /// </summary>
        /// <param name="withParents"></param>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // ReportingDate is always written, so the result always begins with "?&". A new
            // leading field must keep that prefix, because ToString, ToStringJson and ToStringUrl
            // depend on it. An EntryID or CbnCode below 1, an empty string and a null nullable are
            // all left out. ReportingDate, DateOpened, IsDeleted and SysRowVersion are always
            // written, even when they hold default values. Dates are wrapped in single quotes and
            // written through the implicit ToString, so their text follows the current thread
            // culture. IsDeleted comes out as 'True' or 'False'.
            return "?" +
            (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "") +
            (String.IsNullOrEmpty(BankName) ? "" : "&BankName=" + BankName + "") +
            (CbnCode < 1 ? "" : "&CbnCode=" + CbnCode.ToString() + "") +
            "&ReportingDate='" + ReportingDate + "'" +
            (String.IsNullOrEmpty(AccountName) ? "" : "&AccountName=" + AccountName + "") +
            (String.IsNullOrEmpty(Nuban) ? "" : "&Nuban=" + Nuban + "") +
            (String.IsNullOrEmpty(AccountNumber) ? "" : "&AccountNumber=" + AccountNumber + "") +
            (String.IsNullOrEmpty(AccountCurrency) ? "" : "&AccountCurrency=" + AccountCurrency + "") +
            "&DateOpened='" + DateOpened + "'" +
            (DateClosed == default(DateTime?) ? "" : "&DateClosed='" + DateClosed + "'") +
            (SignatoryBVN == default(decimal?) ? "" : "&SignatoryBVN=" + SignatoryBVN + "") +
            (String.IsNullOrEmpty(SignatoryFullname) ? "" : "&SignatoryFullname=" + SignatoryFullname + "") +
            (String.IsNullOrEmpty(SignatoryIdDoc) ? "" : "&SignatoryIdDoc=" + SignatoryIdDoc + "") +
            (String.IsNullOrEmpty(SignatoryIdDocNumber) ? "" : "&SignatoryIdDocNumber=" + SignatoryIdDocNumber + "") +
            (SignatoryIdDocExpiryDate == default(DateTime?) ? "" : "&SignatoryIdDocExpiryDate='" + SignatoryIdDocExpiryDate + "'") +
            (String.IsNullOrEmpty(SignatoryTIN) ? "" : "&SignatoryTIN=" + SignatoryTIN + "") +
            (SignatoryStartedDate == default(DateTime?) ? "" : "&SignatoryStartedDate='" + SignatoryStartedDate + "'") +
            (SignatoryStoppedDate == default(DateTime?) ? "" : "&SignatoryStoppedDate='" + SignatoryStoppedDate + "'") +
            (String.IsNullOrEmpty(SignatoryEmail) ? "" : "&SignatoryEmail=" + SignatoryEmail + "") +
            (SignatoryPhone == default(decimal?) ? "" : "&SignatoryPhone=" + SignatoryPhone + "") +
            (String.IsNullOrEmpty(SignatoryAddress) ? "" : "&SignatoryAddress=" + SignatoryAddress + "") +
            (String.IsNullOrEmpty(CompanyReg) ? "" : "&CompanyReg=" + CompanyReg + "") +
            (String.IsNullOrEmpty(CompanyFullname) ? "" : "&CompanyFullname=" + CompanyFullname + "") +
            (String.IsNullOrEmpty(CompanyTIN) ? "" : "&CompanyTIN=" + CompanyTIN + "") +
            (CompanyStartedDate == default(DateTime?) ? "" : "&CompanyStartedDate='" + CompanyStartedDate + "'") +
            (CompanyStoppedDate == default(DateTime?) ? "" : "&CompanyStoppedDate='" + CompanyStoppedDate + "'") +
            (String.IsNullOrEmpty(CompanyEmail) ? "" : "&CompanyEmail=" + CompanyEmail + "") +
            (CompanyPhone == default(decimal?) ? "" : "&CompanyPhone=" + CompanyPhone + "") +
            (String.IsNullOrEmpty(CompanyAddress) ? "" : "&CompanyAddress=" + CompanyAddress + "") +
            (String.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "") +
            (String.IsNullOrEmpty(ErrorMessage) ? "" : "&ErrorMessage=" + ErrorMessage + "") +
            (CustomerId == default(int?) ? "" : "&CustomerId=" + CustomerId + "") +
            (EmailId == default(int?) ? "" : "&EmailId=" + EmailId + "") +
            (PhoneId == default(int?) ? "" : "&PhoneId=" + PhoneId + "") +
            (CreatedBy == default(int?) ? "" : "&CreatedBy=" + CreatedBy + "") +
            (CreatedOn == default(DateTime?) ? "" : "&CreatedOn='" + CreatedOn + "'") +
            (UpdatedBy == default(int?) ? "" : "&UpdatedBy=" + UpdatedBy + "") +
            (UpdatedOn == default(DateTime?) ? "" : "&UpdatedOn='" + UpdatedOn + "'") +
            "&IsDeleted='" + IsDeleted + "'" +
            "&SysRowVersion=" + SysRowVersion + "";
        }


        /// <summary>
        ///  Url representation of an instance of Model
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            // Every "?" is removed but the leading "&" is kept, so the result begins like
            // "&EntryID=5&BankName=X…". A "?" inside a field value is removed as well.
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("?", "");
        }
            
        #endregion ModelAction

        #endregion "Model Utilities..  

        #endregion Data Structure
    }
}
