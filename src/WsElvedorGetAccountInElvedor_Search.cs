using A;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	public partial class WsElvedorGetAccountInElvedor_Search
	{
		public WsElvedorGetAccountInElvedor_Search() { }

		private string _SysDataSP = OTWB.B(1100471);

		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }


		[System.ComponentModel.DataAnnotations.Display(Name = "WsElvedorApiFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsElvedorApiFK_1 { get; set; }


		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		[System.ComponentModel.DataAnnotations.Display(Name = "AccountNumber")]
		public string AccountNumber_1 { get; set; }


		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Hash")]
		public string Hash_1 { get; set; }


		[System.ComponentModel.DataAnnotations.MaxLength(10)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Responsecode")]
		public string Responsecode_1 { get; set; }


		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Responsedesc")]
		public string Responsedesc_1 { get; set; }


		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		[System.ComponentModel.DataAnnotations.Display(Name = "AccountName")]
		public string AccountName_1 { get; set; }


		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }


		[System.ComponentModel.DataAnnotations.Display(Name = "WsElvedorApiFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "WsElvedorApiFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? WsElvedorApiFK_2 { get; set; }


		[System.ComponentModel.DataAnnotations.Display(Name = "AccountNumber")]
		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		public string AccountNumber_2 { get; set; }


		[System.ComponentModel.DataAnnotations.Display(Name = "Hash")]
		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		public string Hash_2 { get; set; }


		[System.ComponentModel.DataAnnotations.MaxLength(10)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Responsecode")]
		public string Responsecode_2 { get; set; }


		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Responsedesc")]
		public string Responsedesc_2 { get; set; }


		[System.ComponentModel.DataAnnotations.Display(Name = "AccountName")]
		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		public string AccountName_2 { get; set; }


		#if REPEAT // built in WsElvedorGetAccountInElvedor.Mapped.cs
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endif

		#if REPEAT // built in WsElvedorGetAccountInElvedor.Mapped.cs
		public string Search()
		{
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + (!EntryID_1.HasValue? "":OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue? "":OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (!WsElvedorApiFK_1.HasValue? "":OTWB.B(1017234) + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorApiFK_1.ToString(), true)) + (!WsElvedorApiFK_2.HasValue? "":OTWB.B(1017271) + ErpWeb.Services.MyCode.Utils.valNull(WsElvedorApiFK_2.ToString(), true)) + (AccountNumber_1 == null? "":OTWB.B(274096) + ErpWeb.Services.MyCode.Utils.valNull(AccountNumber_1, false)) + (Hash_1 == null? "":OTWB.B(1034541) + ErpWeb.Services.MyCode.Utils.valNull(Hash_1, false)) + (Responsecode_1 == null? "":OTWB.B(1034566) + ErpWeb.Services.MyCode.Utils.valNull(Responsecode_1, false)) + (Responsedesc_1 == null? "":OTWB.B(1034607) + ErpWeb.Services.MyCode.Utils.valNull(Responsedesc_1, false)) + (AccountName_1 == null? "":OTWB.B(273983) + ErpWeb.Services.MyCode.Utils.valNull(AccountName_1, false));
        }
		#endif

	}
}
