using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRechargeRequest_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public System.Nullable<int> EntryID_1 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsRechargeAPIFK")]
		public System.Nullable<int> WsRechargeAPIFK_1 { get; set; }

		[MaxLength(250)]
        [Display(Name = "LoginUser")]
		public string LoginUser_1 { get; set; }

		[MaxLength(250)]
        [Display(Name = "EncryptedPassword")]
		public string EncryptedPassword_1 { get; set; }

		[MaxLength(250)]
        [Display(Name = "ResponseCode")]
		public string ResponseCode_1 { get; set; }

		[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName ="EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage ="End value must be greater than or equal to start value")]
		public System.Nullable<int> EntryID_2 { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName ="WsRechargeAPIFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage ="End value must be greater than or equal to start value")]
        [Display(Name = "WsRechargeAPIFK")]
		public System.Nullable<int> WsRechargeAPIFK_2 { get; set; }

		[MaxLength(250)]
        [Display(Name = "LoginUser")]
		public string LoginUser_2 { get; set; }

		[MaxLength(250)]
        [Display(Name = "EncryptedPassword")]
		public string EncryptedPassword_2 { get; set; }

		
        [MaxLength(250)]
        [Display(Name = "ResponseCode")]
		public string ResponseCode_2 { get; set; }

        private string _SysDataSP = A.OTWB.B(1258668);
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        #if REPEAT // built in WsRechargeRequest_Search.cs
        public string Search()
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) 
				+ (EntryID_1 == null ? "" : A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)  )
				+ (EntryID_2 == null ? "" : A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))
				+ (WsRechargeAPIFK_1 == null ? "" : A.OTWB.B(1258715) + Utils.valNull(WsRechargeAPIFK_1.ToString(), true)  )
				+ (WsRechargeAPIFK_2 == null ? "" : A.OTWB.B(1258762) + Utils.valNull(WsRechargeAPIFK_2.ToString(), true))
				+ (LoginUser_1 == null ? "" : A.OTWB.B(1249222) + Utils.valNull(LoginUser_1, false) )
				+ (EncryptedPassword_1 == null ? "" : A.OTWB.B(28363) + Utils.valNull(EncryptedPassword_1, false) )
				+ (ResponseCode_1 == null ? "" : A.OTWB.B(939936) + Utils.valNull(ResponseCode_1, false) );
		}
        #endif
    }

}
