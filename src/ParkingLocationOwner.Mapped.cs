using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table(@"tbParkingLocationOwner", Schema = "dbo")]
    public partial class ParkingLocationOwner
    {
        #region simple properties

        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [Display(Name = "Parking Location")]
        [ForeignKey("ParkingLocationParkingLocationFK")]
        public int ParkingLocationFK { get; set; }

        [Display(Name = "Owner Manager")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int OwnerManager { get; set; }

        [Required]
        [Display(Name = "Ownership Start Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime OwnershipStartDate { get; set; }

        [Display(Name = "Ownership End Date")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? OwnershipEndDate { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        #endregion


        #region common properties

        public string _ModelName
        {
            get
            {
                return @"ParkingLocationOwners";
            }
        }

        public string _TableName
        {
            get
            {
                return @"tbParkingLocationOwner";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return @" SELECT EntryID, ParkingLocationFK, OwnerManager, OwnershipStartDate, OwnershipEndDate, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM tbParkingLocationOwner A ";
            }
        }

        #endregion

        #region ToString, ToUrlParameters & jQuery ToStringJson methods

        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace(@"\", "").Replace("\"", "\\\"").Replace(" ?", "");
        }

        #if REPEAT // built in ParkingLocationOwner.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(@"\", "").Replace("\"", "\\\"").Replace("&", "%26").Replace(",", "%2C").Replace(":", "%3A");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"?" + (    (EntryID < 1 ? "" : @"EntryID_1=" + EntryID.ToString() + @"&") +
        (ParkingLocationFK < 1 ? "" : (withParents ? @"ParkingLocationParkingLocationFK=" + ParkingLocationParkingLocationFK.ToStringUrlParameters(withParents) + @"&" : @"ParkingLocationFK_1=" + ParkingLocationFK.ToString() + @"&")) +
        (OwnerManager < 1 ? "" : (withParents ? @"CustomerOwnerManager=" + CustomerOwnerManager.ToStringUrlParameters(withParents) + @"&" : @"OwnerManager_1=" + OwnerManager.ToString() + @"&")) +
        @"OwnershipStartDate_1=" + OwnershipStartDate + @"&" +
        (OwnershipEndDate == null ? "" : @"OwnershipEndDate_1=" + OwnershipEndDate + @"&") +
        (CreatedBy == null ? "" : @"CreatedBy_1=" + CreatedBy + @"&") +
        (CreatedOn == null ? "" : @"CreatedOn_1=" + CreatedOn + @"&") +
        (UpdatedBy == null ? "" : @"UpdatedBy_1=" + UpdatedBy + @"&") +
        (UpdatedOn == null ? "" : @"UpdatedOn_1=" + UpdatedOn + @"&") +
        @"IsDeleted_1=" + IsDeleted + @"&" +
        @"SysRowVersion_1=" + SysRowVersion + @"&" +
        (String.IsNullOrEmpty(SysRef) ? "" : @"SysRef_1=" + SysRef + @"&") +
        "");
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace(@" ?", "").Replace(" ?", "").Replace("&", "");
        }

        #endregion

        #region parent(s)

        private ParkingLocation _parkingLocationParkingLocationFK;

        private Customer _customerOwnerManager;

        #if REPEAT // built in ParkingLocationOwner.cs
        [ForeignKey("ParkingLocationFK")]
        [InverseProperty("ParkingLocationOwnerParkingLocationFKs")]
        public virtual ParkingLocation ParkingLocationParkingLocationFK
        {
            get
            {
                return (ParkingLocationFK < 1) ? null : (_parkingLocationParkingLocationFK ?? (_parkingLocationParkingLocationFK = DTO.ParkingLocation_X(@"SELECT * FROM tbParkingLocation WHERE EntryID=" + ParkingLocationFK.ToString()).FirstOrDefault()));
            }
        }
        #endif

        #if REPEAT // built in ParkingLocationOwner.cs
        [ForeignKey("OwnerManager")]
        [InverseProperty("ParkingLocationOwnerOwnerManagers")]
        public virtual Customer CustomerOwnerManager
        {
            get
            {
                return (OwnerManager < 1) ? null : (_customerOwnerManager ?? (_customerOwnerManager = DTO.Customer_X(@"SELECT * FROM tbCustomer WHERE EntryID=" + OwnerManager.ToString()).FirstOrDefault()));
            }
        }
        #endif

        #endregion

        #region Get Methods - ALL, RowFirst, RowLast, RowPrevious, RowNext

        private static string _sysDataSP = @"_SysFk_ParkingLocationOwners";

        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"exec " + SysDataSP + @" "
            + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", "
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @", "
            + Utils.valNull(search) + @", "
            + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", "
            + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" "
            + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", "
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @", "
            + Utils.valNull(search) + @", "
            + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" "
            + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", "
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @", "
            + Utils.valNull(search) + @", "
            + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" "
            + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", "
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @", "
            + Utils.valNull(search) + @", "
            + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" "
            + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", "
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @", "
            + Utils.valNull(search) + @", "
            + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
    }

    // search custom class for "SEARCH" pages

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ParkingLocationOwner_Search
    {
        #region constructor

        public ParkingLocationOwner_Search()
        {
        }

        #endregion

        #region properties (list)

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "ParkingLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ParkingLocationFK_1 { get; set; }

        [Display(Name = "ParkingLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParkingLocationFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> ParkingLocationFK_2 { get; set; }

        [Display(Name = "OwnerManager")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> OwnerManager_1 { get; set; }

        [Display(Name = "OwnerManager")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "OwnerManager_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> OwnerManager_2 { get; set; }

        [Display(Name = "OwnershipStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> OwnershipStartDate_1 { get; set; }

        [Display(Name = "OwnershipStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "OwnershipStartDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<System.DateTime> OwnershipStartDate_2 { get; set; }

        [Display(Name = "OwnershipEndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> OwnershipEndDate_1 { get; set; }

        [Display(Name = "OwnershipEndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "OwnershipEndDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<System.DateTime> OwnershipEndDate_2 { get; set; }

        #endregion


        private string _sysDataSP = @"_SysFk_ParkingLocationOwners";

        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        #region properties (searching/paging)

        public string Search()
        {
            return @"exec " + SysDataSP + @" " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
        @", " + Utils.valNull(EntryID_1?.ToString(), true) +
        @", " + Utils.valNull(EntryID_2?.ToString(), true) +
        @", " + Utils.valNull(ParkingLocationFK_1?.ToString(), true) +
        @", " + Utils.valNull(ParkingLocationFK_2?.ToString(), true) +
        @", " + Utils.valNull(OwnerManager_1?.ToString(), true) +
        @", " + Utils.valNull(OwnerManager_2?.ToString(), true) +
        @", " + Utils.valNull(Utils.ToDateString(OwnershipStartDate_1)) +
        @", " + Utils.valNull(Utils.ToDateString(OwnershipStartDate_2)) +
        @", " + Utils.valNull(Utils.ToDateString(OwnershipEndDate_1)) +
        @", " + Utils.valNull(Utils.ToDateString(OwnershipEndDate_2));
        }

        #endregion
    }
}
