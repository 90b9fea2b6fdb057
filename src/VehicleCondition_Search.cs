/*
 * Holds vehicle-condition search criteria bound from an MVC form as start/end pairs and turns them
 * into a SQL SELECT over the source in SysDataSP, limited to the current user and session; the
 * validation attributes check input before Search builds the query.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding keeps posted form data from choosing the queried source.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VehicleCondition_Search
    {
        public VehicleCondition_Search() { }
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(
          @"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "VehicleConditionName")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string VehicleConditionName_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(
          @"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "VehicleConditionName")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string VehicleConditionName_2 { get; set; }
        
        /// <summary>
        /// The private getter lets only Search read this value.
        /// </summary>
        public string SysDataSP { private get; set; } = @"dbo.Services";
        public string Search()
        {
            // The SessionID literal is left open here; each optional clause begins with the quote
            // that closes the previous value, and the trailing "'" closes the last one, giving for
            // example SessionID = 'x' AND P01 = '7'.
            return $@"SELECT * FROM {SysDataSP} WHERE UserFK = {MyCode.Utils.GetSessionValue(Sessions.UserEntryID, @"0")} AND SessionID = '{MyCode.Utils.GetSessionValue(Sessions.SessionID, @"0")}" +
                (!EntryID_1.HasValue ? "" : @"' AND P01 = '" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : @"' AND P02 = '" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (VehicleConditionName_1 == null ? "" : @"' AND P03 = '" + MyCode.Utils.ReplaceQuote(VehicleConditionName_1)) + "'";
        }
    }
}
