/*
 * Holds the criteria from a prepaid parking zone search form and turns them into the text of a
 * stored procedure call. Each column has a start (_1) and end (_2) field, with validation
 * attributes on each. Search adds the current session's user and session ID, then appends a named
 * parameter for each listed criterion that is not null. SysDataSP names the procedure,
 * "spSysTables" by default, and only this class can read it.
 */
using System.ComponentModel.DataAnnotations.Schema; 
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{ 
    /// <summary>
    /// Model binding skips SysDataSP, so request data cannot change which procedure Search calls.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PrepaidParkingZone_Search
    {
        public PrepaidParkingZone_Search()
        {
        } 
        
        /// <summary>
        /// Start of the EntryID range; its pair is EntryID_2.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = @"EntryID")]
        public int? EntryID_1 { get; set; } 
        
        [System.ComponentModel.DataAnnotations.Display(Name = @"ZoneName")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string ZoneName_1 { get; set; } 
        
        [System.ComponentModel.DataAnnotations.Display(Name = @"ColourCode")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string ColourCode_1 { get; set; } 
        
        [System.ComponentModel.DataAnnotations.Display(Name = @"Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string Notes_1 { get; set; } 
        /// <summary>
        /// End of the EntryID range, set up to be compared with EntryID_1 using GreaterThanOrEqual.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = @"EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; } 
        
        [System.ComponentModel.DataAnnotations.Display(Name = @"ZoneName")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string ZoneName_2 { get; set; } 
        
        [System.ComponentModel.DataAnnotations.Display(Name = @"ColourCode")]
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string ColourCode_2 { get; set; } 
        
        [System.ComponentModel.DataAnnotations.Display(Name = @"Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Procedure name used when nothing assigns SysDataSP.
        /// </summary>
        string _SysDataSP = "spSysTables";

        /// <summary>
        /// Only the setter is public, so Search is the only reader.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        
        /// <summary>
        /// This method controls the search on the form using input values entered by the user.
        /// </summary>
        /// <returns>Returns a SQL query.</returns>
        public string Search()
        {
            // Null criteria are left out rather than sent as nulls. With only EntryID_1 = 3 set,
            // the result is "exec spSysTables @UserEntryID = '…', @SessionID = '…', @EntryID_1 = "
            // followed by valNull's output for "3".
            return @"exec " + SysDataSP + @" @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
            + (EntryID_1 == null ? "" : @", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : @", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
            + (ZoneName_1 == null ? "" : @", @ZoneName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ZoneName_1, false))
            + (ColourCode_1 == null ? "" : @", @ColourCode_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ColourCode_1, false))
            + (Notes_1 == null ? "" : @", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))
            ;
        }
    }
}
