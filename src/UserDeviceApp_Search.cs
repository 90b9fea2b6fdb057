using System.ComponentModel.DataAnnotations;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search form model for user-device-app rows. Each filter has a _1 start bound and a _2 end
    /// bound.
    /// </summary>
    public partial class UserDeviceApp_Search
    {
        #region Public Properties
        /// <summary>
        /// The pattern is matched against the number's text, so negative values fail it. An empty
        /// field stays null and passes.
        /// </summary>
        [Display(Name="EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? EntryID_1 { get; set; } 
        [Display(Name="UserDeviceFK")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? UserDeviceFK_1 { get; set; } 
        [Display(Name="MobileAppFK")]
		[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int? MobileAppFK_1 { get; set; } 
        [Display(Name="InstalledAppVersion")]
		[MaxLength(50)]
        public string InstalledAppVersion_1 { get; set; } 
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1")]
	    public int? EntryID_2 { get; set; } 
        [Display(Name = "UserDeviceFK")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "UserDeviceFK_1")]
	    public int? UserDeviceFK_2 { get; set; } 
        [Display(Name = "MobileAppFK")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "MobileAppFK_1")]
	    public int? MobileAppFK_2 { get; set; } 
        [Display(Name = "InstalledAppVersion")]
        [MaxLength(50)]
	    public string InstalledAppVersion_2 { get; set; } 
	
		/// <summary>
		/// Outside code can set this to swap the procedure name but cannot read it. Search is the
		/// only reader.
		/// </summary>
		#if REPEAT // built in UserDeviceApp.Search.cs
		public string SysDataSP { private get; set; } = "spRal_Ent_UserDeviceApp";
		#endif
		#endregion
		
		/// <summary>
		/// Builds one pipe-separated string: the procedure name first, then the caller and session
		/// tags, then one "|Name=value" segment per filter. Unset filters are left out rather than
		/// sent empty.
		/// </summary>
		#if REPEAT // built in UserDeviceApp.Search.cs
		public string Search()
		    {
		        return SysDataSP + "|CALLERSESSIONID=" +
                    MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                    + "|SessionID=" +
                    MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") +
                       (EntryID_1.HasValue ? "|EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
                       (EntryID_2.HasValue ? "|EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
                       (UserDeviceFK_1.HasValue ? "|UserDeviceFK_1=" + MyCode.Utils.valNull(UserDeviceFK_1.ToString(), true) : "") +
                       (UserDeviceFK_2.HasValue ? "|UserDeviceFK_2=" + MyCode.Utils.valNull(UserDeviceFK_2.ToString(), true) : "") +
                       (MobileAppFK_1.HasValue ? "|MobileAppFK_1=" + MyCode.Utils.valNull(MobileAppFK_1.ToString(), true) : "") +
                       (MobileAppFK_2.HasValue ? "|MobileAppFK_2=" + MyCode.Utils.valNull(MobileAppFK_2.ToString(), true) : "") +
                       (InstalledAppVersion_1 != null ? "|InstalledAppVersion_1=" + MyCode.Utils.valNull(InstalledAppVersion_1, false) : "")
                   ;
        }
		#endif
    }    
    
}
