using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using System.Data.Entity;
using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;
using System.Xml.Serialization;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using Newtonsoft.Json.Serialization;
using System.Net.Http;
using System.Web.Http;
using System.Net.Http.Headers;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class MeetingRoles_Search
	{
		#if REPEAT // built in MeetingRoles.cs
		private string _SysDataSP = @"RequestMeetingRoles_FetchAll_SearchNew";
		#endif

		public string SysDataSP
		{
			private get
			{
				return _SysDataSP;
			}
			set
			{
				_SysDataSP = value;
			}
		}


		#region "Properties - Data Contract"

		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> EntryID_1 { get; set; }
		[Display(Name = "CorporateStaffingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CorporateStaffingFK_1 { get; set; }
		[Display(Name = "MeetingRoleFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> MeetingRoleFK_1 { get; set; }
		[Display(Name = "AddressLocationFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public Nullable<int> AddressLocationFK_1 { get; set; }
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
		CompareToPropertyName = "EntryID_1",
		ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<int> EntryID_2 { get; set; }
		[Display(Name = "CorporateStaffingFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
		CompareToPropertyName = "CorporateStaffingFK_1",
		ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<int> CorporateStaffingFK_2 { get; set; }
		[Display(Name = "MeetingRoleFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
		CompareToPropertyName = "MeetingRoleFK_1",
		ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<int> MeetingRoleFK_2 { get; set; }
		[Display(Name = "AddressLocationFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
		CompareToPropertyName = "AddressLocationFK_1",
		ErrorMessage = "End value must be greater than or equal to start value")]
		public Nullable<int> AddressLocationFK_2 { get; set; }
		#endregion

		#if REPEAT // built in MeetingRoles.cs
		public string Search()
		{
			return ""
			+ "execute dbo." + SysDataSP + ""
			+ " @SysUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID, Conv.I2S(ChangedByTypeEnum.WebUser)) + ""
			+ ",@SysSessionFK=" + Utils.GetSessionValue(Sessions.SessionID, Conv.I2S(ChangedByTypeEnum.WebUser)) + ""
			+ ((EntryID_1 == null) ? "" : ",@EntryID=" + Utils.valNull(EntryID_1.ToString(), true) + "")
            + ((EntryID_2 == null) ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "")
            + ((CorporateStaffingFK_1 == null) ? "" : ",@CorporateStaffingFK=" + Utils.valNull(CorporateStaffingFK_1.ToString(), true) + "")
            + ((CorporateStaffingFK_2 == null) ? "" : ",@CorporateStaffingFK_2=" + Utils.valNull(CorporateStaffingFK_2.ToString(), true) + "")
            + ((MeetingRoleFK_1 == null) ? "" : ",@MeetingRoleFK=" + Utils.valNull(MeetingRoleFK_1.ToString(), true) + "")
            + ((MeetingRoleFK_2 == null) ? "" : ",@MeetingRoleFK_2=" + Utils.valNull(MeetingRoleFK_2.ToString(), true) + "")
            + ((AddressLocationFK_1 == null) ? "" : ",@AddressLocationFK=" + Utils.valNull(AddressLocationFK_1.ToString(), true) + "")
            + ((AddressLocationFK_2 == null) ? "" : ",@AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString(), true) + "")
            + "";
	    }
		#endif


	}
}
