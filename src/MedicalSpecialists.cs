/*
 * Maps one tbMedicalSpecialists row, which pairs a customer (SpecialistFK) with a diagnosis
 * (Specialisation), and carries validation and display attributes for MVC forms. The text methods
 * share one builder that writes name/value pairs with "|" and "^" markers, and each caller strips
 * those markers its own way. The parent Customer and Diagnosis are loaded through DTO queries on
 * first read and then cached in private fields. The static methods only build T-SQL batch strings
 * that run the procedure held in SysDataSP with session values; the caller must execute them.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.Web;
    using System.Web.Mvc;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using MyCode;
    
     
    /// <summary>
    ///  MedicalSpecialists Class
    /// </summary>
    [Table("tbMedicalSpecialists", Schema = "dbo" )]
    public class MedicalSpecialists
    {
 
        #region Properties

        /// <summary>
        /// Static, so one value is shared by every instance and every request in the process. It is
        /// placed verbatim after "exec" in every batch built by ALL and the Row methods, and it can
        /// be replaced through SysDataSP.
        /// </summary>
        private static string _sysDataSP = "KERhdGVwYXJ0PWRpc3BsYXkmS1RhYmxlPXRiTWVkaWNhbFNwZWNpYWxpc3RzJktDb2x1bW49RW50cnlJRCxTcGVjaWFsaXN0RkssU3BlY2lhbGlzYXRpb24sTm90ZXMsQ3JlYXRlZEJ5LENyZWF0ZWRPbixVcGRhdGVkQnksVXBkYXRlZE9uLElzRGVsZXRlZCxTeXNSb3dWZXJzaW9uLFN5c1JlZiZLSm9pbj0mS09yZGVyPQ==";

        /// <summary>
        ///  EntryID field <br />
        ///  Db type : <b>int(4), not null</b>
        /// </summary>
        [Display(Name="Id"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        ///  SpecialistFK field <br />
        ///  Db type : <b>int(4), not null</b>
        /// </summary>
        [Required(), Display(Name="Specialist"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), ForeignKey("CustomerSpecialistFK")]
        public int SpecialistFK { get; set; }

        /// <summary>
        ///  Specialisation field <br />
        ///  Db type : <b>int(4), not null</b>
        /// </summary>
        [Required(), Display(Name="Specialisation"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int Specialisation { get; set; }

        /// <summary>
        ///  Notes field <br />
        ///  Db type : <b>nvarchar(400), null</b>
        /// </summary>
        [MaxLength(400), DataType(DataType.MultilineText), Display(Name="Notes")]
        public string Notes { get; set; }

        /// <summary>
        ///  CreatedBy field <br />
        ///  Db type : <b>int(4), null</b>
        /// </summary>
        [Display(Name="Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        /// <summary>
        ///  CreatedOn field <br />
        ///  Db type : <b>datetime2(8), null</b>
        /// </summary>
        [Display(Name="Created On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        ///  UpdatedBy field <br />
        ///  Db type : <b>int(4), null</b>
        /// </summary>
        [Display(Name="Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        /// <summary>
        ///  UpdatedOn field <br />
        ///  Db type : <b>datetime2(8), null</b>
        /// </summary>
        [Display(Name="Updated On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        ///  IsDeleted field <br />
        ///  Db type : <b>bit(1), not null</b>
        /// </summary>
        [Required(), Display(Name="Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        ///  SysRowVersion field <br />
        ///  Db type : <b>bigint(8), not null</b>
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        /// <summary>
        ///  SysRef field <br />
        ///  Db type : <b>nvarchar(150), null</b>
        /// </summary>
        [MaxLength(150), Display(Name="Sys Ref")]
        public string SysRef { get; set; }

 
        #endregion

        #region Base Properties


        /// <summary>
        ///  _ModelName field <br />
        /// </summary>
        public string _ModelName { get { return "MedicalSpecialists"; }  }        /// <summary>
        ///  _TableName field <br />
        /// </summary>
        public string _TableName { get { return "tbMedicalSpecialists"; }  }        /// <summary>
        ///  _SelectSQL field <br />
        /// </summary>
        public string _SelectSQL { get { return "tbMedicalSpecialists SELECT * FROM tbMedicalSpecialists"; }  }

 
        #endregion


        #region ToString
        /// <summary>
        ///  ToString 
        /// </summary>
        public override string ToString()
        {
            // Uses the default withParents=false, so parents appear only as their key numbers.
            // Removing "^ " before "^" drops the separating space with each caret, so "|EntryID
            // 5^ Notes  null^ " becomes "EntryID  5Notes  null", with the pairs run together.
            return (ToStringUrlParameters()).Replace("|","").Replace("^ ","").Replace("^","");
        }

        /// <summary>
        ///  ToString JSON 
        /// </summary>
        public string ToStringJson(bool withParents=true)
        {
            // Defaults to withParents=true, so Customer and Diagnosis are nested and may be loaded
            // from the database. Every "null" is removed, including any inside Notes or SysRef
            // text. Each double space then becomes a quote-colon-quote joiner, so "EntryID  5^ "
            // turns into EntryID" : "5; no braces or outer quotes are added.
            return ToStringUrlParameters(withParents).Replace("|","").Replace("^ ","").Replace("^","").Replace("null","").Replace("  ","\" : \"") ;
        }


        /// <summary>
        ///  ToStringUrlParameters 
        /// </summary>
        public string ToStringUrlParameters(bool withParents=false) 
        {
            // Each field is written as its name, two spaces, its value and "^ ". EntryID is left
            // out while it is 0, and either key is left out when it is below 1. With withParents
            // the parent's own string is nested under "Customer" or "Diagnosis", which triggers
            // the lazy load. If no parent row is found the getter returns null and the nested call
            // throws. Empty values are written as "name  null^ ". SysRef "A" ends the text with
            // "SysRef  A^ ^ ", but a null SysRef ends it with "SysRef  null^ ". Dates use the
            // current culture's ToString.
            return "|" + 
                    (EntryID > 0        ? "EntryID" + "  "                            + EntryID.ToString()  + "^ " : "" ) +
                    (SpecialistFK < 1 ? "" : withParents ? "Customer"+"  "  + CustomerSpecialistFK.ToStringUrlParameters(withParents) + "^ " : "SpecialistFK  "             + SpecialistFK.ToString() + "^ " ) +
                    (Specialisation < 1 ? "" : withParents ? "Diagnosis"+"  "  + DiagnosisSpecialisation.ToStringUrlParameters(withParents) + "^ " : "Specialisation  "             + Specialisation.ToString() + "^ " ) +
                    (String.IsNullOrEmpty(Notes) ? "Notes  null^ " : "Notes"            + "  "     + Notes  + "^ " ) +
                    (!CreatedBy.HasValue ? "CreatedBy  null^ " : "CreatedBy"         + "  "      + CreatedBy.ToString()   + "^ " ) +
                    (!CreatedOn.HasValue ? "CreatedOn  null^ " : "CreatedOn"         + "  "      + CreatedOn.ToString()   + "^ " ) +
                    (!UpdatedBy.HasValue ? "UpdatedBy  null^ " : "UpdatedBy"         + "  "      + UpdatedBy.ToString()   + "^ " ) +
                    (!UpdatedOn.HasValue ? "UpdatedOn  null^ " : "UpdatedOn"         + "  "      + UpdatedOn.ToString()   + "^ " ) +
                    "IsDeleted" + "  " + IsDeleted.ToString() + "^ " + 
                    "SysRowVersion" + "  " + SysRowVersion.ToString() + "^ " +
                    (String.IsNullOrEmpty(SysRef) ? "SysRef  null" : "SysRef" + "  " + SysRef + "^ ")  
                    + "^ ";
        }
        /// <summary>
        ///  ToStringUrl 
        /// </summary>
        public string ToStringUrl()
        {
            // Gives exactly the same text as ToString, with parents shown only as key numbers.
            return (ToStringUrlParameters()).Replace("|","").Replace("^ ","").Replace("^","") ;
        }
        #endregion



        
       #region Relationship Methods


        /// <summary>
        /// Gets the parent Customer depending on the filled Foreign key property SpecialistFK <br />
        /// <excludecomment> Ignored. Please use [ CustomerSpecialistFK ] property instead.</excludecomment>
        /// </summary>
        [ForeignKey("SpecialistFK")]
        [InverseProperty("MedicalSpecialistsSpecialistFKs")]
        public virtual ErpWeb.Services.Models.Customer CustomerSpecialistFK 
        { 
            get 
            {
                
                // A key below 1 returns null without a query. Otherwise the cached customer is
                // returned, or the first row matching the EntryID is fetched and stored. When no
                // row matches, null is stored, so the query runs again on every read. The cache is
                // not cleared when SpecialistFK changes, so a customer loaded earlier keeps being
                // returned.
                return SpecialistFK < 1 ? null : _CustomerSpecialistFK ?? (_CustomerSpecialistFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = "+ SpecialistFK).FirstOrDefault());

            }

        }

        /// <summary>
        /// Backing cache for CustomerSpecialistFK. It is filled only by that getter and lives as
        /// long as this instance.
        /// </summary>
        private Customer _CustomerSpecialistFK;  


        /// <summary>
        /// Gets the parent Diagnosis depending on the filled Foreign key property Specialisation <br />
        /// <excludecomment> Ignored. Please use [ DiagnosisSpecialisation ] property instead.</excludecomment>
        /// </summary>
        [ForeignKey("Specialisation")]
        [InverseProperty("MedicalSpecialistsSpecialisations")]
        public virtual ErpWeb.Services.Models.Diagnosis DiagnosisSpecialisation 
        { 
            get 
            {
                
                // Works like CustomerSpecialistFK, keyed on Specialisation against tbDiagnosis. A
                // missing row means a repeat query on each read, and changing Specialisation after
                // the first load leaves the old Diagnosis cached.
                return Specialisation < 1 ? null : _DiagnosisSpecialisation ?? (_DiagnosisSpecialisation = DTO.Diagnosis_X("SELECT * FROM tbDiagnosis WHERE EntryID = "+ Specialisation).FirstOrDefault());

            }

        }

        /// <summary>
        /// Backing cache for DiagnosisSpecialisation, filled only by its getter.
        /// </summary>
        private Diagnosis _DiagnosisSpecialisation;  
        #endregion

 
        

        #region Methods  

        /// <summary>
        /// Only this class can read the value, but any caller can set it. A new value changes the
        /// procedure for every later batch built in the process.
        /// </summary>
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)           
        {
            // The search text is passed through Utils.valNull and then inserted unquoted after
            // @Search=, so that helper's output decides how the value reaches the procedure.
            return "declare @ret money exec " + SysDataSP +  
            " @where='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'," +
            "@LanguageCode='" + Utils.GetSessionValue(Sessions.SessionID) + "'," +
            "@Search=" + Utils.valNull(search) + "," +
            "@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," +
            "@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            // The procedure decides which row each @ReturnRow code selects, relative to @EntryID
            // and the search filter.
            return "declare @ret money exec " + SysDataSP +  
            " @where='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'," +
            "@LanguageCode='" + Utils.GetSessionValue(Sessions.SessionID) + "'," +
            "@Search=" + Utils.valNull(search) + "," +
            "@ReturnRow=-1," +
            "@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "declare @ret money exec " + SysDataSP +  
            " @where='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'," +
            "@LanguageCode='" + Utils.GetSessionValue(Sessions.SessionID) + "'," +
            "@Search=" + Utils.valNull(search) + "," +
            "@ReturnRow=1," +
            "@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "declare @ret money exec " + SysDataSP +  
            " @where='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'," +
            "@LanguageCode='" + Utils.GetSessionValue(Sessions.SessionID) + "'," +
            "@Search=" + Utils.valNull(search) + "," +
            "@ReturnRow=-2," +
            "@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "declare @ret money exec " + SysDataSP +  
            " @where='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'," +
            "@LanguageCode='" + Utils.GetSessionValue(Sessions.SessionID) + "'," +
            "@Search=" + Utils.valNull(search) + "," +
            "@ReturnRow=2," +
            "@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endregion 

        
    }
}
