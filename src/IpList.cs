using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbipList", Schema = "dbo")]
	public partial class IpList
    {
        /* Custom Header Properties Start */

        /* Custom Header Properties End */
        /***************[Properties]*******************/
        private int _entryID;
        /// <summary>
        ///  Database Column: EntryID, 4, int, 10, 0, False, 1
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get { return _entryID; } set { _entryID = value; } }
        /***************[PropertiesEnd]*******************/
        private string _email;
        /// <summary> 
        /// Email: Database Column: Email, 150, varchar, 0, 0, True, 0
        /// </summary>
        [DataType(DataType.EmailAddress)]
        [EmailAddress(ErrorMessage = "Invalid Email Address")]
        [Display(Name = "Email")]
		[MaxLength(150)]
        public string Email { get { return _email; } set { _email = value; } }
        /***************[PropertiesEnd]*******************/
        private string _ipAddress;
        /// <summary>
        ///  Database Column: ipAddress, 50, varchar, 0, 0, False, 0
        /// </summary>
        [Required]
        [Display(Name = "ip Address")]
		[MaxLength(50)]
        public string ipAddress { get { return _ipAddress; } set { _ipAddress = value; } }
        /***************[PropertiesEnd]*******************/
        private DateTime? _accessDate;
        /// <summary>
        ///  Database Column: AccessDate, 8, datetime, 0, 0, True, 0
        /// </summary>
        [Display(Name = "Access Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? AccessDate { get { return _accessDate; } set { _accessDate = value; } }
        /***************[PropertiesEnd]*******************/
        private int? _accessCount;
        /// <summary>
        ///  Database Column: AccessCount, 4, int, 10, 0, True, 0
        /// </summary>
        [Display(Name = "Access Count")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AccessCount { get { return _accessCount; } set { _accessCount = value; } }
        /***************[PropertiesEnd]*******************/
        private int? _createdBy;
        /// <summary>
        ///  Database Column: CreatedBy, 4, int, 10, 0, True, 0
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get { return _createdBy; } set { _createdBy = value; } }
        /***************[PropertiesEnd]*******************/
        private DateTime? _createdOn;
        /// <summary>
        ///  Database Column: CreatedOn, 8, datetime, 0, 0, True, 0
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get { return _createdOn; } set { _createdOn = value; } }
        /***************[PropertiesEnd]*******************/
        private int? _updatedBy;
        /// <summary>
        ///  Database Column: UpdatedBy, 4, int, 10, 0, True, 0
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get { return _updatedBy; } set { _updatedBy = value; } }
        /***************[PropertiesEnd]*******************/
        private DateTime? _updatedOn;
        /// <summary>
        ///  Database Column: UpdatedOn, 8, datetime, 0, 0, True, 0
        /// </summary>
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get { return _updatedOn; } set { _updatedOn = value; } }
        /***************[PropertiesEnd]*******************/
        private Boolean _isDeleted;
        /// <summary>
        /// IsDeleted: Database Column: IsDeleted, 1, bit, 0, 0, False, ((0))
        /// </summary>
        [Required]
        [Display(Name = "Deleted?")]
        public Boolean IsDeleted { get { return _isDeleted; } set { _isDeleted = value; } }

        /***************[PropertiesEnd]*******************/
        private Int64 _sysRowVersion;
        /// <summary>
        ///  Database Column: SysRowVersion, 8, timestamp, 0, 0, True, 0
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get { return _sysRowVersion; } set { _sysRowVersion = value; } }
        /***************[PropertiesEnd]*******************/
        private bool _isBlocked;
        /// <summary>
        ///  Database Column: IsBlocked, 1, bit, 0, 0, False, 0
        /// </summary>
        [Required]
        [Display(Name = "Blocked?")]
        public bool IsBlocked { get { return _isBlocked; } set { _isBlocked = value; } }
        /***************[PropertiesEnd]*******************/
        private Boolean _isPrivacyAccepted;
        /// <summary>
        /// IsPrivacyAccepted: Database Column: IsPrivacyAccepted, 1, bit, 0, 0, False, ((0))
        /// </summary>
        [Display(Name = "Privacy Accepted?")]
        [Required]
        public Boolean IsPrivacyAccepted { get { return _isPrivacyAccepted; } set { _isPrivacyAccepted = value; } }

        /***************[PropertiesEnd]*******************/


        /***************[Calculated Properties]*******************/

        /***************[Calculated PropertiesEnd]*******************/

        /***************[ToString, ToStringJson, ToUrlParameters]*******************/
        public string _ModelName { get { return "IpList"; } }
        public string _TableName { get { return "tbipList"; } }
        public string _SelectSQL { get { return "Select EntryID, Email, ipAddress, AccessDate, AccessCount, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, IsBlocked, IsPrivacyAccepted from tbipList"; } } 

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", ",").Replace("~null", "");
			/***************[ToStringOverride]*******************/

			/***************[ToStringOverrideEnd]*******************/
		}
        public string ToStringJson(bool withParents = true)
        {
            
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",")
                .Replace("~null", "").Replace("~", ":")
                .Replace("\"", "\\\"");
		}

        public string ToStringUrlParameters(bool withParents = false)
        {
            string SQL = "";
            SQL += "?";
            SQL += "EntryID" + (EntryID < 1 ? "~null" : "~" + EntryID.ToString() + "");
            SQL += "&" + (string.IsNullOrEmpty(Email) ? "Email~null" : "Email~" + Email + "");
            SQL += "&" + (string.IsNullOrEmpty(ipAddress) ? "ipAddress~null" : "ipAddress~" + ipAddress + "");
            SQL += "&" + (AccessDate == null ? "AccessDate~null" : "AccessDate~" + AccessDate + "");
            SQL += "&" + (AccessCount == null ? "AccessCount~null" : "AccessCount~" + AccessCount + "");
            SQL += "&" + (CreatedBy == null ? "CreatedBy~null" : "CreatedBy~" + CreatedBy + "");
            SQL += "&" + (CreatedOn == null ? "CreatedOn~null" : "CreatedOn~" + CreatedOn + "");
            SQL += "&" + (UpdatedBy == null ? "UpdatedBy~null" : "UpdatedBy~" + UpdatedBy + "");
            SQL += "&" + (UpdatedOn == null ? "UpdatedOn~null" : "UpdatedOn~" + UpdatedOn + "");
            SQL += "&" + "IsDeleted~" + IsDeleted;
            SQL += "&" + "SysRowVersion~" + SysRowVersion;
            SQL += "&" + "IsBlocked~" + IsBlocked;
            SQL += "&" + "IsPrivacyAccepted~" + IsPrivacyAccepted;		
			/***************[ToUrlParameters]*******************/

			/***************[ToUrlParameters]*******************/


			return SQL;
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", ",").Replace("~null", "");
        }
        /***************[ToStringOverrides]*******************/

        /***************[ToStringOverridesEnd]*******************/


        /***************[ToStringJsons]*******************/

        /***************[ToStringJsonsEnd]*******************/

        private static string _sysDataSP = "BRALEVAN_LicenseRegistration.dbo.spGenericSelectUserRight_SysData";
        public static string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + IpList.SysDataSP 
				+ " @ActionType = 'Select', @TableName = tbipList , @WhereClause = NULL  , @UserEntryID = " 
				+ Utils.GetSessionValue(Sessions.UserEntryID, "0") 
				+ " , @SessionID = " 
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " , @Search = " + Utils.valNull(search) + " "
                + " , @PageNo = "+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) 
				+ " , @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + IpList.SysDataSP 
				+ " @ActionType = 'Select', @TableName = tbipList , @WhereClause = NULL  , @UserEntryID = " 
				+ Utils.GetSessionValue(Sessions.UserEntryID, "0") 
				+ " , @SessionID = " 
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " , @Search = " + Utils.valNull(search) 
				+ " , @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
		
		public static string RowLast(int id, string search = "")
        {
            return "Exec " + IpList.SysDataSP 
				+ " @ActionType = 'Select', @TableName = tbipList , @WhereClause = NULL  , @UserEntryID = " 
				+ Utils.GetSessionValue(Sessions.UserEntryID, "0") 
				+ " , @SessionID = " 
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " , @Search = " + Utils.valNull(search) 
				+ " , @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + IpList.SysDataSP 
				+ " @ActionType = 'Select', @TableName = tbipList , @WhereClause = NULL  , @UserEntryID = " 
				+ Utils.GetSessionValue(Sessions.UserEntryID, "0") 
				+ " , @SessionID = " 
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " , @Search = " + Utils.valNull(search) 
				+ " , @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
		public static string RowNext(int id, string search = "")
        {
            return "Exec " + IpList.SysDataSP 
				+ " @ActionType = 'Select', @TableName = tbipList , @WhereClause = NULL  , @UserEntryID = " 
				+ Utils.GetSessionValue(Sessions.UserEntryID, "0") 
				+ " , @SessionID = " 
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " , @Search = " + Utils.valNull(search) 
				+ " , @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
		/***************[GetterMethods]*******************/
	
		/***************[GetterMethodsEnd]*******************/

	}
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class IpList_Search
    {
        private int? _entryID1;
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get { return _entryID1; } set { _entryID1 = value; } }
        private string _email1;
        [MaxLength(150)]
        [Display(Name = "Email")]
        public string Email_1 { get { return _email1; } set { _email1 = value; } }
        private string _ipAddress1;
        [MaxLength(50)]
        [Display(Name = "ipAddress")]
        public string ipAddress_1 { get { return _ipAddress1; } set { _ipAddress1 = value; } }
        private DateTime? _accessDate1;
        [Display(Name = "AccessDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? AccessDate_1 { get { return _accessDate1; } set { _accessDate1 = value; } }
        private int? _accessCount1;
        [Display(Name = "AccessCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AccessCount_1 { get { return _accessCount1; } set { _accessCount1 = value; } }
        private bool? _isBlocked1;
        [Display(Name = "IsBlocked")]
        public bool? IsBlocked_1 { get { return _isBlocked1; } set { _isBlocked1 = value; } }
        private bool? _isPrivacyAccepted1;
        [Display(Name = "IsPrivacyAccepted")]
        public bool? IsPrivacyAccepted_1 { get { return _isPrivacyAccepted1; } set { _isPrivacyAccepted1 = value; } }
        private int? _entryID2;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get { return _entryID2; } set { _entryID2 = value; } }
        private string _email2;
        [Display(Name = "Email")]
        [MaxLength(150)]
        public string Email_2 { get { return _email2; } set { _email2 = value; } }
        private string _ipAddress2;
        [MaxLength(50)]
        [Display(Name = "ipAddress")]
        public string ipAddress_2 { get { return _ipAddress2; } set { _ipAddress2 = value; } }
        private DateTime? _accessDate2;
        [GenericCompare(CompareToPropertyName = "AccessDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "AccessDate")]
        [DataType(DataType.Date)]
        public DateTime? AccessDate_2 { get { return _accessDate2; } set { _accessDate2 = value; } }
        private int? _accessCount2;
        [GenericCompare(CompareToPropertyName = "AccessCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AccessCount")]
        public int? AccessCount_2 { get { return _accessCount2; } set { _accessCount2 = value; } }
        private bool? _isBlocked2;
        [Display(Name = "IsBlocked")]
        public bool? IsBlocked_2 { get { return _isBlocked2; } set { _isBlocked2 = value; } }
        private bool? _isPrivacyAccepted2;
        [Display(Name = "IsPrivacyAccepted")]
        public bool? IsPrivacyAccepted_2 { get { return _isPrivacyAccepted2; } set { _isPrivacyAccepted2 = value; } }
        private string _sysDataSP = "BRALEVAN_LicenseRegistration.dbo.spGenericSelectUserRight_SysData";
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        #if REPEAT // built in IpList_Search.cs
        public string Search()
        {
            return "Exec " + SysDataSP + " @ActionType = 'Select', @TableName = tbipList , @WhereClause = NULL  , @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + "" + (EntryID_1 == null ? "" : " and EntryID >= " + Utils.valNull(EntryID_1.ToString(), true)) + "" + (EntryID_2 == null ? "" : " and EntryID <= " + Utils.valNull(EntryID_2.ToString(), true)) + "" + (Email_1 == null ? "" : " and Email like " + Utils.valNull(Email_1, false)) + "" + (ipAddress_1 == null ? "" : " and ipAddress like " + Utils.valNull(ipAddress_1, false)) + "" + (AccessDate_1 == null ? "" : " and AccessDate >= " + Utils.valNull(Utils.ToDateString(AccessDate_1))) + "" + (AccessDate_2 == null ? "" : " and AccessDate <= " + Utils.valNull(Utils.ToDateString(AccessDate_2))) + "" + (AccessCount_1 == null ? "" : " and AccessCount >= " + Utils.valNull(AccessCount_1.ToString(), true)) + "" + (AccessCount_2 == null ? "" : " and AccessCount <= " + Utils.valNull(AccessCount_2.ToString(), true)) + "" + (IsBlocked_1 == null ? "" : " and IsBlocked >= " + Utils.valNull(IsBlocked_1.ToString(), true)) + "" + (IsPrivacyAccepted_1 == null ? "" : " and IsPrivacyAccepted >= " + Utils.valNull(IsPrivacyAccepted_1.ToString(), true)) + "";
        }
        #endif
    }
}
