/*
 * Holds the search filters for biometric finger processing exceptions and turns them into the text
 * of a stored-procedure call. Most filters come as a _1/_2 pair (start and end of a range) that
 * MVC model binding fills and validates through the data annotations. Search then appends one
 * named parameter for each filter that has a value, after the paging and session parameters it
 * always sends. SysDataSP names the procedure and is kept out of binding.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means a posted form value cannot replace the procedure name
    /// that Search writes into the command.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BiometricFingerProcessingException_Search
    {
        #region

        public BiometricFingerProcessingException_Search()
        {
        }

        /// <summary>
        /// Properties ending in _1 are the start of a range. The matching _2 property, declared
        /// further down, is the end.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "BiometricFingerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BiometricFingerFK_1 { get; set; }

        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExceptionTypeFK_1 { get; set; }

        [Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRaised_1 { get; set; }

        [Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateResolved_1 { get; set; }

        /// <summary>
        /// MaxLength caps each notes filter at 800 characters during validation. It does not trim
        /// the value later passed to Search.
        /// </summary>
        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_1 { get; set; }

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_1 { get; set; }


        /// <summary>
        /// GenericCompare checks each end value against its _1 partner with greater-than-or-equal.
        /// For example, EntryID_1 = 10 with EntryID_2 = 5 fails with the message below.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "BiometricFingerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BiometricFingerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BiometricFingerFK_2 { get; set; }

        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ExceptionTypeFK_2 { get; set; }

        [Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRaised_2 { get; set; }

        [Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateResolved_2 { get; set; }

        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_2 { get; set; }

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2 { get; set; }

        #endregion

        /// <summary>
        /// The getter is private, so only Search can read the name. The setter is public, so code
        /// can point the class at a different procedure; the default is the bracketed name.
        /// </summary>
        public string SysDataSP { private get; set; } = "[spBiometricFingerProcessingException_Search]";

        public string Search()
        {
            // Session values fall back to "0" when missing. Each later term adds nothing unless
            // its filter is set. With only EntryID_1 = 5, the text is the exec prefix, paging,
            // session IDs, then ",@EntryID_1=" followed by valNull("5", true). Numbers go through
            // valNull with true, dates through ToDateString, and notes with false. Each parameter
            // name matches its property name, so renaming one side means renaming the other.
            return "exec " + SysDataSP + " @Skip=@Skip,@Take=@Take,@UserEntryID=" + Utils.GetSessionValue (Sessions.UserEntryID, "0") + ",@SessionID=" + Utils.GetSessionValue (Sessions.SessionID, "0") + "" +
         (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull (EntryID_1.ToString(), true) ) +
         (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull (EntryID_2.ToString(), true) ) +
         (!BiometricFingerFK_1.HasValue ? "" : ",@BiometricFingerFK_1=" + Utils.valNull (BiometricFingerFK_1.ToString(), true) ) +
         (!BiometricFingerFK_2.HasValue ? "" : ",@BiometricFingerFK_2=" + Utils.valNull (BiometricFingerFK_2.ToString(), true) ) +
         (!ExceptionTypeFK_1.HasValue ? "" : ",@ExceptionTypeFK_1=" + Utils.valNull (ExceptionTypeFK_1.ToString(), true) ) +
         (!ExceptionTypeFK_2.HasValue ? "" : ",@ExceptionTypeFK_2=" + Utils.valNull (ExceptionTypeFK_2.ToString(), true) ) +
         (!DateRaised_1.HasValue ? "" : ",@DateRaised_1=" + Utils.valNull (Utils.ToDateString (DateRaised_1))) +
         (!DateRaised_2.HasValue ? "" : ",@DateRaised_2=" + Utils.valNull (Utils.ToDateString (DateRaised_2))) +
         (!DateResolved_1.HasValue ? "" : ",@DateResolved_1=" + Utils.valNull (Utils.ToDateString (DateResolved_1))) +
         (!DateResolved_2.HasValue ? "" : ",@DateResolved_2=" + Utils.valNull (Utils.ToDateString (DateResolved_2))) +
         (ExceptionNotes_1 == null ? "" : ",@ExceptionNotes_1=" + Utils.valNull (ExceptionNotes_1, false)) +
         (ResolutionNotes_1 == null ? "" : ",@ResolutionNotes_1=" + Utils.valNull (ResolutionNotes_1, false));
        }
    }
}
