using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
     using System;
    
    [Table("tbVesselClassification", Schema="dbo")]
    public partial class VesselClassification
    {
        #if REPEAT // built in VesselClassification.cs
        private static string _SysDataSP = "vessel_classification_";
        #endif
        private Vessel _VesselVesselFK;
        private VesselClass _VesselClassVesselClassFK;

        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Required()]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [ForeignKey("VesselVesselFK")]
        [Display(Name = "Vessel")]
        public int VesselFK { get; set; }

        [Required()]
        [Display(Name = "Vessel Class")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int VesselClassFK { get; set; }

        [Required()]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name = "Date Started")]
        public System.DateTime DateStarted { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name = "Date Stopped")]
        public Nullable<System.DateTime> DateStopped { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name = "Created On")]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        [Display(Name = "Updated On")]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }


        public string _ModelName { get { return "VesselClassification"; } }
        public string _TableName { get { return "tbVesselClassification"; } }
        public string _SelectSQL { get { return ""; } }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("=", ": ").Replace("|", "<br/>");
        }

        #if REPEAT // built in VesselClassification.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?&EntryID=" + (this.EntryID < 1 ? "" : this.EntryID.ToString()) + (this.VesselFK < 1 ? "" : (withParents ? "|VesselFK.Vessel=" + this.VesselVesselFK.ToStringUrlParameters(withParents) + "---" : "&VesselFK=" + this.VesselFK.ToString())) + (this.VesselClassFK < 1 ? "" : (withParents ? "|VesselClassFK.VesselClass=" + this.VesselClassVesselClassFK.ToStringUrlParameters(withParents) + "---" : "&VesselClassFK=" + this.VesselClassFK.ToString())) + "&DateStarted=" + this.DateStarted.ToString() + (!this.DateStopped.HasValue ? "" : "&DateStopped=" + this.DateStopped.ToString()) + (!this.CreatedBy.HasValue ? "" : "&CreatedBy=" + this.CreatedBy.ToString()) + (!this.CreatedOn.HasValue ? "" : "&CreatedOn=" + this.CreatedOn.ToString()) + (!this.UpdatedBy.HasValue ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString()) + (!this.UpdatedOn.HasValue ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString()) + "&IsDeleted=" + this.IsDeleted.ToString() + "&SysRowVersion=" + this.SysRowVersion.ToString() + (string.IsNullOrEmpty(this.SysRef) ? "" : "&SysRef=" + this.SysRef) + "|SysRef=";
        }
        #endif

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("|SysRef=", "").Replace("&", "");
        }

    
        #if REPEAT // built in VesselClassification.cs
        [ForeignKey("VesselFK")]
        [InverseProperty("VesselClassificationVesselFKs")]
        public virtual Vessel VesselVesselFK { get { return this.VesselFK < 1 ? null : (_VesselVesselFK ?? (_VesselVesselFK = DTO.Vessel_X("SELECT * FROM tbVessel WHERE EntryID = " + this.VesselFK.ToString()).FirstOrDefault())); } }
        [ForeignKey("VesselClassFK")]
        [InverseProperty("VesselClassificationVesselClassFKs")]
        public virtual VesselClass VesselClassVesselClassFK { get { return this.VesselClassFK < 1 ? null : (_VesselClassVesselClassFK ?? (_VesselClassVesselClassFK = DTO.VesselClass_X("SELECT * FROM tbVesselClass WHERE EntryID = " + this.VesselClassFK.ToString()).FirstOrDefault())); } }
        #endif
    
        public static string SysDataSP { private get {return _SysDataSP;} set{_SysDataSP = value;} }

        #if REPEAT // built in VesselClassification.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + "SEARCH @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@Session=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VesselClassification.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + "SEARCH @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@Session=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ", @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VesselClassification.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + "SEARCH @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@Session=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ", @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VesselClassification.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + "SEARCH @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@Session=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ", @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in VesselClassification.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + "SEARCH @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@Session=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ", @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselClassification_Search
    {
        private string _SysDataSP = "vessel_classification_";
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselFK")]
        public int? VesselFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselClassFK")]
        public int? VesselClassFK_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStarted")]
        public DateTime? DateStarted_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStopped")]
        public DateTime? DateStopped_1 { get; set; }


        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "VesselFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselFK")]
        public int? VesselFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "VesselClassFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselClassFK")]
        public int? VesselClassFK_2 { get; set; }

        [DataType(DataType.Date)]
         [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStarted")]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2 { get; set; }


        [DataType(DataType.Date)]
         [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStopped")]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStopped_2 { get; set; }

        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in VesselClassification_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + "SEARCH @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@Session=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (!VesselFK_1.HasValue ? "" : ", @VesselFK_1=" + Utils.valNull(VesselFK_1.ToString(), true)) + (!VesselFK_2.HasValue ? "" : ", @VesselFK_2=" + Utils.valNull(VesselFK_2.ToString(), true)) + (!VesselClassFK_1.HasValue ? "" : ", @VesselClassFK_1=" + Utils.valNull(VesselClassFK_1.ToString(), true)) + (!VesselClassFK_2.HasValue ? "" : ", @VesselClassFK_2=" + Utils.valNull(VesselClassFK_2.ToString(), true)) + (!DateStarted_1.HasValue ? "" : ", @DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1))) + (!DateStarted_2.HasValue ? "" : ", @DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2))) + (!DateStopped_1.HasValue ? "" : ", @DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1))) + (!DateStopped_2.HasValue ? "" : ", @DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)));
        }
        #endif
    }
}
