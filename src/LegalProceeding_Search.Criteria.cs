/*
 * Collects optional search criteria for legal proceedings as pairs of nullable fields and renders
 * them into one command string through Search. The _1 member of each pair holds the start of a
 * range and the _2 member holds the end. Data annotations check the values after model binding:
 * numeric fields must be digits only, each numeric _2 field must compare greater than or equal to
 * its _1 partner, and the notes fields are capped at 250 characters. Search reads the procedure
 * name from sysDataSP and two session values, then appends a fragment only for each criterion that
 * is set, so callers fill the criteria first and call Search last.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LegalProceeding_Search
    {
        /// <summary>
        /// Default procedure name used by Search. It can be replaced through the SysDataSP setter,
        /// while the Bind attribute on the class keeps a posted form from filling it.
        /// </summary>
        string sysDataSP = A.OTWB.B(471948);

        /// <summary>
        /// Start value of the EntryID range. When it is null, Search leaves the criterion out
        /// entirely. The digits-only pattern rejects a negative number such as -5, because the
        /// minus sign is not a digit.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 {get; set;}
            
        [System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 {get; set;}
            
        [System.ComponentModel.DataAnnotations.Display(Name = "InitiatedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InitiatedBy_1 {get; set;}
            
        [System.ComponentModel.DataAnnotations.Display(Name = "ProceedingTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProceedingTypeFK_1 {get; set;}
            
        [System.ComponentModel.DataAnnotations.Display(Name = "CourtFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CourtFK_1 {get; set;}
            
        [System.ComponentModel.DataAnnotations.Display(Name = "JudgeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? JudgeFK_1 {get; set;}
            
        [System.ComponentModel.DataAnnotations.Display(Name = "FileRef")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileRef_1 {get; set;}
            
        /// <summary>
        /// Text criterion held as a single value with no compare rule. Search appends it last,
        /// after all the numeric pairs, and passes false to Utils.valNull where the numeric fields
        /// pass true.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string Notes_1 {get; set;}
            
        /// <summary>
        /// End value of the EntryID range. GenericCompare ties it to EntryID_1, so an end of 3 with
        /// a start of 7 fails validation with the message shown. Every numeric _2 field below
        /// repeats this rule against its own _1 partner.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 {get; set;}
    
        [System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ParentFK_2 {get; set;}
            
        [System.ComponentModel.DataAnnotations.Display(Name = "InitiatedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "InitiatedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? InitiatedBy_2 {get; set;}
            
        [System.ComponentModel.DataAnnotations.Display(Name = "ProceedingTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProceedingTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ProceedingTypeFK_2 {get; set;}
            
        [System.ComponentModel.DataAnnotations.Display(Name = "CourtFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CourtFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CourtFK_2 {get; set;}
            
        [System.ComponentModel.DataAnnotations.Display(Name = "JudgeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JudgeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? JudgeFK_2 {get; set;}
            
        [System.ComponentModel.DataAnnotations.Display(Name = "FileRef")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FileRef_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileRef_2 {get; set;}
            
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        public string Notes_2 {get; set;}

        /// <summary>
        /// The getter is private, so code outside the class can only write the procedure name, and
        /// only Search inside the class reads it back.
        /// </summary>
        public string SysDataSP
        {
            set
            {
                sysDataSP = value;
            }

            private get
            {
                return sysDataSP;
            }
        }


        /// <summary>
        /// Builds the command text by plain concatenation. It starts with a fixed prefix, the
        /// procedure name, and the user entry ID and session ID taken from the session. It then
        /// adds one fragment per non-null criterion, in the order listed, so changing that order
        /// changes the text produced. Each fragment is its own A.OTWB.B call followed by the value
        /// passed through Utils.valNull. For example, with only EntryID_1 = 5 set, the result ends
        /// with the EntryID_1 fragment and Utils.valNull("5", true), and every other term adds an
        /// empty string. With no criteria set, only the procedure and session part remains.
        /// </summary>
        public string Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) 
                + (EntryID_1 == null ? "" :A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) )
                + (EntryID_2 == null ? "" : A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true) )
                + (ParentFK_1 == null ? "" : A.OTWB.B(197817) + Utils.valNull(ParentFK_1.ToString(), true) )
                + (ParentFK_2 == null ? "" : A.OTWB.B(197850) + Utils.valNull(ParentFK_2.ToString(), true) )
                + (InitiatedBy_1 == null ? "" : A.OTWB.B(471991) + Utils.valNull(InitiatedBy_1.ToString(), true) )
                + (InitiatedBy_2 == null ? "" : A.OTWB.B(472030) + Utils.valNull(InitiatedBy_2.ToString(), true) )
                + (ProceedingTypeFK_1 == null ? "" : A.OTWB.B(472069) + Utils.valNull(ProceedingTypeFK_1.ToString(), true) )
                + (ProceedingTypeFK_2 == null ? "" : A.OTWB.B(472118) + Utils.valNull(ProceedingTypeFK_2.ToString(), true) )
                + (CourtFK_1 == null ? "" : A.OTWB.B(472167) + Utils.valNull(CourtFK_1.ToString(), true) )
                + (CourtFK_2 == null ? "" : A.OTWB.B(472198) + Utils.valNull(CourtFK_2.ToString(), true) )
                + (JudgeFK_1 == null ? "" : A.OTWB.B(472229) + Utils.valNull(JudgeFK_1.ToString(), true) )
                + (JudgeFK_2 == null ? "" : A.OTWB.B(472260) + Utils.valNull(JudgeFK_2.ToString(), true) )
                + (FileRef_1 == null ? "" : A.OTWB.B(243099) + Utils.valNull(FileRef_1.ToString(), true) )
                + (FileRef_2 == null ? "" : A.OTWB.B(472291) + Utils.valNull(FileRef_2.ToString(), true) )
                + (Notes_1 == null ? "" : A.OTWB.B(17503) + Utils.valNull(Notes_1, false) )
                ;
        }
    }
}
