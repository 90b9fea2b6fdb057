using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search filters for parking locations. Each "_1" property is the start of a range and the
    /// matching "_2" property is its end. A null value means that filter is not applied.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ParkingLocation_Search
    {


		#region Properties

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "AddressLocationFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AddressLocationFK_1 { get; set; }

		[Display(Name = "ParkingCapacity")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ParkingCapacity_1 { get; set; }

		[Display(Name = "IsToiletAvailable")]
		public bool? IsToiletAvailable_1 { get; set; }

		[Display(Name = "IsRestaurantAvailable")]
		public bool? IsRestaurantAvailable_1 { get; set; }

		[Display(Name = "IsShoppingAvailable")]
		public bool? IsShoppingAvailable_1 { get; set; }

		[Display(Name = "IsFuelStation")]
		public bool? IsFuelStation_1 { get; set; }

		[Display(Name = "ClosingDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? ClosingDate_1 { get; set; }

		/// <summary>
		/// Unlike ClosingDate, this value is displayed and edited with its time of day.
		/// </summary>
		[Display(Name = "ClosingTime")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}", ApplyFormatInEditMode = true)]
		[DataType(DataType.DateTime)]
		public DateTime? ClosingTime_1 { get; set; }

		/// <summary>
		/// End of the EntryID range. When both values are given, it must be greater than or equal
		/// to EntryID_1. The date, capacity and address range ends follow the same rule.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="EntryID_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual , ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "AddressLocationFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="AddressLocationFK_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual , ErrorMessage = "End value must be greater than or equal to start value")]
		public int? AddressLocationFK_2 { get; set; }

		[Display(Name = "ParkingCapacity")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName="ParkingCapacity_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual , ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ParkingCapacity_2 { get; set; }

		[Display(Name = "IsToiletAvailable")]
		public bool? IsToiletAvailable_2 { get; set; }

		[Display(Name = "IsRestaurantAvailable")]
		public bool? IsRestaurantAvailable_2 { get; set; }

		[Display(Name = "IsShoppingAvailable")]
		public bool? IsShoppingAvailable_2 { get; set; }

		[Display(Name = "IsFuelStation")]
		public bool? IsFuelStation_2 { get; set; }

		[Display(Name = "ClosingDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName="ClosingDate_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual , ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? ClosingDate_2 { get; set; }

		[Display(Name = "ClosingTime")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}", ApplyFormatInEditMode = true)]
		[DataType(DataType.DateTime)]
		[GenericCompare(CompareToPropertyName="ClosingTime_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual , ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? ClosingTime_2 { get; set; }

		private string _SysDataSP = "sp_SearchParkingLocation";
        /// <summary>
        /// The getter is private, so callers can point the search at a different procedure but
        /// cannot read the name back.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
		#endregion



        #if REPEAT // built in ParkingLocation.cs
        public string Search()
        {
        	string searchResult = @"exec " + QuoteProcedureName(SysDataSP) + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + " , @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID)
			+ (EntryID_1==null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(),true))
			+ (EntryID_2==null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(),true))
			+ (AddressLocationFK_1==null ? "" : ", @AddressLocationFK_1 = " + Utils.valNull(AddressLocationFK_1.ToString(),true))
			+ (AddressLocationFK_2==null ? "" : ", @AddressLocationFK_2 = " + Utils.valNull(AddressLocationFK_2.ToString(),true))
			+ (ParkingCapacity_1==null ? "" : ", @ParkingCapacity_1 = " + Utils.valNull(ParkingCapacity_1.ToString(),true))
			+ (ParkingCapacity_2==null ? "" : ", @ParkingCapacity_2 = " + Utils.valNull(ParkingCapacity_2.ToString(),true))
			+ (IsToiletAvailable_1==null ? "" : ", @IsToiletAvailable_1 = " + Utils.valNull(IsToiletAvailable_1.ToString(),true))
			+ (IsRestaurantAvailable_1==null ? "" : ", @IsRestaurantAvailable_1 = " + Utils.valNull(IsRestaurantAvailable_1.ToString(),true))
			+ (IsShoppingAvailable_1==null ? "" : ", @IsShoppingAvailable_1 = " + Utils.valNull(IsShoppingAvailable_1.ToString(),true))
			+ (IsFuelStation_1==null ? "" : ", @IsFuelStation_1 = " + Utils.valNull(IsFuelStation_1.ToString(),true))
			+ (ClosingDate_1==null ? "" : ", @ClosingDate_1 = " + Utils.valNull(Utils.ToDateString(ClosingDate_1)))
			+ (ClosingDate_2==null ? "" : ", @ClosingDate_2 = " + Utils.valNull(Utils.ToDateString(ClosingDate_2)))
			+ (ClosingTime_1==null ? "" : ", @ClosingTime_1 = " + Utils.valNull(Utils.ToDateString(ClosingTime_1)))
			+ (ClosingTime_2==null ? "" : ", @ClosingTime_2 = " + Utils.valNull(Utils.ToDateString(ClosingTime_2)));
       		return searchResult;
        }
        #endif

        /// <summary>
        /// Wraps each dot-separated part of the name in square brackets and doubles any ']' inside
        /// it. A part that is already bracketed is unwrapped first, so "dbo.[a]]b]" becomes
        /// "[dbo].[a]]b]" rather than being bracketed twice. A null or empty name is returned
        /// unchanged.
        /// </summary>
        private static string QuoteProcedureName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return name;
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i];
                if (part.Length > 1 && part.StartsWith("[") && part.EndsWith("]"))
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }

    }

} 
