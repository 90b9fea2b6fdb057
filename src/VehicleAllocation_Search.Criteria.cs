/*
 * Holds range criteria for searching vehicle allocation records and turns them into a T-SQL EXEC
 * statement. Each criterion comes as a pair. The _1 property is the lower bound and the _2
 * property the upper bound, and validation attributes require the upper to be greater than or
 * equal to the lower. MVC model binding fills the properties from a posted form, but the
 * class-level Bind attribute excludes SysDataSP, so the procedure name can only be changed from
 * code. Search brackets that name through QuoteProcedureName, then appends the session identifiers
 * and one named argument for each criterion that has a value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleAllocation_Search
    {
        /// <summary>
        /// Backing fields are hidden from the debugger's variable views, so only the public
        /// properties show when inspecting an instance; each property reads and writes its field
        /// directly.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryID1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? goodsReceivedNotesFK1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? allocatedToFK1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? drivenBy1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? dateAllocated1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? dateRetrieved1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string notes1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryID2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? goodsReceivedNotesFK2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? allocatedToFK2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? drivenBy2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? dateAllocated2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? dateRetrieved2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string notes2;

        /// <summary>
        /// Default procedure name used by Search until code assigns SysDataSP; it passes through
        /// QuoteProcedureName, so it may be given with or without brackets and with a schema
        /// prefix.
        /// </summary>
        private string sysDataSP = "VehicleAllocation_Search";

        /// <summary>
        /// Lower bound of the EntryID range; the digits-only pattern means a negative number such
        /// as -5 fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get
            {
                return entryID1;
            }

            set
            {
                entryID1 = value;
            }
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "GoodsReceivedNotesFK")]
        public int? GoodsReceivedNotesFK_1
        {
            get
            {
                return goodsReceivedNotesFK1;
            }

            set
            {
                goodsReceivedNotesFK1 = value;
            }
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AllocatedToFK")]
        public int? AllocatedToFK_1
        {
            get
            {
                return allocatedToFK1;
            }

            set
            {
                allocatedToFK1 = value;
            }
        }

        [Display(Name = "DrivenBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DrivenBy_1
        {
            get
            {
                return drivenBy1;
            }

            set
            {
                drivenBy1 = value;
            }
        }

        /// <summary>
        /// Shown as day, three-letter month name and four-digit year, and edit fields use the same
        /// format because ApplyFormatInEditMode is set.
        /// </summary>
        [Display(Name = "DateAllocated")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateAllocated_1
        {
            get
            {
                return dateAllocated1;
            }

            set
            {
                dateAllocated1 = value;
            }
        }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateRetrieved")]
        public DateTime? DateRetrieved_1
        {
            get
            {
                return dateRetrieved1;
            }

            set
            {
                dateRetrieved1 = value;
            }
        }

        /// <summary>
        /// Text filter capped at 200 characters by MaxLength; unlike the numeric and date pairs it
        /// has no comparison against its partner.
        /// </summary>
        [MaxLength(200)]
        [Display(Name = "Notes")]
        public string Notes_1
        {
            get
            {
                return notes1;
            }

            set
            {
                notes1 = value;
            }
        }

        /// <summary>
        /// Upper bound of the EntryID range; GenericCompare checks it against EntryID_1 with
        /// GreaterThanOrEqual, so a pair of 10 then 5 fails with the end-value message.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get
            {
                return entryID2;
            }

            set
            {
                entryID2 = value;
            }
        }

        [GenericCompare(CompareToPropertyName = "GoodsReceivedNotesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "GoodsReceivedNotesFK")]
        public int? GoodsReceivedNotesFK_2
        {
            get
            {
                return goodsReceivedNotesFK2;
            }

            set
            {
                goodsReceivedNotesFK2 = value;
            }
        }

        [Display(Name = "AllocatedToFK")]
        [GenericCompare(CompareToPropertyName = "AllocatedToFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AllocatedToFK_2
        {
            get
            {
                return allocatedToFK2;
            }

            set
            {
                allocatedToFK2 = value;
            }
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DrivenBy")]
        [GenericCompare(CompareToPropertyName = "DrivenBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? DrivenBy_2
        {
            get
            {
                return drivenBy2;
            }

            set
            {
                drivenBy2 = value;
            }
        }

        /// <summary>
        /// Upper date bound, compared against DateAllocated_1 in the same way as the numeric pairs.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateAllocated_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [Display(Name = "DateAllocated")]
        public DateTime? DateAllocated_2
        {
            get
            {
                return dateAllocated2;
            }

            set
            {
                dateAllocated2 = value;
            }
        }

        [GenericCompare(CompareToPropertyName = "DateRetrieved_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateRetrieved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRetrieved_2
        {
            get
            {
                return dateRetrieved2;
            }

            set
            {
                dateRetrieved2 = value;
            }
        }

        [MaxLength(200)]
        [Display(Name = "Notes")]
        public string Notes_2
        {
            get
            {
                return notes2;
            }

            set
            {
                notes2 = value;
            }
        }

        /// <summary>
        /// The setter is public but the getter is private, so only this class reads the name, and
        /// only Search uses it.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }

            set
            {
                sysDataSP = value;
            }
        }

        /// <summary>
        /// Brackets each dot-separated part of a possibly schema-qualified name, so
        /// dbo.VehicleAllocation_Search becomes [dbo].[VehicleAllocation_Search]; a part already in
        /// brackets is unwrapped first so it is not wrapped twice.
        /// </summary>
        private static string QuoteProcedureName(string name)
        {
            // Null or empty names come back unchanged, so Search would then place no name between
            // EXEC and the parameter list.
            if (string.IsNullOrEmpty(name))
            {
                return name;
            }

            // Each segment is trimmed before processing, so spaces around the dots are dropped; an
            // empty segment, as in the middle of a..b, becomes [].
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                // Only a part of at least two characters that both starts with [ and ends with ]
                // is unwrapped; a lone [ stays as text and ends up as [[].
                if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
                {
                    // Removes the outer brackets and collapses escaped ]] back to ], so [My]]Proc]
                    // becomes My]Proc before it is escaped again.
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                }

                // Every ] is doubled before wrapping, the T-SQL rule for a closing bracket inside
                // a delimited identifier; My]Proc therefore becomes [My]]Proc], matching the
                // bracketed input, so quoting an already quoted name changes nothing.
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }

            // Rejoins the quoted parts with dots in their original order.
            return string.Join(".", parts);
        }

        /// <summary>
        /// Reads the properties at call time and checks none of the validation attributes itself,
        /// so the range rules only hold if the model was validated before this is called.
        /// </summary>
        public string Search()
        {
            // User and session IDs come from the session with an empty-string fallback; the user
            // ID is appended as is, while the session ID passes through SingleQuotesExceptNull. A
            // criterion becomes a named argument only when it has a value. Numbers go through
            // valNull with true, and dates are converted by ToDateString first. With only
            // EntryID_1 = 5 set, the text is EXEC [VehicleAllocation_Search] @UserEntryID = id,
            // @SessionID = quoted id, @EntryID_1 = followed by valNull's output for "5". Notes_1
            // is tested for null rather than emptiness, so an empty string still produces
            // @Notes_1.
            return "EXEC "
            + QuoteProcedureName(SysDataSP)
            + " @UserEntryID = "
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
            + ", @SessionID = "
            + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, ""))
            + (EntryID_1.HasValue ? ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
            + (EntryID_2.HasValue ? ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
            + (GoodsReceivedNotesFK_1.HasValue ? ", @GoodsReceivedNotesFK_1 = " + MyCode.Utils.valNull(GoodsReceivedNotesFK_1.ToString(), true) : "")
            + (GoodsReceivedNotesFK_2.HasValue ? ", @GoodsReceivedNotesFK_2 = " + MyCode.Utils.valNull(GoodsReceivedNotesFK_2.ToString(), true) : "")
            + (AllocatedToFK_1.HasValue ? ", @AllocatedToFK_1 = " + MyCode.Utils.valNull(AllocatedToFK_1.ToString(), true) : "")
            + (AllocatedToFK_2.HasValue ? ", @AllocatedToFK_2 = " + MyCode.Utils.valNull(AllocatedToFK_2.ToString(), true) : "")
            + (DrivenBy_1.HasValue ? ", @DrivenBy_1 = " + MyCode.Utils.valNull(DrivenBy_1.ToString(), true) : "")
            + (DrivenBy_2.HasValue ? ", @DrivenBy_2 = " + MyCode.Utils.valNull(DrivenBy_2.ToString(), true) : "")
            + (DateAllocated_1.HasValue ? ", @DateAllocated_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateAllocated_1)) : "")
            + (DateAllocated_2.HasValue ? ", @DateAllocated_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateAllocated_2)) : "")
            + (DateRetrieved_1.HasValue ? ", @DateRetrieved_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRetrieved_1)) : "")
            + (DateRetrieved_2.HasValue ? ", @DateRetrieved_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRetrieved_2)) : "")
            + (Notes_1 is null ? "" : ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1, false));
        }
    }
}
