using System.Linq;
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections;
using System.Data.Entity;
using System.Web;
using System.Web.Mvc;
using System.Web.ModelBinding;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using ErpWeb.Services.Models;
using System.Runtime;
using System.Threading.Tasks;
using static System.Net.Mime.MediaTypeNames;

namespace ErpWeb.Services.Models
{
    [Table("tbLicensedActivity", Schema = "dbo")]
    public partial class LicensedActivity
    {
        public LicensedActivity() { }

        private int _EntryID;
        private int _LicensedActivityTypeFK;
        private int? _LicensedCustomerFK;
        private string _ActivitySummary;
        private string _ActivityDetails;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private string _SysRef;
        private static string _SysDataSP = OTWB.B(481392);

        private LicensedActivityType _LicensedActivityTypeLicensedActivityTypeFK;
        private LicensedCustomer _LicensedCustomerLicensedCustomerFK;

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }

        [Required]
        [Display(Name = "Licensed Activity Type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("LicensedActivityTypeLicensedActivityTypeFK")]
        public int LicensedActivityTypeFK { get { return _LicensedActivityTypeFK; } set { _LicensedActivityTypeFK = value; } }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Licensed Customer")]
        public int? LicensedCustomerFK { get { return _LicensedCustomerFK; } set { _LicensedCustomerFK = value; } }

        [Required]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Activity Summary")]
        public string ActivitySummary { get { return _ActivitySummary; } set { _ActivitySummary = value; } }

        [MaxLength(8000)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Activity Details")]
        [AllowHtml]
        public string ActivityDetails { get { return _ActivityDetails; } set { _ActivityDetails = value; } }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }


        #region Model

        public string _ModelName => OTWB.B(480969);

        public string _TableName => OTWB.B(481002);

        public string _SelectSQL => OTWB.B(481039);

        public override string ToString()
        {
            return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");

        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }

        #if REPEAT // built in LicensedActivity.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return OTWB.B(8419) +
            ((EntryID < 1) ? OTWB.B(15109) : OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461)) +
            ((LicensedActivityTypeFK >= 1) ? (withParents == false ? OTWB.B(481114) + LicensedActivityTypeFK.ToString() + OTWB.B(6461) : OTWB.B(481169) + LicensedActivityTypeLicensedActivityTypeFK.ToStringUrlParameters(withParents) + OTWB.B(3607)) : "") +
            (!LicensedCustomerFK.HasValue ? "" : withParents == false ? OTWB.B(474970) + LicensedCustomerFK.ToString() + OTWB.B(6461) : OTWB.B(475017) + LicensedCustomerLicensedCustomerFK.ToStringUrlParameters(withParents) + OTWB.B(3607)) +
            (string.IsNullOrEmpty(ActivitySummary) ? OTWB.B(481265) : OTWB.B(481224) + ActivitySummary + OTWB.B(6461)) +
            (string.IsNullOrEmpty(ActivityDetails) ? OTWB.B(481349) : OTWB.B(481308) + ActivityDetails + OTWB.B(6461)) +
            (!CreatedBy.HasValue ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)) +
            (!CreatedOn.HasValue ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461)) +
            (!UpdatedBy.HasValue ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)) +
            (!UpdatedOn.HasValue ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461)) +
            OTWB.B(16108) + IsDeleted.ToString() +
            OTWB.B(16137) + SysRowVersion.ToString() + OTWB.B(6461) +
            (string.IsNullOrEmpty(SysRef) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461)) +
            OTWB.B(16224);
        }
        #endif

        #if REPEAT // built in LicensedActivity.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }
        #endif

        public virtual async Task<ICollection<LicensedActivityAttachment>> LicensedActivityAttachmentLicensedActivityFKs(string sqlFilter = "")
        {
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith(OTWB.B(1490789)))
            { sqlFilter = OTWB.B(1479106) + sqlFilter; };

            var rows = await DTO.LicensedActivityAttachment(OTWB.B(4078621) + this.EntryID.ToString() + sqlFilter + OTWB.B(1490921));
            return rows;
        }

        #if REPEAT // built in LicensedActivity.cs
        [ForeignKey("LicensedActivityTypeFK")]
        [InverseProperty("LicensedActivityLicensedActivityTypeFKs")]
        public virtual LicensedActivityType LicensedActivityTypeLicensedActivityTypeFK => this.LicensedActivityTypeFK < 1 ? null : _LicensedActivityTypeLicensedActivityTypeFK
        ?? (_LicensedActivityTypeLicensedActivityTypeFK = DTO.LicensedActivityType_X(OTWB.B(372755) + this.LicensedActivityTypeFK.ToString()).FirstOrDefault());
        #endif

        #if REPEAT // built in LicensedActivity.cs
        [ForeignKey("LicensedCustomerFK")]
        [InverseProperty("LicensedActivityLicensedCustomerFKs")]
        public virtual LicensedCustomer LicensedCustomerLicensedCustomerFK => this.LicensedCustomerFK == null ? null : _LicensedCustomerLicensedCustomerFK
        ?? (_LicensedCustomerLicensedCustomerFK = DTO.LicensedCustomer_X(OTWB.B(251252) + this.LicensedCustomerFK.ToString()).FirstOrDefault());
        #endif

        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        #if REPEAT // built in LicensedActivity.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in LicensedActivity.cs
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in LicensedActivity.cs
        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in LicensedActivity.cs
        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in LicensedActivity.cs
        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        #endregion

    }


    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LicensedActivity_Search
    {
        public LicensedActivity_Search() { }

        private int? _EntryID_1;
        private int? _LicensedActivityTypeFK_1;
        private int? _LicensedCustomerFK_1;
        private string _ActivitySummary_1;
        private string _ActivityDetails_1;
        private int? _EntryID_2;
        private int? _LicensedActivityTypeFK_2;
        private int? _LicensedCustomerFK_2;
        private string _ActivitySummary_2;
        private string _ActivityDetails_2;
        private string _SysDataSP = OTWB.B(481392);

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LicensedActivityTypeFK")]
        public int? LicensedActivityTypeFK_1 { get => _LicensedActivityTypeFK_1; set => _LicensedActivityTypeFK_1 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "LicensedCustomerFK")]
        public int? LicensedCustomerFK_1 { get => _LicensedCustomerFK_1; set => _LicensedCustomerFK_1 = value; }

        [MaxLength(500)]
        [Display(Name = "ActivitySummary")]
        public string ActivitySummary_1 { get => _ActivitySummary_1; set => _ActivitySummary_1 = value; }

        [MaxLength(8000)]
        [Display(Name = "ActivityDetails")]
        public string ActivityDetails_1 { get => _ActivityDetails_1; set => _ActivityDetails_1 = value; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }

        [Display(Name = "LicensedActivityTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LicensedActivityTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? LicensedActivityTypeFK_2 { get => _LicensedActivityTypeFK_2; set => _LicensedActivityTypeFK_2 = value; }

        [Display(Name = "LicensedCustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LicensedCustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? LicensedCustomerFK_2 { get => _LicensedCustomerFK_2; set => _LicensedCustomerFK_2 = value; }

        [MaxLength(500)]
        [Display(Name = "ActivitySummary")]
        public string ActivitySummary_2 { get => _ActivitySummary_2; set => _ActivitySummary_2 = value; }

        [MaxLength(8000)]
        [Display(Name = "ActivityDetails")]
        public string ActivityDetails_2 { get => _ActivityDetails_2; set => _ActivityDetails_2 = value; }

        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        #if REPEAT // built in LicensedActivity_SearchExt.cs
        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) +
            (EntryID_1.HasValue ? OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : "") +
            (!EntryID_2.HasValue ? "" : OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) +
            (!LicensedActivityTypeFK_1.HasValue ? "" : OTWB.B(481437) + Utils.valNull(LicensedActivityTypeFK_1.ToString(), true)) +
            (!LicensedActivityTypeFK_2.HasValue ? "" : OTWB.B(481498) + Utils.valNull(LicensedActivityTypeFK_2.ToString(), true)) +
            (!LicensedCustomerFK_1.HasValue ? "" : OTWB.B(475973) + Utils.valNull(LicensedCustomerFK_1.ToString(), true)) +
            (!LicensedCustomerFK_2.HasValue ? "" : OTWB.B(476026) + Utils.valNull(LicensedCustomerFK_2.ToString(), true)) +
            (ActivitySummary_1 == null ? "" : OTWB.B(481559) + Utils.valNull(ActivitySummary_1, false));
        }
        #endif
    }
}
