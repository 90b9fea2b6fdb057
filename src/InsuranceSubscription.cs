/*
 * Maps one row of dbo.tbInsuranceSubscription for validation, display and editing. The navigation
 * properties fetch a related record on first read by running a "_Sel" procedure through DTO
 * helpers, and they keep the result in a private field. ToStringUrlParameters flattens the fields
 * into "&key=value" text and can nest parent records, which it loads through those same getters.
 * ToString, ToStringJson and ToStringUrl rewrite that text. The static methods build "exec" text
 * for one shared select procedure, always prefixed with the current session's login values.
 */
namespace ErpWeb.Services.Models {
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;

    /// <summary>
    /// Subscriber and InsurancePlanPremiumFK are non-nullable ints, so 0, their default, stands for
    /// "not set". The other keys use null for that.
    /// </summary>
    [Table("tbInsuranceSubscription", Schema = "dbo")]
    public class InsuranceSubscription{
        // --------------------------------------------------
        ///<summary>
        ///Display Name: Id
        ///</summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }




        ///<summary>
        ///Display Name: Subscriber
        ///</summary>
        [ForeignKey("CustomerSubscriber")]
        [Display(Name = "Subscriber")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int Subscriber { get; set; }



        ///<summary>
        ///Display Name: Insurance Plan Premium
        ///</summary>
        [Required]
        [Display(Name = "Insurance Plan Premium")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int InsurancePlanPremiumFK { get; set; }



        ///<summary>
        ///Display Name: Coverage Start Date
        ///</summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Coverage Start Date")]
        [Required]
        public DateTime CoverageStartDate { get; set; }



        ///<summary>
        ///Display Name: Coverage Expiry Date
        ///</summary>
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Coverage Expiry Date")]
        public DateTime CoverageExpiryDate { get; set; }



        ///<summary>
        ///Display Name: Policy Number
        ///</summary>
        [MaxLength(50)]
        [Display(Name = "Policy Number")]
        public string PolicyNumber { get; set; }



        ///<summary>
        ///Display Name: Bill Details
        ///</summary>
        [Display(Name = "Bill Details")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK { get; set; }



        ///<summary>
        ///Display Name: Created By
        ///</summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }



        ///<summary>
        ///Display Name: Created On
        ///</summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }



        ///<summary>
        ///Display Name: Updated By
        ///</summary>
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }



        ///<summary>
        ///Display Name: Updated On
        ///</summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }



        ///<summary>
        ///Display Name: Deleted?
        ///</summary>
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }



        ///<summary>
        ///Display Name: Sys Row Version
        ///</summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }



        ///<summary>
        ///Display Name: Sys Ref
        ///</summary>
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }



        ///<summary>
        ///Display Name: Insurance Broker
        ///</summary>
        [Display(Name = "Insurance Broker")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InsuranceBrokerFK { get; set; }




        // ***************************************************
        #region Foreign Keys
        [InverseProperty("InsuranceSubscriptionSubscribers")]
        [ForeignKey("Subscriber")]
        public virtual Customer CustomerSubscriber
        {
            // Runs a query only when Subscriber holds a real key (1 or more). The key is formatted
            // into the command text.
            get
            {
                if (Subscriber >= 1)
                {
                    // "??" reuses the cached customer. When the lookup finds no row,
                    // FirstOrDefault gives null, nothing is cached, and every later read runs the
                    // query again. The cache field is not cleared when Subscriber changes.
                    return _CustomerSubscriber ?? ( _CustomerSubscriber = DTO.Customer_X("exec Customer_Sel @EntryID = " + Subscriber.ToString()).FirstOrDefault());
                }
                else
                {
                    // A key of 0 or below yields null without touching the database.
                    return null;
                }
            }
        }
        /// <summary>
        /// Holds the lazily loaded subscriber for the life of this instance.
        /// </summary>
        private Customer _CustomerSubscriber;




        [InverseProperty("InsuranceSubscriptionInsurancePlanPremiumFKs")]
        [ForeignKey("InsurancePlanPremiumFK")]
        public virtual InsurancePlanPremium InsurancePlanPremiumInsurancePlanPremiumFK
        {
            get
            {
                // Same ">= 1" rule as Subscriber, because InsurancePlanPremiumFK is a required
                // non-nullable int.
                if (InsurancePlanPremiumFK >= 1)
                {
                    // Caches only a found row. A missing premium row makes each read query again.
                    return _InsurancePlanPremiumInsurancePlanPremiumFK ?? ( _InsurancePlanPremiumInsurancePlanPremiumFK = DTO.InsurancePlanPremium_X("exec InsurancePlanPremium_Sel @EntryID = " + InsurancePlanPremiumFK.ToString()).FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Backing cache for the premium lookup. It is filled only by the getter above.
        /// </summary>
        private InsurancePlanPremium _InsurancePlanPremiumInsurancePlanPremiumFK;




        [InverseProperty("InsuranceSubscriptionBillDetailsFKs")]
        [ForeignKey("BillDetailsFK")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                // BillDetailsFK is nullable, so only null skips the lookup; a value of 0 still
                // queries.
                if ( BillDetailsFK != null)
                {
                    // Example: BillDetailsFK = 42 runs "exec BillDetails_Sel @EntryID = 42" and
                    // keeps the first row returned.
                    return _BillDetailsBillDetailsFK ?? ( _BillDetailsBillDetailsFK = DTO.BillDetails_X("exec BillDetails_Sel @EntryID = " + BillDetailsFK.ToString()).FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }
        private BillDetails _BillDetailsBillDetailsFK;




        /// <summary>
        /// Follows the same lazy, cache-on-success pattern as the bill details lookup, keyed by the
        /// nullable broker key.
        /// </summary>
        [InverseProperty("InsuranceSubscriptionInsuranceBrokerFKs")]
        [ForeignKey("InsuranceBrokerFK")]
        public virtual InsuranceBroker InsuranceBrokerInsuranceBrokerFK
        {
            get
            {
                if ( InsuranceBrokerFK != null)
                {
                    return _InsuranceBrokerInsuranceBrokerFK ?? ( _InsuranceBrokerInsuranceBrokerFK = DTO.InsuranceBroker_X("exec InsuranceBroker_Sel @EntryID = " + InsuranceBrokerFK.ToString()).FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Backing cache for the broker lookup.
        /// </summary>
        private InsuranceBroker _InsuranceBrokerInsuranceBrokerFK;




        /// <summary>
        /// There is no await, so the body runs synchronously and the returned task is already
        /// complete. Results are never cached, so each call queries again.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<InsuranceSubscriptionBeneficiary>> InsuranceSubscriptionBeneficiaryInsuranceSubscriptionFKs(string sqlFilter = "") {
            // sqlFilter is appended directly after the EntryID digits. With the default empty
            // filter and EntryID 12, the text is "exec InsuranceSubscriptionBeneficiary_Sel
            // @InsuranceSubscriptionFK = 12".
            return (DTO.InsuranceSubscriptionBeneficiary_X("exec InsuranceSubscriptionBeneficiary_Sel @InsuranceSubscriptionFK = " + EntryID.ToString() + sqlFilter)).ToList();
        }


        #endregion // Foreign Keys
        // ***************************************************




        public string _ModelName { get { return "InsuranceSubscription"; } }
        /// <summary>
        /// Matches the Table attribute on the class.
        /// </summary>
        public string _TableName { get { return "tbInsuranceSubscription"; } }
        /// <summary>
        /// Reads come from the view, not from the table named above.
        /// </summary>
        public string _SelectSQL { get { return "select * from dbo.vw_InsuranceSubscription"; } }



        // ***************************************************
        #region Methods
        public override string ToString() {

            // Uses ToStringUrlParameters without parents, encodes braces and removes every "&".
            // Keys and values then run together, e.g.
            // "EntryID=5Subscriber=7InsurancePlanPremiumFK=3…".
            return ToStringUrlParameters().Replace("{", "%7B").Replace("}", "%7D").Replace("&", "");

        }



        /// <summary>
        /// withParents defaults to true here, so each set foreign key is loaded and serialized too,
        /// which may run several queries.
        /// </summary>
        public string ToStringJson(bool withParents = true) {

            // Order matters. "&" becomes "," first, and the next step encodes every comma as
            // "%2C", so the result holds no literal "&" or ",". Any "%3D" and "%26" already in the
            // text become "%22:%22" and "%22,%22".
            return ToStringUrlParameters(withParents).Replace("{", "%7B").Replace("}", "%7D").Replace("DateTime%281", "new Date%281").Replace("&", ",").Replace(",", "%2C").Replace("%3D", "%22:%22").Replace("%26", "%22,%22");

        }



        /// <summary>
        /// Every field starts with "&amp;" and the text ends with "&amp;", which lets the callers
        /// strip or swap separators with plain Replace calls.
        /// </summary>
        public string ToStringUrlParameters(bool withParents= false) {

            // EntryID is always written, with an empty value below 1. Foreign keys are left out
            // entirely when unset. With withParents, each set key must resolve to a row: the
            // getter's result is dereferenced directly, and the parent's own parents are written
            // recursively inside "{…}". Dates and nullable values use their default ToString.
            return "" +
                        "&EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "")


                        + (Subscriber >= 1 ? "&Subscriber=" + (withParents ? "{" + "" + CustomerSubscriber.ToStringUrlParameters(withParents) + "" + "}" : Subscriber.ToString()) : "")

                        + (InsurancePlanPremiumFK >= 1 ? "&InsurancePlanPremiumFK=" + (withParents ? "{" + "" + InsurancePlanPremiumInsurancePlanPremiumFK.ToStringUrlParameters(withParents) + "" + "}" : InsurancePlanPremiumFK.ToString()) : "")

                        + "&CoverageStartDate=" + CoverageStartDate

                        + "&CoverageExpiryDate=" + CoverageExpiryDate

                        + "&PolicyNumber=" + (!string.IsNullOrEmpty(PolicyNumber) ? (PolicyNumber.ToString()) : "")

                        + (BillDetailsFK != null ? "&BillDetailsFK=" + (withParents ? "{" + "" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "" + "}" : BillDetailsFK.ToString()) : "")

                        + "&CreatedBy=" + (CreatedBy != null ? CreatedBy.ToString() : "")

                        + "&CreatedOn=" + (CreatedOn != null ? CreatedOn.ToString() : "")

                        + "&UpdatedBy=" + (UpdatedBy != null ? UpdatedBy.ToString() : "")

                        + "&UpdatedOn=" + (UpdatedOn != null ? UpdatedOn.ToString() : "")

                        + "&IsDeleted=" + IsDeleted

                        + "&SysRowVersion=" + SysRowVersion

                        + "&SysRef=" + (!string.IsNullOrEmpty(SysRef) ? (SysRef.ToString()) : "")

                        + (InsuranceBrokerFK != null ? "&InsuranceBrokerFK=" + (withParents ? "{" + "" + InsuranceBrokerInsuranceBrokerFK.ToStringUrlParameters(withParents) + "" + "}" : InsuranceBrokerFK.ToString()) : "")

                    + "&";
        }



        /// <summary>
        /// Drops the leading "&amp;EntryID=" so the id comes first, then removes the remaining
        /// "&amp;". For example, EntryID 5 with Subscriber 7 gives
        /// "5Subscriber=7InsurancePlanPremiumFK=…".
        /// </summary>
        public string ToStringUrl() {

            return ToStringUrlParameters(false).Replace("&EntryID=", "").Replace("&", "");

        }
        #endregion




        // ----------------------------------------------------------------------------------------------
        #region SP Methods




        // --------------------------------------------------
        public static string SysDataSP { private get; set; } = Sys.InsuranceSubscription_Sel;




        // --------------------------------------------------
        /// <summary>
        /// Sel ALL
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            // The procedure name comes from the shared static SysDataSP, so changing it affects
            // every caller of these methods. Page numbers use the invariant culture so digits
            // never carry culture-specific formatting.
            return "exec " + SysDataSP
                    + " @LoginEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @LoginSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @Search = " + Utils.valNull(search)
                    + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }




        /// <summary>
        /// Sel Row First
        /// </summary>
        public static string RowFirst(int id, string search = "") {
            // The shared prefix holds the login entry, the quoted session id and the search. Only
            // the final parameter name tells the procedure which row is wanted; here it is
            // @EntryID.
            return "exec " + SysDataSP
                    + " @LoginEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @LoginSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @Search = " + Utils.valNull(search)
                    + ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }




        /// <summary>
        /// Sel Row Last
        /// </summary>
        public static string RowLast(int id, string search = "") {
            // Same prefix as RowFirst, with the id passed as @LastEntryID.
            return "exec " + SysDataSP
                    + " @LoginEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @LoginSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @Search = " + Utils.valNull(search)
                    + ", @LastEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }




        /// <summary>
        /// Sel Row Previous
        /// </summary>
        public static string RowPrevious(int id, string search = "") {
            // Same prefix, with the id passed as @PreviousEntryID for stepping back from the
            // current row.
            return "exec " + SysDataSP
                    + " @LoginEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @LoginSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @Search = " + Utils.valNull(search)
                    + ", @PreviousEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }




        /// <summary>
        /// Sel Row Next
        /// </summary>
        public static string RowNext(int id, string search = "") {
            // Same prefix, with the id passed as @NextEntryID for stepping forward from the
            // current row.
            return "exec " + SysDataSP
                    + " @LoginEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                    + ", @LoginSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                    + ", @Search = " + Utils.valNull(search)
                    + ", @NextEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion




    }




}
