/*
 * Maps one row of dbo.tbDeathRegistrationPayment to an entity that carries validation and display
 * rules for MVC forms. It also has lazily loaded links to the fee, bank account and paying
 * customer, plus static builders of "exec" text for listing and record navigation. Each link
 * getter runs a SELECT through DTO on first read and caches the row in a private field, so the
 * matching key must be set before the link is read. All builders call the one procedure named by
 * SysDataSP, passing user and session values from Utils, the search term, and then either paging
 * numbers or a negative mode code with an id.
 */
using System.Linq;
namespace ErpWeb.Services.Models
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Globalization;
    using global::System.Linq;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Web.Mvc;
    using ErpWeb.Services;
    using ErpWeb.Services.Models;
    using ErpWeb.Services.MyCode;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    


    [Table("tbDeathRegistrationPayment", Schema= "dbo")]
    public class DeathRegistrationPayment
    {
        /// <summary>
        /// The database assigns this identity value on insert. The digits-only pattern rejects
        /// signs, so a value such as -5 typed into a form fails validation.
        /// </summary>
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID
        {
            get;
            set;
        }
        /// <summary>
        /// This ForeignKey names the navigation property below, which in turn points back to this
        /// key, so the pair is declared from both sides.
        /// </summary>
        [ForeignKey("DeathRegistrationFeeDeathRegistrationFeeFK")]
        [Required()]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Death Registration Fee")]
        public int DeathRegistrationFeeFK
        {
            get;
            set;
        }
        [Required()]
        [DataType(DataType.Currency)]
        [Display(Name="Amount")]
        public decimal Amount
        {
            get;
            set;
        }
        /// <summary>
        /// The dd-MMM-yyyy format also applies in edit mode, so editors show and post dates in the
        /// same form, for example 05-Mar-2021.
        /// </summary>
        [Required()]
        [Display(Name="Trans Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime TransDate
        {
            get;
            set;
        }
        [Display(Name="Value Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public Nullable<System.DateTime> ValueDate
        {
            get;
            set;
        }
        [Required()]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Bank Account")]
        public int BankAccountFK
        {
            get;
            set;
        }
        /// <summary>
        /// When this is null, CustomerPaidBy never runs its query and stays null.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Paid By")]
        public Nullable<int> PaidBy
        {
            get;
            set;
        }
        /// <summary>
        /// Required together with MaxLength(50) means an empty value or one longer than 50
        /// characters fails validation.
        /// </summary>
        [Required()]
        [MaxLength(50)]
        [Display(Name="Payment Ref")]
        public string PaymentRef
        {
            get;
            set;
        }
        [MaxLength(50)]
        [Display(Name="Receipt Ref")]
        public string ReceiptRef
        {
            get;
            set;
        }
        [MaxLength(150)]
        [Display(Name="Notes")]
        public string Notes
        {
            get;
            set;
        }
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Created By")]
        public Nullable<int> CreatedBy
        {
            get;
            set;
        }
        [Display(Name="Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public Nullable<System.DateTime> CreatedOn
        {
            get;
            set;
        }
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Updated By")]
        public Nullable<int> UpdatedBy
        {
            get;
            set;
        }
        [Display(Name="Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public Nullable<System.DateTime> UpdatedOn
        {
            get;
            set;
        }
        [Required()]
        [Display(Name="Deleted?")]
        public bool IsDeleted
        {
            get;
            set;
        }
        /// <summary>
        /// HiddenInput lets this value travel through a form without being shown, so an edit posts
        /// back the version that was loaded.
        /// </summary>
        [HiddenInput]
        [Display(Name="Sys Row Version")]
        public long SysRowVersion
        {
            get;
            set;
        }
        [MaxLength(150)]
        [Display(Name="Sys Ref")]
        public string SysRef
        {
            get;
            set;
        }
        [ForeignKey("DeathRegistrationFeeFK")]
        [InverseProperty("DeathRegistrationPaymentDeathRegistrationFeeFKs")]
        public virtual DeathRegistrationFee DeathRegistrationFeeDeathRegistrationFeeFK
        {
            get
            {
                // The row is cached only when the query finds one. If FirstOrDefault returns null,
                // every later read runs the query again.
                if (this._DeathRegistrationFeeDeathRegistrationFeeFK == null)
                {
                    // The key is appended to the SQL text as an int, and .Result blocks the
                    // calling thread until DTO's task completes.
                    this._DeathRegistrationFeeDeathRegistrationFeeFK = DTO.DeathRegistrationFee("SELECT * FROM tbDeathRegistrationFee WHERE EntryID=" + this.DeathRegistrationFeeFK.ToString())
                                .Result.FirstOrDefault();
                }
                return this._DeathRegistrationFeeDeathRegistrationFeeFK;
            }
        }
        private DeathRegistrationFee _DeathRegistrationFeeDeathRegistrationFeeFK;
        [ForeignKey("BankAccountFK")]
        [InverseProperty("DeathRegistrationPaymentBankAccountFKs")]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get
            {
                if (this._BankAccountBankAccountFK == null)
                {
                    // Works the same way as the fee lookup, using BankAccountFK against
                    // tbBankAccount.
                    this._BankAccountBankAccountFK = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE EntryID=" + this.BankAccountFK.ToString())
                                .Result.FirstOrDefault();
                }
                return this._BankAccountBankAccountFK;
            }
        }
        private BankAccount _BankAccountBankAccountFK;
        [ForeignKey("PaidBy")]
        [InverseProperty("DeathRegistrationPaymentPaidBys")]
        public virtual Customer CustomerPaidBy
        {
            get
            {
                // The HasValue check stops a query from being built when there is no payer. With a
                // value, PaidBy.ToString() gives the bare number, for example 42.
                if (this._CustomerPaidBy == null && this.PaidBy.HasValue)
                {
                    this._CustomerPaidBy = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID=" + this.PaidBy.ToString())
                                .Result.FirstOrDefault();
                }
                return this._CustomerPaidBy;
            }
        }
        private Customer _CustomerPaidBy;
        /// <summary>
        /// This is static, so every instance and every request share it, and setting it redirects
        /// all five builders below. Its getter is private, so only this class can read it.
        /// </summary>
        public static string SysDataSP
        {
            private get;
            set;
        } = "usp_tbDeathRegistrationPayment_Select";
        /// <summary>
        /// To be used for by most pages
        /// </summary>
        public static
        string ALL(string search="", int pageNo=1, int pageSize=25)
        {
            // Numbers use the invariant culture, so no group separators appear. For example,
            // pageNo 2 and pageSize 25 end the text with "2, 25", after the user value, the
            // session value (each with "''" as the fallback argument) and Utils.valNull(search).
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"''") + ", " + Utils.GetSessionValue(Sessions.SessionID,"''") + ",  "+ Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", "+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// To retrive First Item on the list for navigation
        /// </summary>
        public static
        string RowFirst(int id, string search="")
        {
            // This uses the same argument layout as ALL, but puts -1 in the page-number slot and
            // the current id in the page-size slot.
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"''") + ", " + Utils.GetSessionValue(Sessions.SessionID,"''") + ", "+ Utils.valNull(search) + ", "+ "-1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// To retirive last item on the list for navigation
        /// </summary>
        public static
        string RowLast(int id, string search="")
        {
            // This is the same as RowFirst, with mode code -2 before the id.
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"''") + ", " + Utils.GetSessionValue(Sessions.SessionID,"''") + ", "+ Utils.valNull(search) + ", "+ "-2," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// To Retrieve the previous item on the list for navigation
        /// </summary>
        public static
        string RowPrevious(int id, string search="")
        {
            // This is the same as RowFirst, with mode code -3 before the id.
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"''") + ", " + Utils.GetSessionValue(Sessions.SessionID,"''") + ", "+ Utils.valNull(search) + ", "+ "-3," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        ///<summary>
        /// To Retreive the next item on the list for navigation
        /// </summary>
        public static
        string RowNext(int id, string search="")
        {
            // This is the same as RowFirst, with mode code -4 before the id.
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID,"''") + ", " + Utils.GetSessionValue(Sessions.SessionID,"''") + ", "+ Utils.valNull(search) + ", "+ "-4," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// These properties have no validation or display attributes, so forms apply none of the
        /// checks given to the fields above.
        /// </summary>
        public int CustomerFK { get; set; }
        public int? CustomerMesurementFK { get; set; }
        public bool IsPaid { get; set; }
        public string ReceiptNumber { get; set; }
        public string _TableName { get; set; }
    }
}
