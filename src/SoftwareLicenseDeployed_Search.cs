/*
 * Holds the criteria of a search over deployed software licenses as pairs of nullable start (_1)
 * and end (_2) values, and turns them into a query string for a stored-procedure search. MVC model
 * binding fills the public properties from a posted form, but it leaves SysDataSP out, so the
 * procedure name stays at its default unless server code sets it. Validation attributes check each
 * field and compare each end value with its start value. Search then reads the properties, adds
 * the current user and session, and returns the string.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means a posted form cannot change the procedure name; only
    /// code calling the setter can.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class SoftwareLicenseDeployed_Search
    {
        /// <summary>
        /// Procedure name used when SysDataSP is not set; it becomes the first pair in the string
        /// Search builds.
        /// </summary>
        private const string DefaultSearchSP = @"spSoftwareLicenseDeployed_Search";

        public SoftwareLicenseDeployed_Search()
        {
        }

        /// <summary>
        /// Fields ending in _1 are the lower bound of a range; a null value leaves that bound out
        /// of the query.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "SoftwareLicensePurchasedFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SoftwareLicensePurchasedFK_1 { get; set; }

        [Display(Name = "LicenseCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LicenseCount_1 { get; set; }

        [Display(Name = "DeviceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DeviceFK_1 { get; set; }

        [Display(Name = "DateDeployed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateDeployed_1 { get; set; }

        [Display(Name = "AllocatedTo")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AllocatedTo_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Upper bound of the EntryID range: GenericCompare rejects it when it is less than
        /// EntryID_1, so 3 to 7 passes and 7 to 3 fails with the message below.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual )]
        public int? EntryID_2 { get; set; }

        [Display(Name = "SoftwareLicensePurchasedFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SoftwareLicensePurchasedFK_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual )]
        public int? SoftwareLicensePurchasedFK_2 { get; set; }

        [Display(Name = "LicenseCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LicenseCount_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual )]
        public int? LicenseCount_2 { get; set; }

        [Display(Name = "DeviceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DeviceFK_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual )]
        public int? DeviceFK_2 { get; set; }

        [Display(Name = "DateDeployed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateDeployed_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual )]
        public DateTime? DateDeployed_2 { get; set; }

        [Display(Name = "AllocatedTo")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AllocatedTo_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = GenericCompareOperator.GreaterThanOrEqual )]
        public int? AllocatedTo_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// The backing field starts at DefaultSearchSP, so a new instance targets the default
        /// procedure.
        /// </summary>
        private string mSysDataSP = DefaultSearchSP;
        public string SysDataSP
        {
            // The getter is private, so outside code can set the procedure name but cannot read it
            // back.
            private get { return mSysDataSP; }
            set { mSysDataSP = value; }
        }

        /// <summary>
        /// Builds the predicate as key=value pairs joined by '&amp;'. The result starts with a
        /// space and SysDataSP, then CurrUser and SessionID, then one pair per non-null criterion
        /// in a fixed order.
        /// </summary>
        public string Search()
        {

            // build a query string //
            string myPredicate = "";
            myPredicate = myPredicate + " SysDataSP=" + SysDataSP;
            // Session values are read with "0" passed as the second argument to GetSessionValue.
            myPredicate = myPredicate + "&CurrUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "0");
            myPredicate = myPredicate + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0");
            // Null criteria add nothing, so with only EntryID_1 = 5 set, the string ends with
            // '&EntryID_1=' followed by the valNull result for "5".
            myPredicate = myPredicate + (EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true));
            myPredicate = myPredicate + (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true));
            myPredicate = myPredicate + (SoftwareLicensePurchasedFK_1 == null ? "" : "&SoftwareLicensePurchasedFK_1=" + Utils.valNull(SoftwareLicensePurchasedFK_1.ToString(), true));
            myPredicate = myPredicate + (SoftwareLicensePurchasedFK_2 == null ? "" : "&SoftwareLicensePurchasedFK_2=" + Utils.valNull(SoftwareLicensePurchasedFK_2.ToString(), true));
            myPredicate = myPredicate + (LicenseCount_1 == null ? "" : "&LicenseCount_1=" + Utils.valNull(LicenseCount_1.ToString(), true));
            myPredicate = myPredicate + (LicenseCount_2 == null ? "" : "&LicenseCount_2=" + Utils.valNull(LicenseCount_2.ToString(), true));
            myPredicate = myPredicate + (DeviceFK_1 == null ? "" : "&DeviceFK_1=" + Utils.valNull(DeviceFK_1.ToString(), true));
            myPredicate = myPredicate + (DeviceFK_2 == null ? "" : "&DeviceFK_2=" + Utils.valNull(DeviceFK_2.ToString(), true));
            // Dates go through Utils.ToDateString rather than ToString before valNull, and use the
            // one-argument valNull form.
            myPredicate = myPredicate + (DateDeployed_1 == null ? "" : "&DateDeployed_1=" + Utils.valNull(Utils.ToDateString(DateDeployed_1)));
            myPredicate = myPredicate + (DateDeployed_2 == null ? "" : "&DateDeployed_2=" + Utils.valNull(Utils.ToDateString(DateDeployed_2)));
            myPredicate = myPredicate + (AllocatedTo_1 == null ? "" : "&AllocatedTo_1=" + Utils.valNull(AllocatedTo_1.ToString(), true));
            myPredicate = myPredicate + (AllocatedTo_2 == null ? "" : "&AllocatedTo_2=" + Utils.valNull(AllocatedTo_2.ToString(), true));
            // Notes is free text, so it is percent-escaped; otherwise a note such as "a&b=c" would
            // add its own '&' and '=' and split into wrong pairs.
            myPredicate = myPredicate + (Notes_1 == null ? "" : "&Notes_1=" + System.Uri.EscapeDataString(Utils.valNull(Notes_1, false)));

            // The caller receives only the string; Search itself runs no query.
            return myPredicate;
        }
    }
}
