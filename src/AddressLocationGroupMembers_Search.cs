/*
 * Holds optional lower and upper bounds for filtering address location group members by entry ID,
 * address location and address location group, and turns them into a stored procedure call. MVC
 * model binding and validation fill and check the bound properties. The caller then sets SysDataSP
 * to the procedure name and calls Search, which returns an EXEC command string. That string
 * carries the current session user and session ID, plus one named parameter for each bound that
 * has a value.
 */
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Excluding SysDataSP from binding keeps request data from choosing the procedure name, so
	/// only server code can set it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class AddressLocationGroupMembers_Search
	{
        public AddressLocationGroupMembers_Search()
		{
        }

		#region Model Props
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "AddressLocationFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AddressLocationFK_1 { get; set; }

		[Display(Name = "AddressLocationGroupFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AddressLocationGroupFK_1 { get; set; }

		/// <summary>
		/// Each _2 property is the upper bound for its _1 partner, which CompareToPropertyName
		/// names as a string, so renaming either property means updating that string too.
		/// </summary>
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }

		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "AddressLocationFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AddressLocationFK_2 { get; set; }

		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AddressLocationGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "AddressLocationGroupFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AddressLocationGroupFK_2 { get; set; }
		#endregion

		#region Converters
		#endregion

		#region Methods
		#endregion

		#region Children Collections
		#endregion

        #region Navigation Properties (All)
		#endregion

		#region SQL Functions
		/// <summary>
		/// This starts empty, so SysDataSP must be set before Search is called, or the command has
		/// no procedure name after EXEC.
		/// </summary>
		private string _SysDataSP = @"";
		public string SysDataSP
		{
			set { _SysDataSP = value; }
			// The private getter makes the procedure name write-only to other classes; only Search
			// reads it back.
			private get { return _SysDataSP; }
		}
		public string Search()
		{
			return @"EXEC " + SysDataSP + @" @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ @",@SessionGUID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'"
				
				+ ((!EntryID_1.HasValue) ? "" : @",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + @"")
				+ ((!EntryID_2.HasValue) ? "" : @",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + @"")
				+ ((!AddressLocationFK_1.HasValue) ? "" : @",@AddressLocationFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_1.ToString(), true) + @"")
				+ ((!AddressLocationFK_2.HasValue) ? "" : @",@AddressLocationFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_2.ToString(), true) + @"")
				+ ((!AddressLocationGroupFK_1.HasValue) ? "" : @",@AddressLocationGroupFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationGroupFK_1.ToString(), true) + @"")
				+ ((!AddressLocationGroupFK_2.HasValue) ? "" : @",@AddressLocationGroupFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationGroupFK_2.ToString(), true) + @"")
			;
		}
		#endregion
	}
}
