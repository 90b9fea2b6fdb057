using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;
using System.Globalization;
using System.ComponentModel.Design;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in LegalProceedingDetails.cs
    [Table("tbLegalProceedingDetails", Schema = "dbo")]
    #endif
    public partial class LegalProceedingDetails
    {

        public static string SysDataSP { private get; set; } = "spCasesLegalProceedingDetails_All";
        #if REPEAT // built in LegalProceedingDetails.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"execute {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',{Utils.valNull(search)},{pageNo.ToString(CultureInfo.InvariantCulture)},{pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"execute {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',{Utils.valNull(search)},1,{id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"execute {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',{Utils.valNull(search)},-1,{id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"execute {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',{Utils.valNull(search)},-2,{id.ToString(CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"execute {SysDataSP} '{Utils.GetSessionValue(Sessions.UserEntryID)}','{Utils.GetSessionValue(Sessions.SessionID)}',{Utils.valNull(search)},2,{id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        /// <summary>
        /// To send values into server [url parameters with no null]
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string Return = ToStringUrlParameters();
            return Return.Replace("?", "").Replace("&", "/").Replace("=", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "/").Replace("|np", "null").Replace("\t", "\\t").Replace("\n", "\\n");
        }

        /// <summary>
        /// To send values into server [url parameters with no null]
        /// </summary>
        /// <returns></returns>
        #if REPEAT // built in LegalProceedingDetails.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + (EntryID < 1 ? "EntryID=|np&" : "EntryID=" + EntryID.ToString() + "&")
                + (LegalProceedingFK < 1 ? "" : withParents ? $"LegalProceedingLegalProceedingFK={LegalProceedingLegalProceedingFK.ToStringUrlParameters(withParents)}&" : $"LegalProceedingFK={LegalProceedingFK.ToString()}&")
                + "HearingDate=" + HearingDate.ToString() + "&"
                + (!NextAdjournedDate.HasValue ? "NextAdjournedDate=|np&" : "NextAdjournedDate=" + NextAdjournedDate.ToString() + "&")
                + "IsConcluded=" + IsConcluded.ToString() + "&"
                + (string.IsNullOrEmpty(Notes) ? "Notes=|np&" : "Notes=" + Notes + "&")
                + (!CreatedBy.HasValue ? "CreatedBy=|np&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "CreatedOn=|np&" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "UpdatedBy=|np&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "UpdatedOn=|np&" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "SysRef=|np&" : "SysRef=" + SysRef + "&")
                + "";
        }
        #endif
        /// <summary>
        /// To send values into server [url parameters with no null] without "?/&/" so you can use it in the url line
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            string Return = ToStringUrlParameters();
            return Return.Replace("?", "").Replace("&", "");
        }

        /// <summary>
        /// Entry generated Id
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails.cs
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }
        #endif

        /// <summary>
        /// LegalProceedingLegalProceedingFK
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Legal Proceeding")]
        [Required]
        [ForeignKey("LegalProceedingLegalProceedingFK")]
        public int LegalProceedingFK { get; set; }
        [ForeignKey("LegalProceedingFK")]
        [InverseProperty("LegalProceedingDetailsLegalProceedingFKs")]
        public virtual LegalProceeding LegalProceedingLegalProceedingFK
        {
            get
            {
                if (LegalProceedingFK < 1)
                    return null;
                if (_LegalProceedingLegalProceedingFK != null) return _LegalProceedingLegalProceedingFK;
                return _LegalProceedingLegalProceedingFK = DTO.LegalProceeding_X("WHERE LegalProceeding.EntryID = " +
                                                                                 LegalProceedingFK.ToString()).FirstOrDefault();
            }
        }
        #endif
        private LegalProceeding _LegalProceedingLegalProceedingFK;

        /// <summary>
        /// HearingDate
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails.cs
        [Display(Name = "Hearing Date")]
        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime HearingDate { get; set; }
        #endif

        /// <summary>
        /// NextAdjournedDate
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails.cs
        [Display(Name = "Next Adjourned Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? NextAdjournedDate { get; set; }
        #endif

        /// <summary>
        /// IsConcluded
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails.cs
        [Display(Name = "Concluded?")]
        [Required]
        public bool IsConcluded { get; set; }
        #endif

        /// <summary>
        /// Notes
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails.cs
        [AllowHtml]
        [DataType(DataType.MultilineText)]
        [MaxLength(2000)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }
        #endif

        /// <summary>
        /// CreatedBy
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        #endif

        /// <summary>
        /// CreatedOn
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails.cs
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }
        #endif

        /// <summary>
        /// UpdatedBy
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails.cs
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        #endif

        /// <summary>
        /// UpdatedOn
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails.cs
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
        #endif

        /// <summary>
        /// IsDeleted
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails.cs
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        #endif

        /// <summary>
        /// SysRowVersion
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails.cs
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        #endif

        /// <summary>
        /// SysRef
        /// </summary>
        #if REPEAT // built in LegalProceedingDetails.cs
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        #endif


        #if REPEAT // built in LegalProceedingDetails.cs
        public string _ModelName { get { return "LegalProceedingDetails"; } }
        public string _TableName { get { return "tbLegalProceedingDetails"; } }
        #endif
        public string _SelectSQL
        {
            get
            {
                return
@"
SELECT
	LegalProceedingDetails.EntryID
	, LegalProceedingDetails.LegalProceedingFK
	, LegalProceedingDetails.HearingDate
	, LegalProceedingDetails.NextAdjournedDate
	, LegalProceedingDetails.IsConcluded
	, LegalProceedingDetails.Notes
	, LegalProceedingDetails.CreatedBy
	, LegalProceedingDetails.CreatedOn
	, LegalProceedingDetails.UpdatedBy
	, LegalProceedingDetails.UpdatedOn
	, LegalProceedingDetails.IsDeleted
	, LegalProceedingDetails.SysRowVersion
	, LegalProceedingDetails.SysRef
FROM tbLegalProceedingDetails AS LegalProceedingDetails
";
            }
        }
    }
}
