/*
 * Search form model for hotel room amenities that holds optional start and end bounds for each
 * field and turns the bounds that are set into a stored procedure call. Fields ending in _1 are
 * range starts and fields ending in _2 are range ends. GenericCompare checks each end against its
 * start. Search builds an EXEC string for the procedure named by SysDataSP, with the current user
 * and session first and then named parameters for the values present.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from model binding means a form post leaves the procedure name at its
    /// default.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class HotelRoomAmenity_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "HotelRoomFK")]
        public int? HotelRoomFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "HotelAmenityFK")]
        public int? HotelAmenityFK_1 { get; set; }

        [Display(Name = "DateSupplied")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DateSupplied_1 { get; set; }

        [Display(Name = "DateRemoved")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DateRemoved_1 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        /// <summary>
        /// End of the EntryID range. GenericCompare rejects an end lower than EntryID_1, e.g. a
        /// start of 3 with an end of 1 fails, while 3 to 3 passes.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "HotelRoomFK")]
        [GenericCompare(CompareToPropertyName = "HotelRoomFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? HotelRoomFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "HotelAmenityFK")]
        [GenericCompare(CompareToPropertyName = "HotelAmenityFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? HotelAmenityFK_2 { get; set; }

        /// <summary>
        /// Checked against DateSupplied_1, so an end date earlier than the start date fails
        /// validation.
        /// </summary>
        [Display(Name = "DateSupplied")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "DateSupplied_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateSupplied_2 { get; set; }

        [Display(Name = "DateRemoved")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "DateRemoved_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRemoved_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }

        /// <summary>
        /// This field belongs to each instance, unlike the static field on HotelRoomAmenity, so
        /// setting it affects only this search object.
        /// </summary>
        private string _SysDataSP = "HotelRoomAmenity_X2";
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        public string Search()
        {
            return "EXEC dbo." + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") + (HotelRoomFK_1.HasValue ? ", @HotelRoomFK_1 = " + Utils.valNull(HotelRoomFK_1.ToString(), true) : "") + (HotelRoomFK_2.HasValue ? ", @HotelRoomFK_2 = " + Utils.valNull(HotelRoomFK_2.ToString(), true) : "") + (HotelAmenityFK_1.HasValue ? ", @HotelAmenityFK_1 = " + Utils.valNull(HotelAmenityFK_1.ToString(), true) : "") + (HotelAmenityFK_2.HasValue ? ", @HotelAmenityFK_2 = " + Utils.valNull(HotelAmenityFK_2.ToString(), true) : "") + (DateSupplied_1.HasValue ? ", @DateSupplied_1 = " + Utils.valNull(Utils.ToDateString(DateSupplied_1)) : "") + (DateSupplied_2.HasValue ? ", @DateSupplied_2 = " + Utils.valNull(Utils.ToDateString(DateSupplied_2)) : "") + (DateRemoved_1.HasValue ? ", @DateRemoved_1 = " + Utils.valNull(Utils.ToDateString(DateRemoved_1)) : "") + (DateRemoved_2.HasValue ? ", @DateRemoved_2 = " + Utils.valNull(Utils.ToDateString(DateRemoved_2)) : "") + (Notes_1 != null ? ", @Notes_1 = " + Utils.valNull(Notes_1) : "");
        }
    }
}
