/*
 * Maps a patient-diagnosis row to the dbo.tbPatientDiagnosis table and carries its validation and
 * display attributes. It fetches the linked PatientCare and Diagnosis objects on first read,
 * through DTO calls keyed on the foreign key values. Each row can be flattened into
 * ampersand-separated name=value text, which ToString, ToStringJson and ToStringUrl post-process
 * with different replacements. Static builders return EXEC command text for paging and for
 * stepping between rows; they all share the static SysDataSP value and the current session's user
 * and session ids. PatientDiagnosis_Search holds optional start and end bounds per column and
 * builds search command text from whichever bounds are set.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
[Table("tbPatientDiagnosis", Schema = "dbo")]
    public class PatientDiagnosis
    {

        public PatientDiagnosis() {}

        /// <summary>
        /// Text placed after EXEC in every command the static builders return. Because it is
        /// static, assigning SysDataSP changes it for all later calls in the process. The getter is
        /// private, so outside code can set the value but not read it.
        /// </summary>
        static private string _SysDataSP = "{YT˸:sz||||||_||||||g|||";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Identity column: the database assigns the value on insert, so a new unsaved instance
        /// holds 0. The serialisers treat that as absent through their EntryID &lt; 1 checks.
        /// </summary>
        [Key()]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        #region PatientFK
        /// <summary>
        /// This ForeignKey and the one on PatientCarePatientFK name each other, which ties this int
        /// to that navigation property.
        /// </summary>
        [Required()]
        [Display(Name = "Patient")]
        [ForeignKey("PatientCarePatientFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int PatientFK { get; set; }
        [ForeignKey("PatientFK")]
        [InverseProperty("PatientDiagnosisPatientFKs")]
        public virtual PatientCare PatientCarePatientFK
        {
            get
            {
                // Keys below 1, including the default 0, return null without any lookup.
                if (this.PatientFK < 1)
                    return null;
                // The first non-null lookup result is cached in the backing field. FirstOrDefault
                // gives null when the query yields nothing, so the next read queries again.
                // Changing PatientFK later does not clear an object that is already cached.
                if (_PatientCarePatientFK == null)
                {
					_PatientCarePatientFK = DTO.PatientCare_X("{b|~ƾᙎڿ≯☃╠❔\uf9d5彐춲\ud9cd졁諗鬡Ӌۦ핏溁\udc9f﯊嗚⻮뜚쩼匴ڌ腺틆琔뼭႟뻚刯븍︩䍗ࣞ溹닙搜܌䪛눊䃴唇忱ꬩظṯ鵑" + this.PatientFK).FirstOrDefault();
                }
                return _PatientCarePatientFK;
            }
        }
        private PatientCare _PatientCarePatientFK;
        #endregion


        #region DiagnosisFK
        [Required()]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Diagnosis")]
        public int DiagnosisFK { get; set; }
        [InverseProperty("PatientDiagnosisDiagnosisFKs")]
        [ForeignKey("DiagnosisFK")]
        public virtual Diagnosis DiagnosisDiagnosisFK
        {
            get
            {
                // Same pattern as the patient navigation: keys below 1 give null, and the first
                // non-null DTO result for DiagnosisFK is cached in _DiagnosisDiagnosisFK.
                if (this.DiagnosisFK < 1)
                    return null;
                if (_DiagnosisDiagnosisFK == null)
                {
					_DiagnosisDiagnosisFK = DTO.Diagnosis_X("{b|~ƾᙎڿ≯☃╠❔\uf9d5彐춲\ud9cd졁諗鬡Ӌۦ핏溁\udc9f﯊嗚⻮뜚쩼匴ڌ腺틆琔뼭႟뻚刯븍︩䍗ࣞ溹닙搜܌䪛눊䃴唇忱ꬩظṯ鵑" + this.DiagnosisFK).FirstOrDefault();
                }
                return _DiagnosisDiagnosisFK;
            }
        }
        private Diagnosis _DiagnosisDiagnosisFK;
        #endregion

        /// <summary>
        /// Required; shown and edited as day, abbreviated month and four-digit year.
        /// </summary>
        [Display(Name = "Date Diagnosed")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [Required()]
        public DateTime DateDiagnosed { get; set; }

        /// <summary>
        /// The audit fields are nullable, and ToStringUrlParameters leaves out each one that is
        /// null.
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Required flag; it is always written into the parameter string as True or False.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden field by MVC editor templates, and always included in the parameter
        /// string.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        /// <summary>
        /// Limited to 150 characters; left out of the parameter string when null or empty.
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }


        //-------------------------- Table Info
        public string _ModelName { get { return "PatientDiagnosis"; } }
        public string _TableName { get { return "tbPatientDiagnosis"; } }
        /// <summary>
        /// Selects every column of every row, with no filter.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM tbPatientDiagnosis"; } }


        public virtual async Task<ICollection<PatientTreatment>> PatientTreatmentPatientFKs(string sqlFilter = "") {
            // The key appended is this row's EntryID. sqlFilter is concatenated directly after it
            // with no separator, so any filter must supply its own leading text.
            return await DTO.PatientTreatment("{b|~ƾᙎڿ≯☃╠❔\uf9d5彐춲\ud9cd졁諗鬡Ӌۦ핏溁\udc9f﯊嗚⻮뜚쩼匴ڌ腺틆琔뼭႟뻚刯븍︩䍗ࣞ溹닙搜܌䪛눊䃴唇忱ꬩظṯ鵑" + this.EntryID + sqlFilter);
        }
        

        //-------------------------- Data Functions

        public override string ToString()
        {
            // Strips every ampersand from the parameter string. For example, EntryID 5, PatientFK
            // 3 and DiagnosisFK 7 give
            // "Id=5PatientFK=3DiagnosisFK=7DateDiagnosed=…IsDeleted=FalseSysRowVersion=0~", with
            // the trailing tilde kept.
            return ToStringUrlParameters().Replace("Id=0&", "").Replace("Id=1&", "Id=").Replace("&", "");
        }
        
        public string ToStringJson(bool withParents = true)
        {
            // Includes parent objects by default. Double quotes become single quotes, and each
            // slash and newline is swapped for a fixed marker string. A date printed with slashes
            // under the current culture therefore has every slash replaced.
            return ToStringUrlParameters(withParents).Replace("Id=0&", "").Replace("Id=1&", "Id=").Replace("\"", "'").Replace("/", "~V4M2-~").Replace("\n", "Bd96");
        }
        
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Emits Id first, then either the foreign keys or, with withParents, each parent's own
            // parameter string in their place. The required fields come next, then the optional
            // fields only when present, and a closing tilde. Dates use the current culture's
            // default format. Example: EntryID 0, PatientFK 3, DiagnosisFK 0 starts
            // "Id=&PatientFK=3&DateDiagnosed=…".
            return "Id=" + (this.EntryID < 1 ? "" : this.EntryID.ToString()) + "&" + (this.PatientFK < 1 ? "" : withParents ? PatientCarePatientFK.ToStringUrlParameters(withParents) + "&" : "PatientFK=" + this.PatientFK.ToString() + "&") + (this.DiagnosisFK < 1 ? "" : withParents ? DiagnosisDiagnosisFK.ToStringUrlParameters(withParents) + "&" : "DiagnosisFK=" + this.DiagnosisFK.ToString() + "&") + "DateDiagnosed=" + this.DateDiagnosed.ToString() + "&" + (this.CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&") + (this.CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&") + (this.UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") + (this.UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") + "IsDeleted=" + this.IsDeleted.ToString() + "&" + "SysRowVersion=" + this.SysRowVersion.ToString() + "&" + (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&") + "~";
        }
        
        public string ToStringUrl()
        {
            // Built without parents. It removes the "Id=" label, the tilde and all ampersands, so
            // EntryID 5 with PatientFK 3 starts "5PatientFK=3DiagnosisFK=…".
            return ToStringUrlParameters(false).Replace("Id=", "").Replace("~", "").Replace("&", "");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Returns command text only and runs nothing. The user entry id is quoted and the
            // session id is not. Page number and size use invariant culture, so 1 and 25 are
            // written as digits with no grouping.
            return "EXEC " + PatientDiagnosis.SysDataSP + " @GetAsQuery=0, @Who='TBL', @EntryIDs='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @UserID=" + Utils.GetSessionValue(Sessions.SessionID) + ", @QuerySearch=" + Utils.valNull(search) + ", @Page=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // The four row builders differ only in the @Who code they pass. Each one sends the
            // given id as @ID along with the same session values and search text that ALL uses.
            return "EXEC " + PatientDiagnosis.SysDataSP + " @GetAsQuery=0, @Who='FWD', @EntryIDs='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @UserID=" + Utils.GetSessionValue(Sessions.SessionID) + ", @QuerySearch=" + Utils.valNull(search) + ", @ID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        
        public static string RowLast(int id, string search = "")
        {
            // Same shape as RowFirst, with the BCK code.
            return "EXEC " + PatientDiagnosis.SysDataSP + " @GetAsQuery=0, @Who='BCK', @EntryIDs='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @UserID=" + Utils.GetSessionValue(Sessions.SessionID) + ", @QuerySearch=" + Utils.valNull(search) + ", @ID=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Same shape as RowFirst, with the PRV code.
            return "EXEC " + PatientDiagnosis.SysDataSP + " @GetAsQuery=0, @Who='PRV', @EntryIDs='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @UserID=" + Utils.GetSessionValue(Sessions.SessionID) + ", @QuerySearch=" + Utils.valNull(search) + ", @ID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        
        public static string RowNext(int id, string search = "")
        {
            // Same shape as RowFirst, with the NXT code.
            return "EXEC " + PatientDiagnosis.SysDataSP + " @GetAsQuery=0, @Who='NXT', @EntryIDs='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @UserID=" + Utils.GetSessionValue(Sessions.SessionID) + ", @QuerySearch=" + Utils.valNull(search) + ", @ID=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }

	/// <summary>
	/// Excluding SysDataSP from MVC model binding stops a posted form from setting the text that
	/// Search places after EXEC.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class PatientDiagnosis_Search {

        public PatientDiagnosis_Search() {}

        /// <summary>
        /// Unlike the static field on PatientDiagnosis, this value belongs to each search instance.
        /// </summary>
        private string _SysDataSP = "{YT˸:sz||||||_||||||g|||";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// The _2 property of each pair is the end of a range. GenericCompare rejects an end below
        /// the matching _1 start when both are validated.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "PatientFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PatientFK_1 { get; set; }
        [Display(Name = "PatientFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PatientFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PatientFK_2 { get; set; }

        [Display(Name = "DiagnosisFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DiagnosisFK_1 { get; set; }
        [Display(Name = "DiagnosisFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DiagnosisFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DiagnosisFK_2 { get; set; }

        [Display(Name = "DateDiagnosed")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DateDiagnosed_1 { get; set; }
        [Display(Name = "DateDiagnosed")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "DateDiagnosed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateDiagnosed_2 { get; set; }

        public string Search()
        {
            // Each bound that is null adds nothing to the command. Integer bounds are passed to
            // Utils.valNull with true, and date bounds are first turned into text by
            // Utils.ToDateString. If no bound is set, the text holds only SysDataSP and the
            // session values.
            return "EXEC " + SysDataSP + "" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @UserID=" + Utils.GetSessionValue(Sessions.SessionID)
                + (EntryID_1 == null ? "" : "" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : "" + Utils.valNull(EntryID_2.ToString(), true))
                + (PatientFK_1 == null ? "" : "" + Utils.valNull(PatientFK_1.ToString(), true))
                + (PatientFK_2 == null ? "" : "" + Utils.valNull(PatientFK_2.ToString(), true))
                + (DiagnosisFK_1 == null ? "" : "" + Utils.valNull(DiagnosisFK_1.ToString(), true))
                + (DiagnosisFK_2 == null ? "" : "" + Utils.valNull(DiagnosisFK_2.ToString(), true))
                + (DateDiagnosed_1 == null ? "" : "" + Utils.valNull(Utils.ToDateString(DateDiagnosed_1)))
                + (DateDiagnosed_2 == null ? "" : "" + Utils.valNull(Utils.ToDateString(DateDiagnosed_2)));
        }
    }
}
