/*
 * Holds the range filters for a deaths search form and turns them into one SQL EXEC command
 * string. Each filter is a pair of properties: _1 is the start of the range and _2 is the end.
 * Every _2 except Notes_2 has a GenericCompare attribute that names its _1 partner with
 * GreaterThanOrEqual. Search reads the pairs that have values, the login and session values from
 * Utils, and the procedure name in SysDataSP, and joins them into an EXEC call with three
 * XML-shaped string arguments. The Bind attribute stops MVC model binding from setting SysDataSP
 * from posted form data.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using System.Web;

namespace ErpWeb.Services.Models
{
        [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
        public partial class Deaths_Search
        {


            /// <summary>
            /// End of the EntryID range. The GenericCompare declaration ties it to EntryID_1 with
            /// GreaterThanOrEqual, so a range of 3 to 7 fits the declared rule and 7 to 3 does not.
            /// </summary>
            [Display(Name = "EntryID")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

            [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

            public int? EntryID_2 { get; set; }

            /// <summary>
            /// Start of the EntryID range. When it has a value, Search writes it under the plain
            /// EntryID tag with no suffix.
            /// </summary>
            [Display(Name = "EntryID")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            public int? EntryID_1 { get; set; }
            /// <summary>
            /// Hospital, Deceased, CauseOfDeathFK, PrimaryDoctor, PlaceOfBurial, BillDetailsFK and
            /// Applicant follow the same pattern as EntryID. Each is a nullable int pair with a
            /// digits-only pattern on both ends and a comparison on the _2 end.
            /// </summary>
            [Display(Name = "Hospital")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

            [GenericCompare(CompareToPropertyName = "Hospital_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

            public int? Hospital_2 { get; set; }

            [Display(Name = "Hospital")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            public int? Hospital_1 { get; set; }
            [Display(Name = "Deceased")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

            [GenericCompare(CompareToPropertyName = "Deceased_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

            public int? Deceased_2 { get; set; }

            [Display(Name = "Deceased")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            public int? Deceased_1 { get; set; }
            /// <summary>
            /// End of the date-of-death range, compared with DateOfDeath_1. The display format is a
            /// two-digit day, an abbreviated month name and a four-digit year, joined by dashes. It
            /// applies in edit mode too.
            /// </summary>
            [Display(Name = "DateOfDeath")]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            [DataType(DataType.Date)]
            [GenericCompare(CompareToPropertyName = "DateOfDeath_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

            public DateTime? DateOfDeath_2 { get; set; }

            /// <summary>
            /// Start date. Search passes it through Utils.ToDateString and then valNull with one
            /// argument. The numeric fields instead use ToString and pass true as a second
            /// argument.
            /// </summary>
            [Display(Name = "DateOfDeath")]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            [DataType(DataType.Date)]
            public DateTime? DateOfDeath_1 { get; set; }
            [Display(Name = "CauseOfDeathFK")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

            [GenericCompare(CompareToPropertyName = "CauseOfDeathFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

            public int? CauseOfDeathFK_2 { get; set; }

            [Display(Name = "CauseOfDeathFK")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            public int? CauseOfDeathFK_1 { get; set; }
            [Display(Name = "PrimaryDoctor")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

            [GenericCompare(CompareToPropertyName = "PrimaryDoctor_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

            public int? PrimaryDoctor_2 { get; set; }

            [Display(Name = "PrimaryDoctor")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            public int? PrimaryDoctor_1 { get; set; }
            [Display(Name = "PlaceOfBurial")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

            [GenericCompare(CompareToPropertyName = "PlaceOfBurial_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

            public int? PlaceOfBurial_2 { get; set; }

            [Display(Name = "PlaceOfBurial")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            public int? PlaceOfBurial_1 { get; set; }
            /// <summary>
            /// The Notes pair differs from the others. Both ends are plain strings capped at 2000
            /// characters by MaxLength, with no digits pattern and no comparison between them.
            /// </summary>
            [Display(Name = "Notes")]
            [MaxLength(2000)]

            public string Notes_2 { get; set; }

            [Display(Name = "Notes")]
            [MaxLength(2000)]
            public string Notes_1 { get; set; }
            [Display(Name = "BillDetailsFK")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

            [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

            public int? BillDetailsFK_2 { get; set; }

            [Display(Name = "BillDetailsFK")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            public int? BillDetailsFK_1 { get; set; }
            [Display(Name = "Applicant")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

            [GenericCompare(CompareToPropertyName = "Applicant_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

            public int? Applicant_2 { get; set; }

            [Display(Name = "Applicant")]
            [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
            public int? Applicant_1 { get; set; }

            /// <summary>
            /// Default procedure name, used by Search until the SysDataSP setter replaces it.
            /// </summary>
            string sysDataSP = "spap__Admin_SelectDeathsSearch";

            /// <summary>
            /// Accepts one or more name parts separated by dots. Each part is either a bracketed
            /// name that contains no closing bracket, or a plain identifier. A plain identifier
            /// starts with a letter, underscore, @ or #, followed by word characters, @, # or $.
            /// For example, "dbo.spap__Admin_SelectDeathsSearch" and "[dbo].[my proc]" match. "a b"
            /// and "a;b" fail, because a bare space or semicolon fits neither form. The ^ and $
            /// anchors make the whole string match, not just a prefix.
            /// </summary>
            private static readonly Regex ProcedureNamePattern = new Regex(
                @"^(\[[^\]]+\]|[A-Za-z_@#][\w@#$]*)(\.(\[[^\]]+\]|[A-Za-z_@#][\w@#$]*))*$",
                RegexOptions.CultureInvariant);

            /// <summary>
            /// The setter is public and the getter is private. Outside code can replace the
            /// procedure name, but only code inside this class, such as Search, can read it.
            /// </summary>
            public string SysDataSP
            {
                private get => sysDataSP;
                set
                {
                    // A null value skips the pattern check and is stored as it is. Any other value
                    // that fails the pattern throws before the field is assigned, so the previous
                    // name stays in place.
                    if (value != null && !ProcedureNamePattern.IsMatch(value))
                        throw new ArgumentException("Invalid stored procedure name.", nameof(value));
                    sysDataSP = value;
                }
            }

            /// <summary>
            /// Builds the command text and returns it without running it. Example: with EntryID_1 =
            /// 5 and every other filter null, the third argument is '&lt;SEARCH&gt;&lt;EntryID&gt;'
            /// + valNull("5", true) + '&lt;/EntryID&gt;&lt;/SEARCH&gt;'. With no filter set, the
            /// third argument is '&lt;SEARCH&gt;&lt;/SEARCH&gt;'.
            /// </summary>
            public string Search()
            {
                // The argument order is fixed: procedure name, then login entry ID, then session
                // ID, then the search element. Each argument is wrapped in single quotes, and
                // commas separate them. Each HasValue check leaves out the whole tag when its
                // property is null, so the procedure receives only the range ends that were filled
                // in. A range with only a _2 value sends just the _2 tag, such as <Hospital_2>,
                // with no start tag. _1 values use the bare field name as the tag, and _2 values
                // keep the _2 suffix.
                return "EXEC " + SysDataSP + " " +
                   "'<loginEntryID>" + Utils.GetSessionValue(Sessions.UserEntryID).ToString() + "</loginEntryID>' " +
                   ",'<SessionID>" + Utils.GetSessionValue(Sessions.SessionID).ToString() + "</SessionID>' " +
                   ",'<SEARCH>" +
                (this.EntryID_1.HasValue == false ? "" : "<EntryID>" + Utils.valNull(this.EntryID_1.ToString(), true) + "</EntryID>") +
                    (this.EntryID_2.HasValue == false ? "" : "<EntryID_2>" + Utils.valNull(this.EntryID_2.ToString(), true) + "</EntryID_2>") +
                (this.Hospital_1.HasValue == false ? "" : "<Hospital>" + Utils.valNull(this.Hospital_1.ToString(), true) + "</Hospital>") +
                    (this.Hospital_2.HasValue == false ? "" : "<Hospital_2>" + Utils.valNull(this.Hospital_2.ToString(), true) + "</Hospital_2>") +
                (this.Deceased_1.HasValue == false ? "" : "<Deceased>" + Utils.valNull(this.Deceased_1.ToString(), true) + "</Deceased>") +
                    (this.Deceased_2.HasValue == false ? "" : "<Deceased_2>" + Utils.valNull(this.Deceased_2.ToString(), true) + "</Deceased_2>") +
                (this.DateOfDeath_1.HasValue == false ? "" : "<DateOfDeath>" + Utils.valNull(Utils.ToDateString(this.DateOfDeath_1)) + "</DateOfDeath>") +
                    (this.DateOfDeath_2.HasValue == false ? "" : "<DateOfDeath_2>" + Utils.valNull(Utils.ToDateString(this.DateOfDeath_2)) + "</DateOfDeath_2>") +
                (this.CauseOfDeathFK_1.HasValue == false ? "" : "<CauseOfDeathFK>" + Utils.valNull(this.CauseOfDeathFK_1.ToString(), true) + "</CauseOfDeathFK>") +
                    (this.CauseOfDeathFK_2.HasValue == false ? "" : "<CauseOfDeathFK_2>" + Utils.valNull(this.CauseOfDeathFK_2.ToString(), true) + "</CauseOfDeathFK_2>") +
                (this.PrimaryDoctor_1.HasValue == false ? "" : "<PrimaryDoctor>" + Utils.valNull(this.PrimaryDoctor_1.ToString(), true) + "</PrimaryDoctor>") +
                    (this.PrimaryDoctor_2.HasValue == false ? "" : "<PrimaryDoctor_2>" + Utils.valNull(this.PrimaryDoctor_2.ToString(), true) + "</PrimaryDoctor_2>") +
                (this.PlaceOfBurial_1.HasValue == false ? "" : "<PlaceOfBurial>" + Utils.valNull(this.PlaceOfBurial_1.ToString(), true) + "</PlaceOfBurial>") +
                    (this.PlaceOfBurial_2.HasValue == false ? "" : "<PlaceOfBurial_2>" + Utils.valNull(this.PlaceOfBurial_2.ToString(), true) + "</PlaceOfBurial_2>") +
                (this.BillDetailsFK_1.HasValue == false ? "" : "<BillDetailsFK>" + Utils.valNull(this.BillDetailsFK_1.ToString(), true) + "</BillDetailsFK>") +
                    (this.BillDetailsFK_2.HasValue == false ? "" : "<BillDetailsFK_2>" + Utils.valNull(this.BillDetailsFK_2.ToString(), true) + "</BillDetailsFK_2>") +
                (this.Applicant_1.HasValue == false ? "" : "<Applicant>" + Utils.valNull(this.Applicant_1.ToString(), true) + "</Applicant>") +
                    (this.Applicant_2.HasValue == false ? "" : "<Applicant_2>" + Utils.valNull(this.Applicant_2.ToString(), true) + "</Applicant_2>") +
                                             "</SEARCH>'";
            }
        }
    
}
