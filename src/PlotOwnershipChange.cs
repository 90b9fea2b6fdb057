namespace ErpWeb.Services.Models
{
    using System.Linq;
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Web.Mvc;

    [Table("tbPlotOwnershipChange", Schema = "dbo")]
    public partial class PlotOwnershipChange
    {
        public PlotOwnershipChange()
        {
        }

        #region Fields

        #region conv

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [ForeignKey("PlotPlotFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Plot")]
        [Required]
        public int PlotFK { get; set; }

        [Display(Name = "Date Submitted")]
        [Required]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime DateSubmitted { get; set; }


        [Display(Name = "Date Completed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateCompleted { get; set; }

        [MaxLength(800)]
        [DataType(DataType.MultilineText)]
        [Display(Name = "Notes")]
        public string Notes { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Bill Details")]
        public int? BillDetailsFK { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Applicant")]
        [Required]
        public int Applicant { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Ownership Change Type")]
        public int? OwnershipChangeTypeFK { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Required]
        [Display(Name = "Tenor Start Date")]
        public DateTime TenorStartDate { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Tenor End Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TenorEndDate { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Consideration Amount")]
        [DataType(DataType.Currency)]
        [Required]
        public decimal ConsiderationAmount { get; set; }

        [Display(Name = "Property Usage")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int PropertyUsageFK { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]

        [HiddenInput]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        // Columns read by BusinessLogic.NoncorporateOccupation-PlotOwnershipChange.cs that no file declared.
        public DateTime RegistrationDate { get; set; }
        public DateTime ChangeDate { get; set; }
        public string Comment { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Rental Rate")]
        public int? RentalRateFK { get; set; }

        [Display(Name = "Currency")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK { get; set; }

        #endregion conv
        #endregion Fields



        #region Methods
        public string _ModelName => "PlotOwnershipChange";
        public string _TableName => "tbPlotOwnershipChange";
        public string _SelectSQL => @"SELECT EntryID,PlotFK,DateSubmitted,DateCompleted,Notes,BillDetailsFK,Applicant,OwnershipChangeTypeFK,TenorStartDate,TenorEndDate,ConsiderationAmount,PropertyUsageFK,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef,RentalRateFK,CurrencyFK
 FROM tbPlotOwnershipChange";
        #if REPEAT // built in PlotEncumberanceDetails_Search-PlotOwnershipChange.cs
        public override string ToString() => ToStringUrlParameters().Replace(@"PlotOwnershipChange?", "").Replace(@"PlotOwnershipChangeRowTitle?", "").Replace(@"&", "");
        #endif

        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents)
            .Replace(@"PlotOwnershipChange?", "")
            .Replace(@"PlotOwnershipChangeRowTitle?", "")
            .Replace(@"=", @""": """)
            .Replace(@"&", @""", """)
            .Replace(@"Row", @""", """);

        public string ToStringUrlParameters(bool withParents = false) => "PlotOwnershipChange?"
                + (EntryID < 1 ? "" : "&EntryID=" + this.EntryID + @"&")
                + (this.PlotFK < 1 ? "" : (withParents
                    ? "&PlotPlotFK=" + this.PlotPlotFK.ToStringUrlParameters(withParents) + @"&"
                    : "&PlotFK=" + this.PlotFK + @"&"))
                + "DateSubmitted=" + this.DateSubmitted + @"&"
                + (this.DateCompleted == null ? "" : "&DateCompleted=" + this.DateCompleted + @"&")
                + (string.IsNullOrEmpty(this.Notes) ? "" : "&Notes=" + Notes + @"&")
                + (!this.BillDetailsFK.HasValue ? "" : (withParents
                    ? "&BillDetailsBillDetailsFK=" + this.BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + @"&"
                    : "&BillDetailsFK=" + this.BillDetailsFK + @"&"))                
                + (this.Applicant < 1 ? "" : (withParents
                    ? "&CustomerApplicant=" + this.CustomerApplicant.ToStringUrlParameters(withParents) + @"&"
                    : "&Applicant=" + this.Applicant + @"&"))
                + (!this.OwnershipChangeTypeFK.HasValue ? "" : (withParents
                    ? "&OwnershipChangeTypeOwnershipChangeTypeFK=" + this.OwnershipChangeTypeOwnershipChangeTypeFK.ToStringUrlParameters(withParents) + @"&"
                    : "&OwnershipChangeTypeFK=" + this.OwnershipChangeTypeFK + @"&"))                
				+ "TenorStartDate=" + this.TenorStartDate + @"&"
                + (this.TenorEndDate == null ? "" : "&TenorEndDate=" + this.TenorEndDate + @"&")                
				+ (this.ConsiderationAmount == 0 ? "" : "&ConsiderationAmount=" + this.ConsiderationAmount + @"&")
                + (this.PropertyUsageFK < 1 ? "" : (withParents
                    ? "&PropertyUsagePropertyUsageFK=" + this.PropertyUsagePropertyUsageFK.ToStringUrlParameters(withParents) + @"&"
                    : "&PropertyUsageFK=" + this.PropertyUsageFK + @"&"))                
                + (this.CreatedBy == null ? "" : "&CreatedBy=" + this.CreatedBy + @"&")
                + (this.CreatedOn == null ? "" : "&CreatedOn=" + this.CreatedOn + @"&")
                + (this.UpdatedBy == null ? "" : "&UpdatedBy=" + this.UpdatedBy + @"&")
                + (this.UpdatedOn == null ? "" : "&UpdatedOn=" + this.UpdatedOn + @"&")                
                + "IsDeleted=" + this.IsDeleted + @"&"                
				+ "SysRowVersion=" + this.SysRowVersion + @"&"
                + (string.IsNullOrEmpty(this.SysRef) ? "" : "&SysRef=" + SysRef + @"&")
                + (!this.RentalRateFK.HasValue ? "" : (withParents
                    ? "&RentalRateRentalRateFK=" + this.RentalRateRentalRateFK.ToStringUrlParameters(withParents) + @"&"
                    : "&RentalRateFK=" + this.RentalRateFK + @"&"))                
                + (!this.CurrencyFK.HasValue ? "" : (withParents
                    ? "&CurrencyCurrencyFK=" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + @"&"
                    : "&CurrencyFK=" + this.CurrencyFK + @"&"))                
                + "PlotOwnershipChangeRowTitle=";

        #if REPEAT // built in PlotEncumberanceDetails_Search-PlotOwnershipChange.cs
        public string ToStringUrl() => ToStringUrlParameters().Replace(@"PlotOwnershipChange?", "").Replace("PlotOwnershipChangeRowTitle=", "").Replace(@"&", "");
        #endif
        #endregion methods

        #region methods multiples
        //One
        #region PlotBuildingPlotOwnershipChangeFKs
        public virtual async Task<ICollection<PlotBuilding>> PlotBuildingPlotOwnershipChangeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = "and " + sqlFilter;
            }

            List<PlotBuilding> childTable = await DTO.PlotBuilding(new PlotBuilding()._SelectSQL
                        + " where PlotOwnershipChangeFK=" + this.EntryID
                        + sqlFilter
                        + " order by SysRowVersion desc");

            return childTable;
        }
        #endregion PlotBuildingPlotOwnershipChangeFKs

        #region PlotOwnershipByRelativesPlotOwnershipChangeFKs
        public virtual async Task<ICollection<PlotOwnershipByRelatives>> PlotOwnershipByRelativesPlotOwnershipChangeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = "and " + sqlFilter;
            }

            List<PlotOwnershipByRelatives> childTable = await DTO.PlotOwnershipByRelatives(new PlotOwnershipByRelatives()._SelectSQL
                        + " where PlotOwnershipChangeFK=" + this.EntryID
                        + sqlFilter
                        + " order by SysRowVersion desc");

            return childTable;
        }
        #endregion PlotOwnershipByRelativesPlotOwnershipChangeFKs

        #region PlotOwnerShipChangeAttachmentPlotOwnerShipChangeFKs
        public virtual async Task<ICollection<PlotOwnerShipChangeAttachment>> PlotOwnerShipChangeAttachmentPlotOwnerShipChangeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = "and " + sqlFilter;
            }

            List<PlotOwnerShipChangeAttachment> childTable = await DTO.PlotOwnerShipChangeAttachment(new PlotOwnerShipChangeAttachment()._SelectSQL
                        + " where PlotOwnershipChangeFK=" + this.EntryID
                        + sqlFilter
                        + " order by SysRowVersion desc");

            return childTable;
        }
        #endregion PlotOwnerShipChangeAttachmentPlotOwnerShipChangeFKs

        #region PlotOwnershipChangeFromPlotOwnershipChangeFKs
        public virtual async Task<ICollection<PlotOwnershipChangeFrom>> PlotOwnershipChangeFromPlotOwnershipChangeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = "and " + sqlFilter;
            }

            List<PlotOwnershipChangeFrom> childTable = await DTO.PlotOwnershipChangeFrom(new PlotOwnershipChangeFrom()._SelectSQL
                        + " where PlotOwnershipChangeFK=" + this.EntryID
                        + sqlFilter
                        + " order by SysRowVersion desc");

            return childTable;
        }
        #endregion PlotOwnershipChangeFromPlotOwnershipChangeFKs

        #region PlotOwnerShipChangeProcessingPlotOwnerShipChangeFKs
        public virtual async Task<ICollection<PlotOwnerShipChangeProcessing>> PlotOwnerShipChangeProcessingPlotOwnerShipChangeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = "and " + sqlFilter;
            }

            List<PlotOwnerShipChangeProcessing> childTable = await DTO.PlotOwnerShipChangeProcessing(new PlotOwnerShipChangeProcessing()._SelectSQL
                        + " where PlotOwnershipChangeFK=" + this.EntryID
                        + sqlFilter
                        + " order by SysRowVersion desc");

            return childTable;
        }
        #endregion PlotOwnerShipChangeProcessingPlotOwnerShipChangeFKs

        #region PlotOwnerShipChangeProcessingExceptionPlotOwnerShipChangeFKs
        public virtual async Task<ICollection<PlotOwnerShipChangeProcessingException>> PlotOwnerShipChangeProcessingExceptionPlotOwnerShipChangeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = "and " + sqlFilter;
            }

            List<PlotOwnerShipChangeProcessingException> childTable = await DTO.PlotOwnerShipChangeProcessingException(new PlotOwnerShipChangeProcessingException()._SelectSQL
                        + " where PlotOwnershipChangeFK=" + this.EntryID
                        + sqlFilter
                        + " order by SysRowVersion desc");

            return childTable;
        }
        #endregion PlotOwnerShipChangeProcessingExceptionPlotOwnerShipChangeFKs

        #region PlotOwnershipChangeToPlotOwnershipChangeFKs
        public virtual async Task<ICollection<PlotOwnershipChangeTo>> PlotOwnershipChangeToPlotOwnershipChangeFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");

            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = "and " + sqlFilter;
            }

            List<PlotOwnershipChangeTo> childTable = await DTO.PlotOwnershipChangeTo(new PlotOwnershipChangeTo()._SelectSQL
                        + " where PlotOwnershipChangeFK=" + this.EntryID
                        + sqlFilter
                        + " order by SysRowVersion desc");

            return childTable;
        }
        #endregion PlotOwnershipChangeToPlotOwnershipChangeFKs

        //Many
        #region PlotPlotFK
        private Plot _PlotPlotFK;

        [ForeignKey("PlotFK")]
        [InverseProperty("PlotOwnershipChangePlotFKs")]
        public virtual Plot PlotPlotFK
        {
            get
            {
                if (this.PlotFK < 1)
                {
                    return null;
                }

                if (_PlotPlotFK == null)
                {
                    _PlotPlotFK = DTO.Plot_X(new Plot()._SelectSQL + " where EntryID=" + this.PlotFK).FirstOrDefault();
                }

                return _PlotPlotFK;
            }
        }
        #endregion PlotPlotFK

        #region BillDetailsBillDetailsFK
        private BillDetails _BillDetailsBillDetailsFK;

        [ForeignKey("BillDetailsFK")]
        [InverseProperty("PlotOwnershipChangeBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                if (!this.BillDetailsFK.HasValue)
                {
                    return null;
                }

                if (_BillDetailsBillDetailsFK == null)
                {
                    _BillDetailsBillDetailsFK = DTO.BillDetails_X(new BillDetails()._SelectSQL + " where EntryID=" + this.BillDetailsFK).FirstOrDefault();
                }

                return _BillDetailsBillDetailsFK;
            }
        }
        #endregion BillDetailsBillDetailsFK

        #region CustomerApplicant
        private Customer _CustomerApplicant;

        [ForeignKey("Applicant")]
        [InverseProperty("PlotOwnershipChangeApplicants")]
        public virtual Customer CustomerApplicant
        {
            get
            {
                if (this.Applicant < 1)
                {
                    return null;
                }

                if (_CustomerApplicant == null)
                {
                    _CustomerApplicant = DTO.Customer_X(new Customer()._SelectSQL + " where EntryID=" + this.Applicant).FirstOrDefault();
                }

                return _CustomerApplicant;
            }
        }
        #endregion CustomerApplicant

        #region OwnershipChangeTypeOwnershipChangeTypeFK
        private OwnershipChangeType _OwnershipChangeTypeOwnershipChangeTypeFK;

        [ForeignKey("OwnershipChangeTypeFK")]
        [InverseProperty("PlotOwnershipChangeOwnershipChangeTypeFKs")]
        public virtual OwnershipChangeType OwnershipChangeTypeOwnershipChangeTypeFK
        {
            get
            {
                if (!this.OwnershipChangeTypeFK.HasValue)
                {
                    return null;
                }

                if (_OwnershipChangeTypeOwnershipChangeTypeFK == null)
                {
                    _OwnershipChangeTypeOwnershipChangeTypeFK = DTO.OwnershipChangeType_X(new OwnershipChangeType()._SelectSQL + " where EntryID=" + this.OwnershipChangeTypeFK).FirstOrDefault();
                }

                return _OwnershipChangeTypeOwnershipChangeTypeFK;
            }
        }
        #endregion OwnershipChangeTypeOwnershipChangeTypeFK

        #region PropertyUsagePropertyUsageFK
        private PropertyUsage _PropertyUsagePropertyUsageFK;

        [ForeignKey("PropertyUsageFK")]
        [InverseProperty("PlotOwnershipChangePropertyUsageFKs")]
        public virtual PropertyUsage PropertyUsagePropertyUsageFK
        {
            get
            {
                if (this.PropertyUsageFK < 1)
                {
                    return null;
                }

                if (_PropertyUsagePropertyUsageFK == null)
                {
                    _PropertyUsagePropertyUsageFK = DTO.PropertyUsage_X(new PropertyUsage()._SelectSQL + " where EntryID=" + this.PropertyUsageFK).FirstOrDefault();
                }

                return _PropertyUsagePropertyUsageFK;
            }
        }
        #endregion PropertyUsagePropertyUsageFK

        #region RentalRateRentalRateFK
        private RentalRate _RentalRateRentalRateFK;

        [ForeignKey("RentalRateFK")]
        [InverseProperty("PlotOwnershipChangeRentalRateFKs")]
        public virtual RentalRate RentalRateRentalRateFK
        {
            get
            {
                if (!this.RentalRateFK.HasValue)
                {
                    return null;
                }

                if (_RentalRateRentalRateFK == null)
                {
                    _RentalRateRentalRateFK = DTO.RentalRate_X(new RentalRate()._SelectSQL + " where EntryID=" + this.RentalRateFK).FirstOrDefault();
                }

                return _RentalRateRentalRateFK;
            }
        }
        #endregion RentalRateRentalRateFK

        #region CurrencyCurrencyFK
        private Currency _CurrencyCurrencyFK;

        [ForeignKey("CurrencyFK")]
        [InverseProperty("PlotOwnershipChangeCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                if (!this.CurrencyFK.HasValue)
                {
                    return null;
                }

                if (_CurrencyCurrencyFK == null)
                {
                    _CurrencyCurrencyFK = DTO.Currency_X(new Currency()._SelectSQL + " where EntryID=" + this.CurrencyFK).FirstOrDefault();
                }

                return _CurrencyCurrencyFK;
            }
        }
        #endregion CurrencyCurrencyFK

        #endregion methods multiples


        #region Sys Tables SP
        #region Sys Data table SP

        private static string _SysDataSP = "[dbo].[sp_PlotOwnershipChange]";

        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        #if REPEAT // built in PlotEncumberanceDetails_Search-PlotOwnershipChange.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            => "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in PlotEncumberanceDetails_Search-PlotOwnershipChange.cs
        public static string RowFirst(int id, string search = "") => "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", '" + "F', " + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in PlotEncumberanceDetails_Search-PlotOwnershipChange.cs
        public static string RowLast(int id, string search = "") => "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", '" + "l', " + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in PlotEncumberanceDetails_Search-PlotOwnershipChange.cs
        public static string RowPrevious(int id, string search = "") => "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", '" + "p', " + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in PlotEncumberanceDetails_Search-PlotOwnershipChange.cs
        public static string RowNext(int id, string search = "") => "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', " + Utils.valNull(search) + ", '" + "n', " + id.ToString(CultureInfo.InvariantCulture);
        #endif
        #endregion Sys Data table SP
        #endregion Sys Tables SP
    }
}
