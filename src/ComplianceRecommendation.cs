/*
 * Holds one compliance recommendation row, with data annotations that map it to a table and drive
 * validation and display. The row can turn itself into text in several forms, all built from
 * ToStringUrlParameters by replacing fragments. Its three navigation properties each load a
 * related record through a DTO query on first read and keep the result. The static methods build
 * command text around the shared SysDataSP name, the current session's user and session ids, a
 * search string and paging or row-navigation values.
 */
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbComplianceRecommendation", Schema = "dbo")]
    public class ComplianceRecommendation
    {
        #region Fields
        /// <summary>
        /// Identity key set by the database; ToStringUrlParameters treats any value below 1 as an
        /// unsaved row and emits a different fragment with no number.
        /// </summary>
        [Display(Name = "Id")]
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        /// <summary>
        /// Required link to ComplianceVisitComplianceVisitFK; a value below 1 makes that property
        /// return null and leaves this field out of ToStringUrlParameters.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("ComplianceVisitComplianceVisitFK")]
        [Display(Name = "Compliance Visit")]
        public int ComplianceVisitFK { get; set; }

        /// <summary>
        /// An empty or null summary still produces its own fragment in ToStringUrlParameters rather
        /// than being left out; RecommendationDetails is handled the same way.
        /// </summary>
        [Display(Name = "Recommendation Summary")]
        [Required]
        [MaxLength(150)]
        public string RecommendationSummary { get; set; }

        [DataType(DataType.MultilineText)]
        [Display(Name = "Recommendation Details")]
        [MaxLength(550)]
        [Required]
        public string RecommendationDetails { get; set; }

        /// <summary>
        /// Optional; when null, both the Frequency navigation and this field's text fragment are
        /// skipped entirely.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Frequency")]
        public int? FrequencyFK { get; set; }

        /// <summary>
        /// Links to a Noncorporate record through NoncorporateComplianceAssignedTo.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Compliance Assigned To")]
        public int? ComplianceAssignedTo { get; set; }

        /// <summary>
        /// Displayed and edited as dd-MMM-yyyy, but the text forms use DateTime.ToString in the
        /// current culture, so their output depends on the server locale.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Date Complied")]
        public DateTime? DateComplied { get; set; }

        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Non Compliance Penalty")]
        public decimal? NonCompliancePenalty { get; set; }

        /// <summary>
        /// The audit fields each emit a distinct fragment when null instead of being dropped.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Always written to ToStringUrlParameters, together with SysRowVersion, whatever their
        /// values.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        #endregion

        /// <summary>
        /// These are read through OTWB.B on every access and are not cached.
        /// </summary>
        public string _ModelName => OTWB.B(762130);
        public string _TableName => OTWB.B(762179);
        public string _SelectSQL => OTWB.B(762232);

        public override string ToString()
        {
            // Uses the form without parent records; the last replacement removes one fragment
            // entirely.
            return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so related records are nested through their own
            // ToStringUrlParameters. The five replacements run in order, and each one sees the
            // output of the one before it, so reordering them changes the result.
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Joins one fragment per field in a fixed order between an opening and a closing
            // fragment. For a set foreign key, withParents chooses between the raw number and the
            // related record's nested text. Reading the related record triggers its lazy DTO
            // query. For example, with FrequencyFK = 7 and withParents false, the output holds
            // OTWB.B(194797) + "7" + OTWB.B(6461). With FrequencyFK null, nothing is added for
            // that field.
            return string.Concat(OTWB.B(8419), EntryID >= 1 ? OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461) : OTWB.B(15109), ComplianceVisitFK < 1 ? "" : withParents ? OTWB.B(760665) + ComplianceVisitComplianceVisitFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(760620) + ComplianceVisitFK.ToString() + OTWB.B(6461), string.IsNullOrEmpty(RecommendationSummary) ? OTWB.B(762376) : OTWB.B(762323) + RecommendationSummary + OTWB.B(6461), string.IsNullOrEmpty(RecommendationDetails) ? OTWB.B(762484) : OTWB.B(762431) + RecommendationDetails + OTWB.B(6461), !FrequencyFK.HasValue ? "" : withParents ? OTWB.B(194830) + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(194797) + FrequencyFK.ToString() + OTWB.B(6461), !ComplianceAssignedTo.HasValue ? "" : withParents ? OTWB.B(762590) + NoncorporateComplianceAssignedTo.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(762539) + ComplianceAssignedTo.ToString() + OTWB.B(6461), !DateComplied.HasValue ? OTWB.B(762676) : OTWB.B(762641) + DateComplied.ToString() + OTWB.B(6461), !NonCompliancePenalty.HasValue ? OTWB.B(762764) : OTWB.B(762713) + NonCompliancePenalty.ToString() + OTWB.B(6461), !CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461), !CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461), !UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461), !UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461), OTWB.B(16108), IsDeleted.ToString(), OTWB.B(16137), SysRowVersion.ToString(), OTWB.B(6461), string.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461), OTWB.B(16224));
        }

        public string ToStringUrl()
        {
            // Strips the opening, closing and separator fragments from the form without parent
            // records.
            return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }

        #region Helper Properties (Class-Specific)

        /// <summary>
        /// On first read, runs DTO.ComplianceVisit_X with a filter built from ComplianceVisitFK and
        /// caches the first match. If there is no match, the cache stays null, so the query runs
        /// again on the next read. The cached object is kept even if ComplianceVisitFK is changed
        /// later.
        /// </summary>
        [ForeignKey("ComplianceVisitFK")]
        [InverseProperty("ComplianceRecommendationComplianceVisitFKs")]
        public virtual ComplianceVisit ComplianceVisitComplianceVisitFK => ComplianceVisitFK >= 1 ? _ComplianceVisitComplianceVisitFK ?? (_ComplianceVisitComplianceVisitFK = DTO.ComplianceVisit_X(OTWB.B(760984) + ComplianceVisitFK.ToString()).FirstOrDefault()) : null;
        ComplianceVisit _ComplianceVisitComplianceVisitFK = null;

        /// <summary>
        /// Same lazy load-and-cache pattern, keyed on FrequencyFK having a value.
        /// </summary>
        [ForeignKey("FrequencyFK")]
        [InverseProperty("ComplianceRecommendationFrequencyFKs")]
        public virtual Frequency FrequencyFrequencyFK => FrequencyFK.HasValue ? _FrequencyFrequencyFK ?? (_FrequencyFrequencyFK = DTO.Frequency_X(OTWB.B(194944) + FrequencyFK.ToString()).FirstOrDefault()) : null;
        Frequency _FrequencyFrequencyFK = null;

        /// <summary>
        /// Same pattern for the assigned Noncorporate record, keyed on ComplianceAssignedTo.
        /// </summary>
        [ForeignKey("ComplianceAssignedTo")]
        [InverseProperty("ComplianceRecommendationComplianceAssignedTos")]
        public virtual Noncorporate NoncorporateComplianceAssignedTo => ComplianceAssignedTo.HasValue ? _NoncorporateComplianceAssignedTo ?? (_NoncorporateComplianceAssignedTo = DTO.Noncorporate_X(OTWB.B(179161) + ComplianceAssignedTo.ToString()).FirstOrDefault()) : null;
        Noncorporate _NoncorporateComplianceAssignedTo = null;
        #endregion

        /// <summary>
        /// Static, so one value is shared by every instance and every request. It can be set from
        /// outside, but only this class can read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = OTWB.B(762817);

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Session user and session ids come from Utils.GetSessionValue with OTWB.B(1525) as
            // its second argument, and search passes through Utils.valNull. Page values use the
            // invariant culture so their digits never depend on the locale.
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // Shares the head that ALL builds. RowLast, RowPrevious and RowNext differ from this
            // method only in the fragment placed before the id.
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// These two properties have no validation or display attributes, and none of the string
        /// builders or query methods in this class uses them.
        /// </summary>
        public int ConsiderationAndReferenceId { get; set; }
        public string TheAction { get; set; }
    }
}
