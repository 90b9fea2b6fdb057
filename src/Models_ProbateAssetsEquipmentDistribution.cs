using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models

{
    using System;
    using static ErpWeb.Services.Models.DTO;

#pragma warning disable 0105
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
#pragma warning restore 0105


    using ErpWeb.Services.MyCode;

    public partial class ProbateAssetsEquipment_Search
    {
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("EntryID"))]
        public int? EntryID_1 { get; set; }

        
		///<summary>
		/// Probate
		///</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("ProbateFK"))]
        public int? ProbateFK_1 { get; set; }

		///<summary>
		/// Equipment
		///</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("EquipmentFK"))]
        public int? EquipmentFK_1 { get; set; }

		///<summary>
		/// Address Location
		///</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("AddressLocationFK"))]
        public int? AddressLocationFK_1 { get; set; }

        
		///<summary>
		/// Current Valuation
		///</summary>
        [Display(Name = ("CurrentValuation"))]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CurrentValuation_1 { get; set; }

		///<summary>
		/// Notes
		///</summary>
        [MaxLength(250)]
        [Display(Name = ("Notes"))]
        public string Notes_1 { get; set; }

		///<summary>
		/// Probate Attachment
		///</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("ProbateAttachmentFK"))]
        public int? ProbateAttachmentFK_1 { get; set; }



        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("EntryID"))]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

		///<summary>
		/// Probate
		///</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("ProbateFK"))]
        [GenericCompare(CompareToPropertyName = "ProbateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ProbateFK_2 { get; set; }

		///<summary>
		/// Equipment
		///</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("EquipmentFK"))]
        [GenericCompare(CompareToPropertyName = "EquipmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EquipmentFK_2 { get; set; }

		///<summary>
		/// Address Location
		///</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("AddressLocationFK"))]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressLocationFK_2 { get; set; }

		///<summary>
		/// Current Valuation
		///</summary>
        [Display(Name = ("CurrentValuation"))]
        [GenericCompare(CompareToPropertyName = "CurrentValuation_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? CurrentValuation_2 { get; set; }

		///<summary>
		/// Notes
		///</summary>
        [MaxLength(250)]
        [Display(Name = ("Notes"))]
        public string Notes_2 { get; set; }

		///<summary>
		/// Probate Attachment
		///</summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("ProbateAttachmentFK"))]
        [GenericCompare(CompareToPropertyName = "ProbateAttachmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ProbateAttachmentFK_2 { get; set; }

        #if REPEAT // built in ProbateAssetsEquipment_Search.cs
        public string SysDataSP { private get; set; } = "dboSp_ProbateAssetsEquipmentDistribution_AddEditSearchList_";
        #endif
        public string Search()
        {
            return "Exec " + SysDataSP + "Search "
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                    + (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                    + (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
				    
                    + (ProbateFK_1 == null ? "" : ", @ProbateFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ProbateFK_1.ToString(), true))
                    + (ProbateFK_2 == null ? "" : ", @ProbateFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ProbateFK_2.ToString(), true))
                    + (EquipmentFK_1 == null ? "" : ", @EquipmentFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EquipmentFK_1.ToString(), true))
                    + (EquipmentFK_2 == null ? "" : ", @EquipmentFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EquipmentFK_2.ToString(), true))
                    + (AddressLocationFK_1 == null ? "" : ", @AddressLocationFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_1.ToString(), true))
                    + (AddressLocationFK_2 == null ? "" : ", @AddressLocationFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_2.ToString(), true))
                    + (CurrentValuation_1 == null ? "" : ", @CurrentValuation_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CurrentValuation_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (CurrentValuation_2 == null ? "" : ", @CurrentValuation_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CurrentValuation_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                    + (Notes_1 == null ? "" : ", @Notes = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
                    + (ProbateAttachmentFK_1 == null ? "" : ", @ProbateAttachmentFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ProbateAttachmentFK_1.ToString(), true))
                    + (ProbateAttachmentFK_2 == null ? "" : ", @ProbateAttachmentFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ProbateAttachmentFK_2.ToString(), true));
        }
    }

    [Table("tbProbateAssetsEquipmentDistribution", Schema = "dbo")]
    public partial class ProbateAssetsEquipmentDistribution
    {
        #region Model

        private int _EntryID;
		/// <summary>
		/// Id
		/// </summary>
		[Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("Id"))]
        public int EntryID
        {
            get { return _EntryID; }
            set
            {
                _EntryID = value;
            }
        }

        private int _ProbateAssetsEquipmentFK;
		/// <summary>
		/// Probate Assets Equipment
		/// </summary>
        [Required]
        [ForeignKey("ProbateAssetsEquipmentProbateAssetsEquipmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("Probate Assets Equipment"))]
        public int ProbateAssetsEquipmentFK
        {
            get { return _ProbateAssetsEquipmentFK; }
            set
            {
                _ProbateAssetsEquipmentFK = value;
            }
        }
        private ProbateAssetsEquipment __ProbateAssetsEquipmentProbateAssetsEquipmentFK;
        [InverseProperty("ProbateAssetsEquipmentDistributionProbateAssetsEquipmentFKs")]
        [ForeignKey("ProbateAssetsEquipmentFK")]
        public virtual ProbateAssetsEquipment ProbateAssetsEquipmentProbateAssetsEquipmentFK
        {
            get
            {
                if (ProbateAssetsEquipmentFK >= 1)
                    return __ProbateAssetsEquipmentProbateAssetsEquipmentFK ?? (__ProbateAssetsEquipmentProbateAssetsEquipmentFK = DTO.ProbateAssetsEquipment_X("SELECT * FROM tbProbateAssetsEquipment WHERE EntryID = " + ProbateAssetsEquipmentFK.ToString()).FirstOrDefault());
                return null;
            }
        }

        private int _ProbateRelativesFK;
		/// <summary>
		/// Probate Relatives
		/// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("Probate Relatives"))]
        [Required]
        public int ProbateRelativesFK
        {
            get { return _ProbateRelativesFK; }
            set
            {
                _ProbateRelativesFK = value;
            }
        }
        private ProbateRelatives __ProbateRelativesProbateRelativesFK;
        [InverseProperty("ProbateAssetsEquipmentDistributionProbateRelativesFKs")]
        [ForeignKey("ProbateRelativesFK")]
        public virtual ProbateRelatives ProbateRelativesProbateRelativesFK
        {
            get
            {
                if (ProbateRelativesFK >= 1)
                    return __ProbateRelativesProbateRelativesFK ?? (__ProbateRelativesProbateRelativesFK = DTO.ProbateRelatives_X("SELECT * FROM tbProbateRelatives WHERE EntryID = " + ProbateRelativesFK.ToString()).FirstOrDefault());
                return null;
            }
        }

        private decimal _AmountDue;
		/// <summary>
		/// Amount Due
		/// </summary>
        [Required]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = ("Amount Due"))]
        public decimal AmountDue
        {
            get { return _AmountDue; }
            set
            {
                _AmountDue = value;
            }
        }

        private int? _CreatedBy;
		/// <summary>
		/// Created By
		/// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("Created By"))]
        public int? CreatedBy
        {
            get { return _CreatedBy; }
            set
            {
                _CreatedBy = value;
            }
        }

        private DateTime? _CreatedOn;
		/// <summary>
		/// Created On
		/// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = ("Created On"))]
        public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set
            {
                _CreatedOn = value;
            }
        }

        private int? _UpdatedBy;
		/// <summary>
		/// Updated By
		/// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = ("Updated By"))]
        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set
            {
                _UpdatedBy = value;
            }
        }

        private DateTime? _UpdatedOn;
		/// <summary>
		/// Updated On
		/// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = ("Updated On"))]
        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set
            {
                _UpdatedOn = value;
            }
        }

        private bool _IsDeleted;
        /// <summary>
        /// Deleted?
        /// </summary>
        [Required]
        [Display(Name = ("Deleted?"))]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set
            {
                _IsDeleted = value;
            }
        }

        private long _SysRowVersion;
		/// <summary>
		/// Sys Row Version
		/// </summary>
        [HiddenInput]
        [Display(Name = ("Sys Row Version"))]
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set
            {
                _SysRowVersion = value;
            }
        }

        private string _SysRef;
		/// <summary>
		/// Sys Ref
		/// </summary>
        [MaxLength(150)]
        [Display(Name = ("Sys Ref"))]
        public string SysRef
        {
            get { return _SysRef; }
            set
            {
                _SysRef = value;
            }
        }

        #endregion
        #region Source

        #if REPEAT // built in ProbateAssetsEquipmentDistribution.cs
        public string _ModelName { get { return "ProbateAssetsEquipmentDistribution"; } }
        public string _TableName { get { return "tbProbateAssetsEquipmentDistribution"; } }
        public string _SelectSQL { get { return "SELECT ID AS EntryID, *, ISNULL((SELECT SUM(ISNULL(Amount, 0)) FROM tdProbateAssetsEquipmentDistributionPaid ChildTable WHERE IsDeleted = 0 AND ChildTable.ProbateAssetsEquipmentDistributionFK = Entry.ID), 0.00) 'AmountPaid' FROM [tbProbateAssetsEquipmentDistribution] Entry"; } }
        #endif

        #if REPEAT // built in ProbateAssetsEquipmentDistribution.cs
        public override string ToString() { return ToStringUrlParameters(false).Replace("&ProbateAssetsEquipmentProbateAssetsEquipmentFK.", "&TypeName.").Replace("&ProbateRelativesProbateRelativesFK.", "&TypeName.").Replace(this._ModelName + ".", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&ProbateAssetsEquipmentProbateAssetsEquipmentFK.", "&TypeName.").Replace("&ProbateRelativesProbateRelativesFK.", "&TypeName.").Replace("&AddressLocation.", "&TypeName.").Replace("modelName=Proposed", "modelName=Distribution").Replace(this._ModelName + ".", ""); }
        #endif
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&modelName=" + this._ModelName
                + (EntryID < 1 ? "&EntryID=-1" : "&EntryID=" + EntryID.ToString() + "&")

				+ (ProbateAssetsEquipmentFK < 1 ? "" : (withParents ? "&ProbateAssetsEquipmentProbateAssetsEquipmentFK." + this.ProbateAssetsEquipmentProbateAssetsEquipmentFK.ToStringUrlParameters(withParents) + "&" : "&ProbateAssetsEquipmentFK=" + ProbateAssetsEquipmentFK.ToString() + "&"))
				+ (ProbateRelativesFK < 1 ? "" : (withParents ? "&ProbateRelativesProbateRelativesFK." + this.ProbateRelativesProbateRelativesFK.ToStringUrlParameters(withParents) + "&" : "&ProbateRelativesFK=" + ProbateRelativesFK.ToString() + "&"))
				+ (AmountDue == 0 ? "&AmountDue=" : "&AmountDue=" + AmountDue.ToString() + "&")
				+ (CreatedBy == null ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "&")
				+ (CreatedOn == null ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "&")
				+ (UpdatedBy == null ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "&")
				+ (UpdatedOn == null ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "&")
				+ "&IsDeleted = " + IsDeleted.ToString()
				+ "&SysRowVersion = " + SysRowVersion.ToString() + "&"
				+ (string.IsNullOrEmpty(SysRef) ? "&SysRef=&" : "&SysRef=" + SysRef + "&")
				+ "&"
				;
        }
        #if REPEAT // built in ProbateAssetsEquipmentDistribution.cs
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("&ProbateAssetsEquipment.", "").Replace("&", "").Replace(this._ModelName + ".", ""); }
        #endif

        #endregion
        #region DBEntities

        public static string SysDataSP { private get; set; } = "dboSp_ProbateAssetsEquipmentDistribution_AddEditSearchList_";
        #if REPEAT // built in ProbateAssetsEquipmentDistribution.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + "All " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + "All " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID_1 = "+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + "All " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID_2 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + "All " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID_2 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + "All " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID_1 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #endregion
    }


}
