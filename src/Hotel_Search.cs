/*
 * A search filter model that holds pairs of start and end values for hotel columns and turns
 * whichever values are set into a SQL `exec` command string for a stored procedure. MVC model
 * binding fills the public properties from the request. `Search` then reads them together with the
 * current user and session values. The procedure name comes from `SysDataSP`, which defaults to
 * `sp_Hotels`. Callers that want a different procedure must set it in code before calling
 * `Search`.
 */
using System.Web;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding `SysDataSP` from binding stops a posted form or query value from replacing the
    /// procedure name. It can still be assigned through its public setter in code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class Hotel_Search 
    {
    
        /// <summary>
        /// The `_1` properties act as start bounds, and the matching `_2` properties act as end
        /// bounds. A null value means that filter was not supplied, and `Search` leaves its
        /// parameter out.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID1; }
            set { _EntryID1 = value; }
        }
        
        /// <summary>
        /// `MaxLength(250)` makes validation reject longer names. It does not trim them, so a
        /// caller that skips the model-state check can still set a longer value.
        /// </summary>
        [Display(Name = "HotelName")]
        [MaxLength(250)]
        public string HotelName_1
        {
            get { return _HotelName1; }
            set { _HotelName1 = value; }
        }
        
        [Display(Name = "AddressLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationFK_1
        {
            get { return _AddressLocationFK1; }
            set { _AddressLocationFK1 = value; }
        }
        
        [Display(Name = "HotelOwnerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? HotelOwnerFK_1
        {
            get { return _HotelOwnerFK1; }
            set { _HotelOwnerFK1 = value; }
        }
        
        [Display(Name = "RoomCapacity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RoomCapacity_1
        {
            get { return _RoomCapacity1; }
            set { _RoomCapacity1 = value; }
        }
        
        [Display(Name = "DepartmentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK_1
        {
            get { return _DepartmentFK1; }
            set { _DepartmentFK1 = value; }
        }
        
        /// <summary>
        /// `GenericCompare` checks this end value against `EntryID_1` using greater-than-or-equal,
        /// so a range such as 10 to 5 gets the given error message. The same pattern is repeated on
        /// each numeric `_2` property with its own `_1` partner.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return _EntryID2; }
            set { _EntryID2 = value; }
        }
        
        [Display(Name = "HotelName")]
        [MaxLength(250)]
        public string HotelName_2
        {
            get { return _HotelName2; }
            set { _HotelName2 = value; }
        }
        
        [Display(Name = "AddressLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "AddressLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressLocationFK_2
        {
            get { return _AddressLocationFK2; }
            set { _AddressLocationFK2 = value; }
        }
        
        [Display(Name = "HotelOwnerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "HotelOwnerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? HotelOwnerFK_2
        {
            get { return _HotelOwnerFK2; }
            set { _HotelOwnerFK2 = value; }
        }
        
        [Display(Name = "RoomCapacity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "RoomCapacity_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? RoomCapacity_2
        {
            get { return _RoomCapacity2; }
            set { _RoomCapacity2 = value; }
        }
        
        [Display(Name = "DepartmentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "DepartmentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DepartmentFK_2
        {
            get { return _DepartmentFK2; }
            set { _DepartmentFK2 = value; }
        }
        
        /// <summary>
        /// The backing fields are hidden from the debugger's variable view, so only the properties
        /// appear there. Reads and writes go through the properties, which simply pass values to
        /// and from these fields.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HotelName1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AddressLocationFK1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _HotelOwnerFK1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _RoomCapacity1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _DepartmentFK1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HotelName2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _AddressLocationFK2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _HotelOwnerFK2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _RoomCapacity2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _DepartmentFK2;

        /// <summary>
        /// This default is the procedure `Search` runs when nothing else has been assigned.
        /// </summary>
        private string _SysDataSP = "sp_Hotels";
        public string SysDataSP
        {
            // The getter is private, so outside code can set the procedure name but cannot read it
            // back. Only `Search` uses the value.
            private get { return _SysDataSP; }

            set { _SysDataSP = value; }
        }
        
        /// <summary>
        /// Builds and returns the command text without running it. The caller is responsible for
        /// executing the string.
        /// </summary>
        public string Search()
        {
            // `@UserID` and `@SessionID` are always emitted first. Every optional fragment begins
            // with ", ", so the commas stay correct however many filters are set. Numeric values
            // are passed to `Utils.valNull` with `true` and the name with `false`. For example,
            // `EntryID_1 = 5` with every other filter null yields `exec sp_Hotels @UserID=<user>,
            // @SessionID=<session value>, @EntryID_1=` followed by the result of `valNull("5",
            // true)`. With all filters null, only the two session parameters follow the procedure
            // name.
            return  "exec " + SysDataSP + " " +
                "@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 != null ? ", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true) : "") +
                (EntryID_2 != null ? ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true) : "") + 
                (HotelName_1 != null ? ", @HotelName_1=" + Utils.valNull(this.HotelName_1, false) : "") +
                (AddressLocationFK_1 != null ? ", @AddressLocationFK_1=" + Utils.valNull(this.AddressLocationFK_1.ToString(), true) : "") +
                (AddressLocationFK_2 != null ? ", @AddressLocationFK_2=" + Utils.valNull(this.AddressLocationFK_2.ToString(), true) : "") + 
                (HotelOwnerFK_1 != null ? ", @HotelOwnerFK_1=" + Utils.valNull(this.HotelOwnerFK_1.ToString(), true) : "") +
                (HotelOwnerFK_2 != null ? ", @HotelOwnerFK_2=" + Utils.valNull(this.HotelOwnerFK_2.ToString(), true) : "") + 
                (RoomCapacity_1 != null ? ", @RoomCapacity_1=" + Utils.valNull(this.RoomCapacity_1.ToString(), true) : "") +
                (RoomCapacity_2 != null ? ", @RoomCapacity_2=" + Utils.valNull(this.RoomCapacity_2.ToString(), true) : "") + 
                (DepartmentFK_1 != null ? ", @DepartmentFK_1=" + Utils.valNull(this.DepartmentFK_1.ToString(), true) : "") +
                (DepartmentFK_2 != null ? ", @DepartmentFK_2=" + Utils.valNull(this.DepartmentFK_2.ToString(), true) : "") + 
                "";
        }
    }

}
