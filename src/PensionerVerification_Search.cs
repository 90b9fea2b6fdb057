using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.Web.Routing;
using System.Data.SqlClient;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.Web.WebPages;
using System.Web.UI;

///<summary>	
///This class defines the Object controlling search for comparison		
///</summary>
namespace ErpWeb.Services.Models {
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class PensionerVerification_Search 	{

		#region Search Properties
		
		/// <summary>
		/// Gets or sets the EntryID. This field Should only contain numbers.
		/// </summary>
		/// <value>Thefirst EntryID.</value>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 {get;set;}		
		/// <summary>
		/// Gets or sets the PensionerFK. This field Should only contain numbers.
		/// </summary>
		/// <value>Thefirst PensionerFK.</value>
		[Display(Name = "PensionerFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PensionerFK_1 {get;set;}		
		/// <summary>
		/// Gets or sets the VerifiedByFK. This field Should only contain numbers.
		/// </summary>
		/// <value>Thefirst VerifiedByFK.</value>
		[Display(Name = "VerifiedByFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VerifiedByFK_1 {get;set;}		
		/// <summary>
		/// Gets or sets the VerifiedOn.
		/// </summary>
		/// <value>Thefirst VerifiedOn.</value>
		[Display(Name = "VerifiedOn")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? VerifiedOn_1 {get;set;}		
		/// <summary>
		/// Gets or sets the IsVerifiedOk.
		/// </summary>
		/// <value>Thefirst IsVerifiedOk.</value>
		[Display(Name = "IsVerifiedOk")]
		public bool? IsVerifiedOk_1 {get;set;}		
		/// <summary>
		/// Gets or sets the Notes.
		/// </summary>
		/// <value>Thefirst Notes.</value>
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_1 {get;set;}		
		/// <summary>
		/// Gets or sets the VerificationModeFK. This field Should only contain numbers.
		/// </summary>
		/// <value>Thefirst VerificationModeFK.</value>
		[Display(Name = "VerificationModeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VerificationModeFK_1 {get;set;}		
		/// <summary>
		/// Gets or sets the HashKey.
		/// </summary>
		/// <value>Thefirst HashKey.</value>
		[Display(Name = "HashKey")]
		[MaxLength(150)]
		public string HashKey_1 {get;set;}		
		/// <summary>
		/// Gets or sets the VerificationRoleFK. This field Should only contain numbers.
		/// </summary>
		/// <value>Thefirst VerificationRoleFK.</value>
		[Display(Name = "VerificationRoleFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? VerificationRoleFK_1 {get;set;}		
		/// <summary>
		/// Gets or sets the EntryID. This field Should only contain numbers.
		/// </summary>
		/// <value>Thesecond EntryID.</value>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 {get;set;}		
		/// <summary>
		/// Gets or sets the PensionerFK. This field Should only contain numbers.
		/// </summary>
		/// <value>Thesecond PensionerFK.</value>
		[Display(Name = "PensionerFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PensionerFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PensionerFK_2 {get;set;}		
		/// <summary>
		/// Gets or sets the VerifiedByFK. This field Should only contain numbers.
		/// </summary>
		/// <value>Thesecond VerifiedByFK.</value>
		[Display(Name = "VerifiedByFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VerifiedByFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? VerifiedByFK_2 {get;set;}		
		/// <summary>
		/// Gets or sets the VerifiedOn.
		/// </summary>
		/// <value>Thesecond VerifiedOn.</value>
		[Display(Name = "VerifiedOn")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "VerifiedOn_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? VerifiedOn_2 {get;set;}		
		/// <summary>
		/// Gets or sets the IsVerifiedOk.
		/// </summary>
		/// <value>Thesecond IsVerifiedOk.</value>
		[Display(Name = "IsVerifiedOk")]
		public bool? IsVerifiedOk_2 {get;set;}		
		/// <summary>
		/// Gets or sets the Notes.
		/// </summary>
		/// <value>Thesecond Notes.</value>
		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes_2 {get;set;}		
		/// <summary>
		/// Gets or sets the VerificationModeFK. This field Should only contain numbers.
		/// </summary>
		/// <value>Thesecond VerificationModeFK.</value>
		[Display(Name = "VerificationModeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VerificationModeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? VerificationModeFK_2 {get;set;}		
		/// <summary>
		/// Gets or sets the HashKey.
		/// </summary>
		/// <value>Thesecond HashKey.</value>
		[Display(Name = "HashKey")]
		[MaxLength(150)]
		public string HashKey_2 {get;set;}		
		/// <summary>
		/// Gets or sets the VerificationRoleFK. This field Should only contain numbers.
		/// </summary>
		/// <value>Thesecond VerificationRoleFK.</value>
		[Display(Name = "VerificationRoleFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VerificationRoleFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? VerificationRoleFK_2 {get;set;}		
		
		
		private string _SysDataSP = "erp_PensionerVerification_Search";
		public string SysDataSP { private get{ return _SysDataSP;} set{_SysDataSP = value;}  }
		
		#endregion SearchProperties
		
		#region SearchMethods
	/// <summary>
		/// Function or operation to Search
		/// </summary>
		/// <returns>returns sql string for SelectCommand</returns>
		#if REPEAT // built in PensionerVerification.cs
		public string Search() {			
			return SysDataSP + " @ReturnedByID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (!EntryID_1.HasValue  ? "" : "" + ",@EntryID=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue  ? "" : "" + ",@End_EntryID=" +  Utils.valNull(EntryID_2.ToString(), true)) + (!PensionerFK_1.HasValue  ? "" : "" + ",@PensionerFK=" + Utils.valNull(PensionerFK_1.ToString(), true)) + (!PensionerFK_2.HasValue  ? "" : "" + ",@End_PensionerFK=" +  Utils.valNull(PensionerFK_2.ToString(), true)) + (!VerifiedByFK_1.HasValue  ? "" : "" + ",@VerifiedByFK=" + Utils.valNull(VerifiedByFK_1.ToString(), true)) + (!VerifiedByFK_2.HasValue  ? "" : "" + ",@End_VerifiedByFK=" +  Utils.valNull(VerifiedByFK_2.ToString(), true)) + (!VerifiedOn_1.HasValue  ? "" : "" + ",@VerifiedOn=" + Utils.valNull(Utils.ToDateString(VerifiedOn_1))) + (!VerifiedOn_2.HasValue  ? "" : "" + ",@End_VerifiedOn=" +  Utils.valNull(Utils.ToDateString(VerifiedOn_2))) + (!IsVerifiedOk_1.HasValue  ? "" : "" + ",@IsVerifiedOk=" + Utils.valNull(IsVerifiedOk_1.ToString(), true)) + (Notes_1==null  ? "" : "" + ",@Notes=" + Utils.valNull(Notes_1, false)) + (!VerificationModeFK_1.HasValue  ? "" : "" + ",@VerificationModeFK=" + Utils.valNull(VerificationModeFK_1.ToString(), true)) + (!VerificationModeFK_2.HasValue  ? "" : "" + ",@End_VerificationModeFK=" +  Utils.valNull(VerificationModeFK_2.ToString(), true)) + (HashKey_1==null  ? "" : "" + ",@HashKey=" + Utils.valNull(HashKey_1, false)) + (!VerificationRoleFK_1.HasValue  ? "" : "" + ",@VerificationRoleFK=" + Utils.valNull(VerificationRoleFK_1.ToString(), true)) + (!VerificationRoleFK_2.HasValue  ? "" : "" + ",@End_VerificationRoleFK=" +  Utils.valNull(VerificationRoleFK_2.ToString(), true));
		}
		#endif
	#endregion		
	}	
}
