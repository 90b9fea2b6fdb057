using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// The model binder never fills SysDataSP from request data. The procedure name therefore comes
    /// only from the field initializer or from code that sets the property.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = nameof(SysDataSP))]
    public partial class FsTrans_Search
    {
        /// <summary>
        /// The MVC default model binder needs a parameterless constructor to create this model.
        /// </summary>
        public FsTrans_Search() { }

        

        /// <summary>
        /// The pattern is matched against the value's text, so a negative number such as -5 fails
        /// it.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        
        /// <summary>
        /// Edit fields also use day, abbreviated month, year. Changing this pattern changes the
        /// text the form posts back.
        /// </summary>
        [Display(Name = "TransDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1 { get; set; }

        
        [Display(Name = "TransAmount")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TransAmount_1 { get; set; }

        
        [Display(Name = "FsVehicleFk")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FsVehicleFk_1 { get; set; }

        
        [Display(Name = "FsCardFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FsCardFK_1 { get; set; }

        
        [Display(Name = "FsPosFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FsPosFK_1 { get; set; }

        
        [Display(Name = "Lat")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        public decimal? Lat_1 { get; set; }

        
        [Display(Name = "Lng")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        public decimal? Lng_1 { get; set; }

        
        /// <summary>
        /// The end value is checked against the start property named here. Renaming EntryID_1
        /// without updating this string silently breaks the check.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        
        [Display(Name = "TransDate")]
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TransDate_2 { get; set; }

        
        [Display(Name = "TransAmount")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? TransAmount_2 { get; set; }

        
        [Display(Name = "FsVehicleFk")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FsVehicleFk_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FsVehicleFk_2 { get; set; }

        
        [Display(Name = "FsCardFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FsCardFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FsCardFK_2 { get; set; }

        
        [Display(Name = "FsPosFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FsPosFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FsPosFK_2 { get; set; }

        
        [Display(Name = "Lat")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Lat_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Lat_2 { get; set; }

        
        [Display(Name = "Lng")]
        [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Lng_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? Lng_2 { get; set; }

        /// <summary>
        /// Default procedure name, produced from this integer expression as text. The getter is
        /// private, so inside this class only Search reads it.
        /// </summary>
        private string sysDataSP = (1427 + (2616 - 1355)).ToString();
        #if REPEAT // built in FsTrans_Search.cs
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        /// <summary>
        /// Only builds and returns the EXEC text and runs nothing. The procedure name, user entry
        /// ID and session ID always come first. After them come start then end for entry, date,
        /// amount, vehicle, card, point of sale, latitude and longitude, in that fixed order. Dates
        /// go through ToDateString; every other value uses the two-argument valNull.
        /// </summary>
        #if REPEAT // built in FsTrans_Search.cs
        public string Search()
        {
            // Each bracketed integer sum is evaluated and appended as decimal text ahead of its
            // value. A filter whose property is null adds nothing at all, so the text only ever
            // holds the filters the user filled. Decimal values go through ToString() with the
            // current thread culture, so their separator follows that culture.
            return ((((((((((((((((((((("EXEC " + SysDataSP) + (517 + (906 - 1111))) + Utils.GetSessionValue(Sessions.UserEntryID, null)) + (594 + (6258 - 6265))) + Utils.GetSessionValue(Sessions.SessionID, null)) + ((EntryID_1.HasValue) ? (703 + (1301 - 1955)) + Utils.valNull(EntryID_1.ToString(), true) : "")) + ((EntryID_2.HasValue) ? (503 + (2040 - 1106)) + Utils.valNull(EntryID_2.ToString(), true) : "")) + ((TransDate_1.HasValue) ? 
                            (498 + (6439 - 6071)) + Utils.valNull(Utils.ToDateString(TransDate_1)) : "")) + ((TransDate_2.HasValue) ? 
                            (355 + (5839 - 6202)) + Utils.valNull(Utils.ToDateString(TransDate_2)) : "")) + ((TransAmount_1.HasValue) ? 
                            (70 + (7023 - 7270)) + Utils.valNull(TransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")) + ((TransAmount_2.HasValue) ? 
                            (3160 - (436 + 2579)) + Utils.valNull(TransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")) + ((FsVehicleFk_1.HasValue) ? 
                            (475 + (7253 - 7243)) + Utils.valNull(FsVehicleFk_1.ToString(), true) : "")) + ((FsVehicleFk_2.HasValue) ? 
                            (8103 - (993 + 449)) + Utils.valNull(FsVehicleFk_2.ToString(), true) : "")) + ((FsCardFK_1.HasValue) ? 
                            (9367 - 5619) + Utils.valNull(FsCardFK_1.ToString(), true) : "")) + ((FsCardFK_2.HasValue) ? 
                            (61 + (1678 - 1122)) + Utils.valNull(FsCardFK_2.ToString(), true) : "")) + ((FsPosFK_1.HasValue) ? 
                            (3780 - (409 + 2326)) + Utils.valNull(FsPosFK_1.ToString(), true) : "")) + ((FsPosFK_2.HasValue) ? 
                            (38 + (2591 - 2207)) + Utils.valNull(FsPosFK_2.ToString(), true) : "")) + ((Lat_1.HasValue) ? 
                            (3751 - (107 + 1856)) + Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")) + ((Lat_2.HasValue) ? 
                            (7392 - (706 + 1259)) + Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")) + ((Lng_1.HasValue) ? (1371 - 683) + Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")) + 
                            ((Lng_2.HasValue) ? (2618 - (202 + 682)) + Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : ""));
        }
        #endif
    }
}
