/*
 * Holds the criteria of a search form over specialist entries and turns them into the text of one
 * SQL Server batch. Each numeric column has a start value (suffix _1) and an end value (suffix
 * _2), and the attributes on each end value ask validation to reject an end below its start.
 * Search reads two session values through Utils, the procedure name from SysDataSP and each
 * filled-in criterion, and returns the batch text without running it. Bind(Exclude) keeps model
 * binding from filling SysDataSP from a request, so it keeps its field default unless code sets
 * it.
 */
namespace ErpWeb.Services.Models
{
    using System.Web;
    using System.Web.Mvc;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using MyCode;
    
     
    /// <summary>
    ///  MedicalSpecialists_Search Class
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class MedicalSpecialists_Search
    {
 
        #region Properties

        /// <summary>
        /// Default value of SysDataSP; Search places it right after "exec", so it names what the
        /// batch executes.
        /// </summary>
        private string _sysDataSP = "KERhdGVwYXJ0PWRpc3BsYXkmS1RhYmxlPXRiTWVkaWNhbFNwZWNpYWxpc3RzJktDb2x1bW49RW50cnlJRCxTcGVjaWFsaXN0RkssU3BlY2lhbGlzYXRpb24sTm90ZXMsQ3JlYXRlZEJ5LENyZWF0ZWRPbixVcGRhdGVkQnksVXBkYXRlZE9uLElzRGVsZXRlZCxTeXNSb3dWZXJzaW9uLFN5c1JlZiZLSm9pbj0mS09yZGVyPQ==";

        /// <summary>
        ///  EntryID field <br />
        ///  Db type : <b>int(4), not null</b>
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name="EntryID")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        ///  SpecialistFK field <br />
        ///  Db type : <b>int(4), not null</b>
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name="SpecialistFK")]
        public int? SpecialistFK_1 { get; set; }

        /// <summary>
        ///  Specialisation field <br />
        ///  Db type : <b>int(4), not null</b>
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name="Specialisation")]
        public int? Specialisation_1 { get; set; }

        /// <summary>
        ///  Notes field <br />
        ///  Db type : <b>nvarchar(400), null</b>
        /// </summary>
        [MaxLength(400), Display(Name="Notes")]
        public string Notes_1 { get; set; }

        /// <summary>
        ///  EntryID field <br />
        ///  Db type : <b>int(4), not null</b>
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name="EntryID"), GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        /// <summary>
        ///  SpecialistFK field <br />
        ///  Db type : <b>int(4), not null</b>
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name="SpecialistFK"), GenericCompare(CompareToPropertyName="SpecialistFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SpecialistFK_2 { get; set; }

        /// <summary>
        ///  Specialisation field <br />
        ///  Db type : <b>int(4), not null</b>
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name="Specialisation"), GenericCompare(CompareToPropertyName="Specialisation_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? Specialisation_2 { get; set; }

        /// <summary>
        ///  Notes field <br />
        ///  Db type : <b>nvarchar(400), null</b>
        /// </summary>
        [MaxLength(400), Display(Name="Notes")]
        public string Notes_2 { get; set; }

 
        #endregion

        #region Base Properties

        /// <summary>
        /// The getter is private, so only code in this class, such as Search, can read it; the
        /// public setter still lets other code replace the value.
        /// </summary>
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

 
        #endregion

        #region Methods  

        public string Search()
        {
            // Each optional fragment begins with a quote that closes the value before it, and the
            // quotes stay paired because the last term always adds a closing quote: a lone "'"
            // when Notes_1 is null, or the "'" ahead of @Notes_1, whose value gets no quotes of
            // its own here. Unset range bounds are left out entirely. Example with only EntryID_1
            // = 5 set and Notes_1 null: ...@LanguageCode='S',@EntryID_1='V' where S is the session
            // value and V is what Utils.valNull returns for "5".
            return "declare @ret money exec " + SysDataSP + " " +
            "@where='" + Utils.GetSessionValue(Sessions.UserEntryID) + "'," +
            "@LanguageCode='" + Utils.GetSessionValue(Sessions.SessionID) +
            (!EntryID_1.HasValue ? "" : "',@EntryID_1='" + Utils.valNull(EntryID_1.ToString(),true) ) +
            (!EntryID_2.HasValue ? "" : "',@EntryID_2='" + Utils.valNull(EntryID_2.ToString(),true) ) +
            (!SpecialistFK_1.HasValue ? "" : "',@SpecialistFK_1='" + Utils.valNull(SpecialistFK_1.ToString(),true) ) +
            (!SpecialistFK_2.HasValue ? "" : "',@SpecialistFK_2='" + Utils.valNull(SpecialistFK_2.ToString(),true) ) +
            (!Specialisation_1.HasValue ? "" : "',@Specialisation_1='" + Utils.valNull(Specialisation_1.ToString(),true) ) +
            (!Specialisation_2.HasValue ? "" : "',@Specialisation_2='" + Utils.valNull(Specialisation_2.ToString(),true) ) +
            (Notes_1 == null ? "'" : "',@Notes_1=" + Utils.valNull(Notes_1,false) ); 
        }
        #endregion 

        
    }
}
