using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// search criteria
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class FilingType_Search
	{
		#region Main Columns

		private string SysDataSP_ = "cs_s";

		public string SysDataSP
		{
			private get { return SysDataSP_; }

			set { SysDataSP_ = value; }
		}


		/// <summary>
		/// EntryID 
		/// </summary>		
		[Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		/// <summary>
		/// Start Value 
		/// </summary>		   
		
		[MaxLength(150)]
		[Display(Name = "FilingTypeName")]
		public string FilingTypeName_1 { get; set; }
		/// <summary>
		/// End Value 
		/// </summary>        
		[Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1")]
		public int? EntryID_2 { get; set; }
		/// <summary>
		/// End Value 
		/// </summary>        
		
		[MaxLength(150)]
		[Display(Name = "FilingTypeName")]
		public string FilingTypeName_2 { get; set; }
		#endregion

		#if REPEAT // built in FilingType.cs
		public string Search()
		{
			return "EXEC " + SysDataSP
			     + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
			     + ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
			     + (EntryID_1.HasValue ? ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
			     + (EntryID_2.HasValue ? ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
			     + (FilingTypeName_1 == null ? "" : ",@FilingTypeName_1=" + MyCode.Utils.valNull(FilingTypeName_1, false))
			     + (FilingTypeName_2 == null ? "" : ",@FilingTypeName_2=" + MyCode.Utils.valNull(FilingTypeName_2, false))
			     ;
		}
		#endif

	}



}
