/*
 * Represents one row of the dbo.tbPayHistoryRemittance table as an entity whose columns are plain
 * properties over backing fields, annotated for key mapping, MVC validation and display. Parent
 * rows are not loaded with the entity: each navigation getter queries its table through DTO on
 * first access and caches the row in a private field. The three string forms of a row all come
 * from ToStringUrlParameters through character replacements. Static helpers compose, but do not
 * run, EXEC statements for a stored procedure whose name can be reassigned and whose caller
 * identity comes from session values.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

using System.Web.Mvc;
using System.Linq;
using System.Linq.Expressions;


using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    ///<summary>
    ///Table-Code-Represent Table [tbPayHistoryRemittance] Code
    ///</summary>
    [Table("tbPayHistoryRemittance", Schema = "dbo")]
    public class PayHistoryRemittance
    {
        #region Variable Declaration

        /// <summary>
        /// Primary Key: Eg. 1
        /// </summary>
        int _EntryID = 0;

        /// <summary>
        /// Required: Eg. 208
        /// </summary>
        int _CustomerFK = 0;

        /// <summary>
        /// Eg. 362
        /// </summary>
        int? _EmployeeFK = null;

        /// <summary>
        /// Required: Eg. 635.66
        /// </summary>
        decimal _NetAmount = 0;

        /// <summary>
        /// Required: Eg. False
        /// </summary>
        bool _IsDeductionBeneficiary = false;

        /// <summary>
        /// Required: Eg. 228
        /// </summary>
        int _PayRollProcessFK = 0;

        /// <summary>
        /// Eg. 1
        /// </summary>
        int? _IcePaymentFK = null;

        /// <summary>
        /// Required: Eg. True
        /// </summary>
        bool _IsDeduction = false;

        /// <summary>
        /// Required: Eg. 9
        /// </summary>
        int _EmployerFK = 0;

        /// <summary>
        /// Eg. 874255
        /// </summary>
        int? _CreatedBy = null;

        /// <summary>
        /// Eg. 1621320603
        /// </summary>
        DateTime? _CreatedOn = null;

        /// <summary>
        /// Eg. 81336
        /// </summary>
        int? _UpdatedBy = null;

        /// <summary>
        /// Eg. 1617682831
        /// </summary>
        DateTime? _UpdatedOn = null;

        /// <summary>
        /// Required: Eg. False
        /// </summary>
        bool _IsDeleted = false;

        /// <summary>
        /// Eg. 1471155602743692864
        /// </summary>
        long _SysRowVersion = 0;

        /// <summary>
        /// Max Length is 150. Eg. 7028427f-70fd-41cd-82be-6aebe9fc634c
        /// </summary>
        string _SysRef = null;

        /// <summary>
        /// Eg. 7
        /// </summary>
        int? _PayItemFK = null;

        /// <summary>
        /// Eg. 1
        /// </summary>
        int? _SuspensionTypeFK = null;

        /// <summary>
        /// Eg. 2
        /// </summary>
        int? _PaymentCount = null;

        /// <summary>
        /// Caches for the lazily loaded parents. Each starts null and is filled by the matching
        /// navigation getter the first time it finds a row. After that the getter returns the
        /// cached row without querying, even if the foreign key property is changed later.
        /// </summary>
        Customer _CustomerCustomerFK;
        Employee _EmployeeEmployeeFK;
        PayRollProcess _PayRollProcessPayRollProcessFK;
        IcePayment _IcePaymentIcePaymentFK;
        Corporate _CorporateEmployerFK;
        PayItem _PayItemPayItemFK;
        SuspensionType _SuspensionTypeSuspensionTypeFK;

        #endregion

        #region Entities

        /// <summary>
        /// Primary Key
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID
        {
            // The database assigns this identity value on insert, so a new unsaved instance holds
            // 0. ToStringUrlParameters treats 0 as absent by requiring at least 1.
            get
            {
                return _EntryID;
            }
            set
            {
                this._EntryID = value;
            }
        }

        /// <summary>
        /// The ForeignKey attribute pairs this column with the CustomerCustomerFK navigation
        /// property. The digits-only pattern rejects a value such as -5 when it is validated as
        /// text, and 0 is the unset value that the getter and the serializers skip.
        /// </summary>
        [ForeignKey(@"CustomerCustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Customer")]
        public int CustomerFK
        {
            get
            {
                return _CustomerFK;
            }
            set
            {
                this._CustomerFK = value;
            }
        }

        /// <summary>
        /// Nullable key where null means no employee. In that case EmployeeEmployeeFK returns null
        /// without a query and the serializers leave the field out.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Employee")]
        public int? EmployeeFK
        {
            get
            {
                return _EmployeeFK;
            }
            set
            {
                this._EmployeeFK = value;
            }
        }

        /// <summary>
        /// The format shows two decimals in both display and edit mode, so 635.5 appears as 635.50
        /// and 635.66 is unchanged. The serializers omit this field when it is exactly 0.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataTypeAttribute(DataType.Currency)]
        [Required]
        [Display(Name = "Net Amount")]
        public decimal NetAmount
        {
            get
            {
                return _NetAmount;
            }
            set
            {
                this._NetAmount = value;
            }
        }

        /// <summary>
        /// Always emitted by ToStringUrlParameters, even when false, as
        /// IsDeductionBeneficiary=False.
        /// </summary>
        [Display(Name = "Deduction Beneficiary?")]
        [Required]
        public bool IsDeductionBeneficiary
        {
            get
            {
                return _IsDeductionBeneficiary;
            }
            set
            {
                this._IsDeductionBeneficiary = value;
            }
        }

        /// <summary>
        /// Required key with 0 as the unset value. Any value below 1 makes
        /// PayRollProcessPayRollProcessFK return null and is left out of the serialized string.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Pay Roll Process")]
        [Required]
        public int PayRollProcessFK
        {
            get
            {
                return _PayRollProcessFK;
            }
            set
            {
                this._PayRollProcessFK = value;
            }
        }

        /// <summary>
        /// Nullable key for tbIcePayment. It is unrelated to IcePaymentPayHistoryRemittanceFKs,
        /// which looks up rows in the other direction.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Ice Payment")]
        public int? IcePaymentFK
        {
            get
            {
                return _IcePaymentFK;
            }
            set
            {
                this._IcePaymentFK = value;
            }
        }

        [Required]
        [Display(Name = "Deduction?")]
        public bool IsDeduction
        {
            get
            {
                return _IsDeduction;
            }
            set
            {
                this._IsDeduction = value;
            }
        }

        /// <summary>
        /// Resolved against tbCorporate through CorporateEmployerFK, so the parent property name
        /// does not match this key's name.
        /// </summary>
        [Display(Name = "Employer")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EmployerFK
        {
            get
            {
                return _EmployerFK;
            }
            set
            {
                this._EmployerFK = value;
            }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                this._CreatedBy = value;
            }
        }

        /// <summary>
        /// Displayed and edited as a two-digit day, abbreviated month name and four-digit year. In
        /// the serialized strings the value is written in the default DateTime text form instead.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataTypeAttribute(DataType.Date)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                this._CreatedOn = value;
            }
        }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get
            {
                return _UpdatedBy;
            }
            set
            {
                this._UpdatedBy = value;
            }
        }

        [DataTypeAttribute(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
            get
            {
                return _UpdatedOn;
            }
            set
            {
                this._UpdatedOn = value;
            }
        }

        /// <summary>
        /// Always emitted by ToStringUrlParameters. The parent queries in this class do not filter
        /// on it.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                this._IsDeleted = value;
            }
        }

        /// <summary>
        /// MVC editor templates render this as a hidden input, so the value round-trips through
        /// forms. It is always serialized, appearing as SysRowVersion=0 on a new instance.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion
        {
            get
            {
                return _SysRowVersion;
            }
            set
            {
                this._SysRowVersion = value;
            }
        }

        /// <summary>
        /// Validation and mapping limit this to 150 characters. It is omitted from serialization
        /// when null or empty.
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef
        {
            get
            {
                return _SysRef;
            }
            set
            {
                this._SysRef = value;
            }
        }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Pay Item")]
        public int? PayItemFK
        {
            get
            {
                return _PayItemFK;
            }
            set
            {
                this._PayItemFK = value;
            }
        }

        [Display(Name = "Suspension Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SuspensionTypeFK
        {
            get
            {
                return _SuspensionTypeFK;
            }
            set
            {
                this._SuspensionTypeFK = value;
            }
        }

        /// <summary>
        /// Emitted only when it has a value. A value of 0 is still written as PaymentCount=0,
        /// because only null is skipped.
        /// </summary>
        [Display(Name = "Payment Count")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaymentCount
        {
            get
            {
                return _PaymentCount;
            }
            set
            {
                this._PaymentCount = value;
            }
        }

        ///<summary>
        ///Declared for Breeze Model generation
        ///</summary>
        public string _ModelName
        {
            // These are constant strings rather than values read from the Table attribute, so a
            // table rename has to change both places.
            get
            {
                return "PayHistoryRemittance";
            }
        }

        ///<summary>
        ///Declared for Breeze Table Name generation
        ///</summary>
        public string _TableName
        {
            get
            {
                return "tbPayHistoryRemittance";
            }
        }

        ///<summary>
        ///Declared for SQL statement generation
        ///</summary>
        public string _SelectSQL
        {
            get
            {
                // Selects every column of every row; no filter is added here.
                return "SELECT * FROM [tbPayHistoryRemittance]";
            }
        }

        /// <summary>
        /// Robust function for converting the parameters to string format
        /// </summary>
        public override string ToString()
        {
            // Removes all separators from the parameter string. The leading ? becomes & and is
            // then dropped, Object= becomes a trailing ?, and every & is deleted. For EntryID 1,
            // CustomerFK 208 and EmployerFK 9, with other keys unset and NetAmount 0, the result
            // is
            // EntryID=1CustomerFK=208IsDeductionBeneficiary=FalseEmployerFK=9IsDeleted=FalseSysRowVersion=0?
            // and any ? inside a value is removed as well.
            return ToStringUrlParameters().Replace(@"?",@"&").Replace(@"Object=",@"?").Replace(@"&","");
        }

        /// <summary>
        /// 'Json' sanitized output string version of "ToString()" method
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Includes parents by default, so each set key is replaced by its parent's own
            // parameter string, which may query the database. After the replacements the text
            // starts with & and ends with &?. Dollar, percent and comma characters anywhere,
            // including inside values, become jQuery, jPercent and jComma, so a NetAmount written
            // with a decimal comma, such as 635,66, appears as 635jComma66.
            return ToStringUrlParameters(withParents).Replace(@"?",@"&").Replace(@"Object=",@"?").Replace(@"$",@"jQuery").Replace(@"%",@"jPercent").Replace(@",",@"jComma");
        }

        /// <summary>
        /// Robust function for converting the parameters to 'Query String' format
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Builds name=value& pairs in declaration order after a leading ?, then adds the
            // Object= marker that the other three formatters rewrite. Unset keys and empty values
            // are skipped; the two booleans and SysRowVersion are always written.
            string returnTxt = @"?";
            // Unsaved rows, with EntryID 0, get no EntryID pair.
            returnTxt += (EntryID >= 1) ? @"EntryID=" + EntryID + @"&" : "";
            // With withParents, the key is replaced by a CustomerCustomerFK. prefix followed by
            // the parent's own parameter string. That parent is loaded through the lazy getter and
            // built with the same flag, so nesting continues through its parents too. Without the
            // flag only CustomerFK=208& is written.
            returnTxt += (CustomerFK  < 1) ? "" : (withParents) ? @"CustomerCustomerFK." + CustomerCustomerFK.ToStringUrlParameters(withParents) + @"&" : @"CustomerFK=" + CustomerFK + @"&";
            returnTxt += (EmployeeFK == null) ? "" : (withParents) ? @"EmployeeEmployeeFK." + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + @"&" : @"EmployeeFK=" + EmployeeFK + @"&";
            // Concatenation turns the decimal into text with the current culture, so the separator
            // in 635.66 depends on the thread's culture. The same holds for the dates below.
            returnTxt += (NetAmount == 0) ? @"" : @"NetAmount=" + NetAmount + @"&";
            // Booleans concatenate as True or False.
            returnTxt += @"IsDeductionBeneficiary=";
            returnTxt += IsDeductionBeneficiary;
            returnTxt += @"&";
            returnTxt += (PayRollProcessFK  < 1) ? "" : (withParents) ? @"PayRollProcessPayRollProcessFK." + PayRollProcessPayRollProcessFK.ToStringUrlParameters(withParents) + @"&" : @"PayRollProcessFK=" + PayRollProcessFK + @"&";
            returnTxt += (IcePaymentFK == null) ? "" : (withParents) ? @"IcePaymentIcePaymentFK." + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + @"&" : @"IcePaymentFK=" + IcePaymentFK + @"&";
            returnTxt += (EmployerFK  < 1) ? "" : (withParents) ? @"CorporateEmployerFK." + CorporateEmployerFK.ToStringUrlParameters(withParents) + @"&" : @"EmployerFK=" + EmployerFK + @"&";
            returnTxt += (CreatedBy == null) ? @"" : @"CreatedBy=" + CreatedBy + @"&";
            returnTxt += (CreatedOn == null) ? @"" : @"CreatedOn=" + CreatedOn + @"&";
            returnTxt += (UpdatedBy == null) ? @"" : @"UpdatedBy=" + UpdatedBy + @"&";
            returnTxt += (UpdatedOn == null) ? @"" : @"UpdatedOn=" + UpdatedOn + @"&";
            returnTxt += @"IsDeleted=";
            returnTxt += IsDeleted;
            // The & at the start closes the IsDeleted pair, so this stretch reads
            // IsDeleted=False&SysRowVersion=0&.
            returnTxt += @"&SysRowVersion=";
            returnTxt += SysRowVersion;
            returnTxt += @"&";
            returnTxt += (string.IsNullOrEmpty(SysRef)) ? @"" : @"SysRef=" + SysRef + @"&";
            returnTxt += (PayItemFK == null) ? "" : (withParents) ? @"PayItemPayItemFK." + PayItemPayItemFK.ToStringUrlParameters(withParents) + @"&" : @"PayItemFK=" + PayItemFK + @"&";
            returnTxt += (SuspensionTypeFK == null) ? "" : (withParents) ? @"SuspensionTypeSuspensionTypeFK." + SuspensionTypeSuspensionTypeFK.ToStringUrlParameters(withParents) + @"&" : @"SuspensionTypeFK=" + SuspensionTypeFK + @"&";
            returnTxt += (PaymentCount == null) ? @"" : @"PaymentCount=" + PaymentCount + @"&";
            // Ends with Object= and nothing after it. Every formatter relies on this exact marker
            // text when rewriting.
            returnTxt += @"Object=";
            return returnTxt;
        }

        /// <summary>
        /// Robust 'Url' string version of "ToString()" method
        /// </summary>
        public string ToStringUrl()
        {
            // Strips every ?, every & and the Object= marker, leaving the pairs run together with
            // no separator or trailing ?. For example, EntryID=1CustomerFK=208 and so on.
            return ToStringUrlParameters().Replace(@"?","").Replace(@"Object=","").Replace(@"&","");
        }
        #endregion

        #region External Collections
        /// <summary>
        /// Inverse OneToMany association mapping from IcePayment to 'IcePayment'
        /// </summary>
        public virtual async Task<ICollection<IcePayment>> IcePaymentPayHistoryRemittanceFKs(string sqlFilter = "")
        {
            // Returns every IcePayment row whose PayHistoryRemittanceFK equals this EntryID, with
            // the key written into the query text. A row not yet saved has EntryID 0 and is
            // matched against 0.
            return (DTO.IcePayment_X(@"SELECT * FROM tbIcePayment WHERE PayHistoryRemittanceFK = " + this.EntryID)).ToList();
        }
        #endregion

        #region Internal Collections
        #endregion

        #region Parents
        /// <summary>
        /// Foreign Key: [CustomerFK] inverse to OneToMany collection "PayHistoryRemittanceCustomerFKs"
        /// </summary>
        [InverseProperty("PayHistoryRemittanceCustomerFKs")]
        [ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                // Queries tbCustomer only when CustomerFK is at least 1 and nothing is cached; a
                // key of 0 returns null without touching the database. If no row matches,
                // FirstOrDefault gives null, the field stays null, and the next access queries
                // again.
                return (this.CustomerFK >= 1) ? (_CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X(@"SELECT * FROM tbCustomer WHERE EntryID = " + this.CustomerFK).FirstOrDefault())) : null;
            }
        }

        /// <summary>
        /// Foreign Key: [EmployeeFK] inverse to OneToMany collection "PayHistoryRemittanceEmployeeFKs"
        /// </summary>
        [InverseProperty("PayHistoryRemittanceEmployeeFKs")]
        [ForeignKey("EmployeeFK")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                // Same lazy pattern, but the guard is null rather than a value below 1, so an
                // EmployeeFK of 0 still runs a query for EntryID 0.
                return (this.EmployeeFK != null) ? (_EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X(@"SELECT * FROM tbEmployee WHERE EntryID = " + this.EmployeeFK).FirstOrDefault())) : null;
            }
        }

        /// <summary>
        /// Foreign Key: [PayRollProcessFK] inverse to OneToMany collection "PayHistoryRemittancePayRollProcessFKs"
        /// </summary>
        [ForeignKey("PayRollProcessFK")]
        [InverseProperty("PayHistoryRemittancePayRollProcessFKs")]
        public virtual PayRollProcess PayRollProcessPayRollProcessFK
        {
            get
            {
                // Same load-once-and-cache pattern as the customer parent, against
                // tbPayRollProcess, skipping keys below 1.
                return (this.PayRollProcessFK >= 1) ? (_PayRollProcessPayRollProcessFK ?? (_PayRollProcessPayRollProcessFK = DTO.PayRollProcess_X(@"SELECT * FROM tbPayRollProcess WHERE EntryID = " + this.PayRollProcessFK).FirstOrDefault())) : null;
            }
        }

        /// <summary>
        /// Foreign Key: [IcePaymentFK] inverse to OneToMany collection "PayHistoryRemittanceIcePaymentFKs"
        /// </summary>
        [ForeignKey("IcePaymentFK")]
        [InverseProperty("PayHistoryRemittanceIcePaymentFKs")]
        public virtual IcePayment IcePaymentIcePaymentFK
        {
            get
            {
                // Null-guarded like the employee parent. A missing row is not cached and is
                // queried again on each access.
                return (this.IcePaymentFK != null) ? (_IcePaymentIcePaymentFK ?? (_IcePaymentIcePaymentFK = DTO.IcePayment_X(@"SELECT * FROM tbIcePayment WHERE EntryID = " + this.IcePaymentFK).FirstOrDefault())) : null;
            }
        }

        /// <summary>
        /// Foreign Key: [EmployerFK] inverse to OneToMany collection "PayHistoryRemittanceEmployerFKs"
        /// </summary>
        [InverseProperty("PayHistoryRemittanceEmployerFKs")]
        [ForeignKey("EmployerFK")]
        public virtual Corporate CorporateEmployerFK
        {
            get
            {
                // Looks up the employer in tbCorporate by EntryID, and only for EmployerFK values
                // of at least 1.
                return (this.EmployerFK >= 1) ? (_CorporateEmployerFK ?? (_CorporateEmployerFK = DTO.Corporate_X(@"SELECT * FROM tbCorporate WHERE EntryID = " + this.EmployerFK).FirstOrDefault())) : null;
            }
        }

        /// <summary>
        /// Foreign Key: [PayItemFK] inverse to OneToMany collection "PayHistoryRemittancePayItemFKs"
        /// </summary>
        [InverseProperty("PayHistoryRemittancePayItemFKs")]
        [ForeignKey("PayItemFK")]
        public virtual PayItem PayItemPayItemFK
        {
            get
            {
                // Null-guarded lookup in tbPayItem, cached after the first row is found.
                return (this.PayItemFK != null) ? (_PayItemPayItemFK ?? (_PayItemPayItemFK = DTO.PayItem_X(@"SELECT * FROM tbPayItem WHERE EntryID = " + this.PayItemFK).FirstOrDefault())) : null;
            }
        }

        /// <summary>
        /// Foreign Key: [SuspensionTypeFK] inverse to OneToMany collection "PayHistoryRemittanceSuspensionTypeFKs"
        /// </summary>
        [InverseProperty("PayHistoryRemittanceSuspensionTypeFKs")]
        [ForeignKey("SuspensionTypeFK")]
        public virtual SuspensionType SuspensionTypeSuspensionTypeFK
        {
            get
            {
                // Null-guarded lookup in tbSuspensionType, cached after the first row is found.
                return (this.SuspensionTypeFK != null) ? (_SuspensionTypeSuspensionTypeFK ?? (_SuspensionTypeSuspensionTypeFK = DTO.SuspensionType_X(@"SELECT * FROM tbSuspensionType WHERE EntryID = " + this.SuspensionTypeFK).FirstOrDefault())) : null;
            }
        }
        #endregion

        #region Statics
        /// <summary>
        /// Defaults to PayHistoryRemittance_XSv through nameof, so it follows a class rename.
        /// Because the field is static, the public setter changes the procedure for every later
        /// call in the process. The getter is private, so only this class reads the name.
        /// </summary>
        static string _SysDataSP = $"{nameof(PayHistoryRemittance)}_XSv";
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return ($"EXEC dbo.{SysDataSP} "
                + $"@UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, "
                + $"@SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}, "
                + $"@Search = {MyCode.Utils.valNull(search)}, "
                + $"@PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, "
                + $"@PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}");
        }

        public static string RowFirst(int id, string search = "")
        {
            return ($"EXEC dbo.{SysDataSP} "
                + $"@UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, "
                + $"@SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}, "
                + $"@Search = {MyCode.Utils.valNull(search)}, "
                + $"@RowFirst = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}");
        }

        public static string RowLast(int id, string search = "")
        {
            return ($"EXEC dbo.{SysDataSP} "
                + $"@UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, "
                + $"@SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}, "
                + $"@Search = {MyCode.Utils.valNull(search)}, "
                + $"@RowLast = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}");
        }

        public static string RowPrevious(int id, string search = "")
        {
            return ($"EXEC dbo.{SysDataSP} "
                + $"@UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, "
                + $"@SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}, "
                + $"@Search = {MyCode.Utils.valNull(search)}, "
                + $"@RowPrevious = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}");
        }

        public static string RowNext(int id, string search = "")
        {
            return ($"EXEC dbo.{SysDataSP} "
                + $"@UserEntryID = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}, "
                + $"@SessionID = {MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}, "
                + $"@Search = {MyCode.Utils.valNull(search)}, "
                + $"@RowNext = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}");
        }
        #endregion
    }
}
