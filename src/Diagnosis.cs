using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;


using ErpWeb.Services;
namespace ErpWeb.Services.Models
{
    [Table("tbDiagnosis", Schema="dbo")]
    public class Diagnosis {
        public Diagnosis()
        {
        }

        private Diagnosis _diagnosisParentFK;

        private static string _sysDataSP = DTO.SysDataSP;

        /// <summary>
        ///It will be used for the stored procedure, in case you change your stored procedure name, you only need to update this property.
        /// </summary>
        public static string SysDataSP {
            private get {
                return _sysDataSP;
            }
            set {
                _sysDataSP = value;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",to_first," + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",to_last," + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",to_previous," + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",to_next," + id.ToString(CultureInfo.InvariantCulture);
        }

        
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Id")]
        public int EntryID { get; set; }
        
        [MaxLength(400)]
        [DataType(DataType.MultilineText)]
        [Required]
        [Display(Name="Diagnosis Name")]
        public string DiagnosisName { get; set; }
        
        [ForeignKey("DiagnosisParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Parent")]
        public int? ParentFK { get; set; }
        
        [Required]
        [Display(Name="Infectious?")]
        public bool IsInfectious { get; set; }
        
        [DataType(DataType.MultilineText)]
        [MaxLength(2000)]
        [AllowHtml]
        [Display(Name="Notes")]
        public string Notes { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Created By")]
        public int? CreatedBy { get; set; }
        
        [DataType(DataType.Date)]
        [Display(Name="Created On")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? CreatedOn { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="Updated By")]
        public int? UpdatedBy { get; set; }
        
        [DataType(DataType.Date)]
        [Display(Name="Updated On")]
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? UpdatedOn { get; set; }
        
        [Required]
        [Display(Name="Deleted?")]
        public bool IsDeleted { get; set; }
        
        [HiddenInput]
        [Display(Name="Sys Row Version")]
        public Int64 SysRowVersion { get; set; }
        
        [MaxLength(150)]
        [Display(Name="Sys Ref")]
        public string SysRef { get; set; }

        /// <summary>
        /// The name of the model [Diagnosis].
        /// </summary>
        public string _ModelName {
            get {
                return "Diagnosis";
            }
        }
        /// <summary>
        /// The name of the table in the DB [tbDiagnosis].
        /// </summary>

        public string _TableName {
            get {
                return "tbDiagnosis";
            }
        }
        /// <summary>
        /// The select statement to get the data from stored procedure (if available).
        /// </summary>

        public string _SelectSQL {
            get {
                return "";
            }
        }
        /// <summary>
        /// This function will return the parameters of the model to pass to another url as querystring parameters.
        /// </summary>

        public override string ToString() {
            return ToStringUrlParameters(false).Replace("?", "&").Replace("&&", "&").Replace("u0026", "");  // (removing the first ? symbole, and the extra u0026s that will appear due to the _Next Or _Back variables and the strings passed).
        }

        /// <summary>
        /// Get the string for this Diagnosis to be passed as a JSON parameter through the page.
        /// </summary>
        /// <returns></returns>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).
                    Replace("?", "&").
                    Replace("&&", "&").
                    Replace("\"", "{{quote}}").
                    Replace("'", "{{tick}}").
                    Replace("+", "{{plus_string}}");
        }
        /// <summary>
        /// This function will return the parameters of the model to pass to another url as querystring parameters.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) {
            return "?" +
                ((EntryID >= 1) ? ("EntryID="+EntryID.ToString()+"&") : "") + 
                (string.IsNullOrEmpty(DiagnosisName) ? "" : "DiagnosisName="+ DiagnosisName +"&") + 
                (!ParentFK.HasValue ? "" : (withParents ? "DiagnosisParentFK=" + DiagnosisParentFK.ToStringUrlParameters(withParents) + "&" : "ParentFK="+ ParentFK.ToString() + "&")) + 
                "IsInfectious="+ IsInfectious.ToString() + "&" + 
                (string.IsNullOrEmpty(Notes) ? "" : "Notes="+ Notes +"&") + 
                (!CreatedBy.HasValue ? "" : "CreatedBy="+ CreatedBy.ToString() + "&") + 
                (!CreatedOn.HasValue ? "" : "CreatedOn="+ CreatedOn.ToString() + "&") + 
                (!UpdatedBy.HasValue ? "" : "UpdatedBy="+ UpdatedBy.ToString() + "&") + 
                (!UpdatedOn.HasValue ? "" : "UpdatedOn="+ UpdatedOn.ToString() + "&") + 
                ("IsDeleted="+ IsDeleted.ToString()+"&") + 
                ("SysRowVersion=" + SysRowVersion.ToString() + "&") + 
                (string.IsNullOrEmpty(SysRef) ? "" : "SysRef="+ SysRef +"&") + "?"
            ;
        }
        /// <summary>
        /// This function will return the url parameters without the "?", or "&amp;", or "-null", or "-u0026" as used inside the details link for next and back links.
        /// </summary>

        public string ToStringUrl() {
            return ToStringUrlParameters(false).Replace("?", "").Replace("?", "").Replace("u0026", "");  // (removing the first ? symbole, and the extra u0026s that will appear due to the _Next Or _Back variables and the strings passed).
        }
        /// <summary>
        /// Get all the rows using LINQ for DiagnosisParentFK
        /// </summary>
        public virtual async Task<ICollection<Diagnosis>> DiagnosisParentFKs(string sqlFilter = "") {
            return DTO.Diagnosis_X("select " + _TableName + ".* from " + _TableName + " WHERE ParentFK = " + ParentFK.ToString() + " " + sqlFilter);
        }

        /// <summary>
        /// Get all the rows using LINQ for DiagnosisTreatmentDiagnosisFK
        /// </summary>
        public virtual async Task<ICollection<DiagnosisTreatment>> DiagnosisTreatmentDiagnosisFKs(string sqlFilter = "") {
            return DTO.DiagnosisTreatment_X("select " + _TableName + ".* from " + _TableName + " WHERE DiagnosisFK = " + EntryID.ToString() + " " + sqlFilter);
        }

        /// <summary>
        /// Get all the rows using LINQ for MedicalSpecialistsSpecialisation
        /// </summary>
        public virtual async Task<ICollection<MedicalSpecialists>> MedicalSpecialistsSpecialisations(string sqlFilter = "") {
            return DTO.MedicalSpecialists_X("select " + _TableName + ".* from " + _TableName + " WHERE Specialisation = " + EntryID.ToString() + " " + sqlFilter);
        }

        /// <summary>
        /// Get all the rows using LINQ for PatientDiagnosisDiagnosisFK
        /// </summary>
        public virtual async Task<ICollection<PatientDiagnosis>> PatientDiagnosisDiagnosisFKs(string sqlFilter = "") {
            return DTO.PatientDiagnosis_X("select " + _TableName + ".* from " + _TableName + " WHERE DiagnosisFK = " + EntryID.ToString() + " " + sqlFilter);
        }

        [ForeignKey("ParentFK"), InverseProperty("DiagnosisParentFKs")]
        public virtual Diagnosis DiagnosisParentFK
        {
            get {
                return ParentFK == null ? null : (_diagnosisParentFK ?? (_diagnosisParentFK = DTO.Diagnosis_X("SELECT * FROM tbDiagnosis WHERE EntryID = " + ParentFK.ToString()).FirstOrDefault()));
            }
        }
        
    }
    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class Diagnosis_Search {
        public Diagnosis_Search()
        {
        }

        private string _sysDataSP = DTO.SysDataSP;

        /// <summary>
        ///It will be used for the stored procedure, in case you change your stored procedure
        ///name, you only need to update this property.
        /// </summary>
        public string SysDataSP {
            private get {
                return _sysDataSP;
            }
            set {
                _sysDataSP = value;
            }
        }

        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="EntryID")]
        public int? EntryID_1 { get; set; }
        
        [Display(Name="DiagnosisName")]
        [MaxLength(400)]
        public string DiagnosisName_1 { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="ParentFK")]
        public int? ParentFK_1 { get; set; }
        
        [Display(Name="IsInfectious")]
        public bool? IsInfectious_1 { get; set; }
        
        [Display(Name="Notes")]
        [MaxLength(2000)]
        public string Notes_1 { get; set; }

        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="EntryID")]
        public int? EntryID_2 { get; set; }
        
        [Display(Name="DiagnosisName")]
        [MaxLength(400)]
        public string DiagnosisName_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [Display(Name="ParentFK")]
        public int? ParentFK_2 { get; set; }
        
        [Display(Name="IsInfectious")]
        public bool? IsInfectious_2 { get; set; }
        
        [Display(Name="Notes")]
        [MaxLength(2000)]
        public string Notes_2 { get; set; }

        public string Search() {
            return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(EntryID_1?.ToString(), true) + "," + Utils.valNull(EntryID_2?.ToString(), true) + "," + Utils.valNull(DiagnosisName_1) + "," + Utils.valNull(ParentFK_1?.ToString(), true) + "," + Utils.valNull(ParentFK_2?.ToString(), true) + "," + Utils.valNull(IsInfectious_1?.ToString(), true);
        }



    }
}
