using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbCustomerBankAccountRestricted", Schema = "dbo")]
    public partial class CustomerBankAccountRestricted
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _customerFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _restrictionTypeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _restrictionStarted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _restrictionEnded;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _sysRowVersion; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _sysRef;
        private  Customer _customerCustomerFk;
        private  RestrictionType _restrictionTypeRestrictionTypeFk;

        public CustomerBankAccountRestricted() { }

        #region Public Properties
        private static string _SysDataSP = "CustomerBankAccountRestricted";

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get { return _entryID; } set { _entryID = value; } }

        [Required]
        [ForeignKey("CustomerCustomerFK")]
        [Display(Name = "Customer")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int CustomerFK { get { return _customerFK; } set { _customerFK = value; } }

        #if REPEAT // built in CustomerBankAccountRestricted.cs
        [Required]
        [Display(Name = "Restriction Type")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int RestrictionTypeFK { get { return _restrictionTypeFK; } set { _restrictionTypeFK = value; } }
        #endif

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Restriction Started")]
        [Required]
        public DateTime RestrictionStarted { get { return _restrictionStarted; } set { _restrictionStarted = value; } }

        #if REPEAT // built in CustomerBankAccountRestricted.cs
        [DataType(DataType.Date)]
        [Display(Name = "Restriction Ended")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? RestrictionEnded { get { return _restrictionEnded; } set { _restrictionEnded = value; } }
        #endif

        [DataType(DataType.MultilineText)]
        [Display(Name = "Notes")]
        [MaxLength(500)]
        [Required]
        public string Notes { get { return _notes; } set { _notes = value; } }

        #if REPEAT // built in CustomerBankAccountRestricted.cs
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get { return _createdBy; } set { _createdBy = value; } }
        #endif

        #if REPEAT // built in CustomerBankAccountRestricted.cs
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get { return _createdOn; } set { _createdOn = value; } }
        #endif

        #if REPEAT // built in CustomerBankAccountRestricted.cs
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get { return _updatedBy; } set { _updatedBy = value; } }
        #endif

        #if REPEAT // built in CustomerBankAccountRestricted.cs
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get { return _updatedOn; } set { _updatedOn = value; } }
        #endif

        #if REPEAT // built in CustomerBankAccountRestricted.cs
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }
        #endif

        #if REPEAT // built in CustomerBankAccountRestricted.cs
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get { return _sysRowVersion; } set { _sysRowVersion = value; } }
        #endif

        #if REPEAT // built in CustomerBankAccountRestricted.cs
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get { return _sysRef; } set { _sysRef = value; } }
        #endif

        public string _ModelName { get { return "CustomerBankAccountRestricted"; } }

        public string _TableName { get { return "tbCustomerBankAccountRestricted"; } }

        public string _SelectSQL
        {
            get
            {
                return @"
                    (
                    SELECT tbCustomerBankAccountRestricted.EntryID,tbCustomerBankAccountRestricted.CustomerFK,tbCustomerBankAccountRestricted.RestrictionTypeFK,tbCustomerBankAccountRestricted.RestrictionStarted,tbCustomerBankAccountRestricted.RestrictionEnded,tbCustomerBankAccountRestricted.Notes,tbCustomerBankAccountRestricted.CreatedBy,tbCustomerBankAccountRestricted.CreatedOn,tbCustomerBankAccountRestricted.UpdatedBy,tbCustomerBankAccountRestricted.UpdatedOn,tbCustomerBankAccountRestricted.IsDeleted,tbCustomerBankAccountRestricted.SysRowVersion,tbCustomerBankAccountRestricted.SysRef
                    FROM tbCustomerBankAccountRestricted
                    ) Entries
                    ";
            }
        }

        #endregion Public Properties

        /// <summary>
        /// Override method of .ToString().
        /// This will not have FK Parent relations
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "{").Replace("&", "}").Replace("=", "");
        }

        /// <summary>
        /// Converts the Model for Json.
        /// This includes the Parents (FK) object values also        
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", "}").Replace("=", ":").Replace("\"{", "{").Replace("}\"", "}");
        }

        /// <summary>
        /// Method to show all the properties and their values for the Model with parameters
        /// </summary>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ("?") + 
            ("EntryID" + "=" + ((EntryID >= 1) ? EntryID.ToString() + "" : "") + "&") +
            ((CustomerFK < 1) ? "" : (withParents) ? ("CustomerCustomerFK" + "=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&") : ("CustomerFK" + "=" + CustomerFK.ToString() + "&")) +
            ((RestrictionTypeFK < 1) ? "" : (withParents) ? ("RestrictionTypeRestrictionTypeFK" + "=" + RestrictionTypeRestrictionTypeFK.ToStringUrlParameters(withParents) + "&") : ("RestrictionTypeFK" + "=" + RestrictionTypeFK.ToString() + "&")) +
            ("RestrictionStarted" + "=" + RestrictionStarted.ToString() + "&") +
            ("RestrictionEnded" + "=" + ((RestrictionEnded.HasValue) ? "\"" + RestrictionEnded.ToString() + "\"" : "null") + "&") +
            ("Notes" + "=" + ((string.IsNullOrEmpty(Notes)) ? "null" : "\"" + Notes + "\"") + "&") +
            ("CreatedBy" + "=" + ((CreatedBy.HasValue) ? "" + CreatedBy.ToString() + "" : "null") + "&") +
            ("CreatedOn" + "=" + ((CreatedOn.HasValue) ? "\"" + CreatedOn.ToString() + "\"" : "null") + "&") +
            ("UpdatedBy" + "=" + ((UpdatedBy.HasValue) ? "" + UpdatedBy.ToString() + "" : "null") + "&") +
            ("UpdatedOn" + "=" + ((UpdatedOn.HasValue) ? "\"" + UpdatedOn.ToString() + "\"" : "null") + "&") +
            ("IsDeleted" + "=" + IsDeleted.ToString() + "&") +
            ("SysRowVersion" + "=" + SysRowVersion.ToString() + "") +
            ((string.IsNullOrEmpty(SysRef)) ? "" : ("&" + "SysRef" + "=" + "\"" + SysRef + "\"")) +
            ("")
            ;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        [InverseProperty("CustomerBankAccountRestrictedCustomerFKs")]
        [ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                if (CustomerFK < 1) { return null; }
                return _customerCustomerFk ?? (_customerCustomerFk = DTO.Customer_X("EntryID" + "=" +CustomerFK.ToString()).FirstOrDefault());
            }
        }
        [InverseProperty("CustomerBankAccountRestrictedRestrictionTypeFKs")]
        [ForeignKey("RestrictionTypeFK")]
        public virtual RestrictionType RestrictionTypeRestrictionTypeFK
        {
            get
            {
                if (RestrictionTypeFK < 1) { return null; }
                return _restrictionTypeRestrictionTypeFk ?? (_restrictionTypeRestrictionTypeFk = DTO.RestrictionType_X("EntryID" + "=" +RestrictionTypeFK.ToString()).FirstOrDefault());
            }
        }

        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in CustomerBankAccountRestricted.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return " EXECUTE " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , " + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return " EXECUTE " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , " + Utils.valNull(search) + " , @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return " EXECUTE " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , " + Utils.valNull(search) + " , @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return " EXECUTE " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , " + Utils.valNull(search) + " , @Previous=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return " EXECUTE " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + " , " + Utils.valNull(search) + "  , @Next=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CustomerBankAccountRestricted_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _entryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _customerFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _restrictionTypeFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _restrictionStarted_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _restrictionEnded_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _entryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _customerFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _restrictionTypeFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _restrictionStarted_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _restrictionEnded_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _notes_2;

        public CustomerBankAccountRestricted_Search() { }

        #if REPEAT // built in CustomerBankAccountRestricted_Search.cs
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get { return _entryID_1; } set { _entryID_1 = value; } }
        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { get { return _customerFK_1; } set { _customerFK_1 = value; } }
        [Display(Name = "RestrictionTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RestrictionTypeFK_1 { get { return _restrictionTypeFK_1; } set { _restrictionTypeFK_1 = value; } }
        [DataType(DataType.Date)]
        [Display(Name = "RestrictionStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? RestrictionStarted_1 { get { return _restrictionStarted_1; } set { _restrictionStarted_1 = value; } }
        [Display(Name = "RestrictionEnded")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? RestrictionEnded_1 { get { return _restrictionEnded_1; } set { _restrictionEnded_1 = value; } }
        [Display(Name = "Notes")]
        [MaxLength(500)]
        public string Notes_1 { get { return _notes_1; } set { _notes_1 = value; } }
        #endif

        #if REPEAT // built in CustomerBankAccountRestricted_Search.cs
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get { return _entryID_2; } set { _entryID_2 = value; } }
        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerFK_2 { get { return _customerFK_2; } set { _customerFK_2 = value; } }
        [Display(Name = "RestrictionTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RestrictionTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? RestrictionTypeFK_2 { get { return _restrictionTypeFK_2; } set { _restrictionTypeFK_2 = value; } }
        #endif
        [DataType(DataType.Date)]
        [Display(Name = "RestrictionStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "RestrictionStarted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? RestrictionStarted_2 { get { return _restrictionStarted_2; } set { _restrictionStarted_2 = value; } }
        [Display(Name = "RestrictionEnded")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "RestrictionEnded_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? RestrictionEnded_2 { get { return _restrictionEnded_2; } set { _restrictionEnded_2 = value; } }
        [Display(Name = "Notes")]
        [MaxLength(500)]
        public string Notes_2 { get { return _notes_2; } set { _notes_2 = value; } }

        private string _SysDataSP = "CustomerBankAccountRestricted";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            return " EXECUTE " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + ((!EntryID_1.HasValue) ? "" : ", @EntryID_1= " + Utils.valNull(EntryID_1.ToString(), true) + "")
            + ((!EntryID_2.HasValue) ? "" : ", @EntryID_2= " + Utils.valNull(EntryID_2.ToString(), true) + "")
            + ((!CustomerFK_1.HasValue) ? "" : ", @CustomerFK_1= " + Utils.valNull(CustomerFK_1.ToString(), true) + "")
            + ((!CustomerFK_2.HasValue) ? "" : ", @CustomerFK_2= " + Utils.valNull(CustomerFK_2.ToString(), true) + "")
            + ((!RestrictionTypeFK_1.HasValue) ? "" : ", @RestrictionTypeFK_1= " + Utils.valNull(RestrictionTypeFK_1.ToString(), true) + "")
            + ((!RestrictionTypeFK_2.HasValue) ? "" : ", @RestrictionTypeFK_2= " + Utils.valNull(RestrictionTypeFK_2.ToString(), true) + "")
            + ((!RestrictionStarted_1.HasValue) ? "" : ", @RestrictionStarted_1= " + Utils.valNull(Utils.ToDateString(RestrictionStarted_1)) + "")
            + ((!RestrictionStarted_2.HasValue) ? "" : ", @RestrictionStarted_2= " + Utils.valNull(Utils.ToDateString(RestrictionStarted_2)) + "")
            + ((!RestrictionEnded_1.HasValue) ? "" : ", @RestrictionEnded_1= " + Utils.valNull(Utils.ToDateString(RestrictionEnded_1)) + "")
            + ((!RestrictionEnded_2.HasValue) ? "" : ", @RestrictionEnded_2= " + Utils.valNull(Utils.ToDateString(RestrictionEnded_2)) + "")
            + ((Notes_1 == null) ? "" : ", @Notes_1= " + Utils.valNull(Notes_1,false) + "")
            ;
        }

    }

}
