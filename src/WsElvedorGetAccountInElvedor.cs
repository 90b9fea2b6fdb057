using System.Linq;
using A;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net.Http;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in WsElvedorGetAccountInElvedor.Mapped.cs
	[System.ComponentModel.DataAnnotations.Schema.Table("tbWsElvedorGetAccountInElvedor", Schema = "dbo")]
	#endif
	public partial class WsElvedorGetAccountInElvedor
	{
		public WsElvedorGetAccountInElvedor() { }

		private WsElvedorApi _WsElvedorApiWsElvedorApiFK;

		private static string _SysDataSP = OTWB.B(1100471);
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "Id")]
		public int EntryID { get; set; }


		[System.ComponentModel.DataAnnotations.Display(Name = "Ws Elvedor Api")]
		[System.ComponentModel.DataAnnotations.Required()]
		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("WsElvedorApiWsElvedorApiFK")]
		public int WsElvedorApiFK { get; set; }


		[System.ComponentModel.DataAnnotations.MaxLength(50)]
		[System.ComponentModel.DataAnnotations.Required()]
		[System.ComponentModel.DataAnnotations.Display(Name = "Account Number")]
		public string AccountNumber { get; set; }


		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Hash")]
		public string Hash { get; set; }


		[System.ComponentModel.DataAnnotations.MaxLength(10)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Responsecode")]
		public string Responsecode { get; set; }


		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Responsedesc")]
		public string Responsedesc { get; set; }


		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Account Name")]
		public string AccountName { get; set; }


		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
		public int? CreatedBy { get; set; }


		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }


		[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }


		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }


		[System.ComponentModel.DataAnnotations.Required()]
		[System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }


		[System.Web.Mvc.HiddenInput()]
		[System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }


		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		#if REPEAT // built in WsElvedorGetAccountInElvedor.Mapped.cs
		public string _ModelName
		{
			get { return OTWB.B(1100302); }
		}
		#endif

		#if REPEAT // built in WsElvedorGetAccountInElvedor.Mapped.cs
		public string _TableName
		{
			get { return OTWB.B(1100343); }
		}
		#endif

		#if REPEAT // built in WsElvedorGetAccountInElvedor.Mapped.cs
		public string _SelectSQL
		{
			get { return OTWB.B(1100388); }
		}
		#endif

        #if REPEAT // built in WsElvedorGetAccountInElvedor.Mapped.cs
        public override string ToString() 
        {
            return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }
        #endif

		#if REPEAT // built in WsElvedorGetAccountInElvedor.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }
		#endif

		#if REPEAT // built in WsElvedorGetAccountInElvedor.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
            return (OTWB.B(8419) + (EntryID >= 1? OTWB.B(15084) + EntryID.ToString() + OTWB.B(6461) :OTWB.B(15109)) + (WsElvedorApiFK < 1 ? "":(withParents? OTWB.B(1016940) + WsElvedorApiWsElvedorApiFK.ToStringUrlParameters(withParents)+OTWB.B(3607): OTWB.B(1016909) + WsElvedorApiFK.ToString() +OTWB.B(6461))) + (string.IsNullOrEmpty(AccountNumber)? OTWB.B(273394):OTWB.B(273357) + AccountNumber + OTWB.B(6461)) + (string.IsNullOrEmpty(Hash)? OTWB.B(1034006):OTWB.B(1033987) + Hash + OTWB.B(6461)) + (string.IsNullOrEmpty(Responsecode)? OTWB.B(1034062):OTWB.B(1034027) + Responsecode + OTWB.B(6461)) + (string.IsNullOrEmpty(Responsedesc)? OTWB.B(1034134):OTWB.B(1034099) + Responsedesc + OTWB.B(6461)) + (string.IsNullOrEmpty(AccountName)? OTWB.B(273260):OTWB.B(273227) + AccountName + OTWB.B(6461)) + (CreatedBy == null? OTWB.B(15897):OTWB.B(15868) + CreatedBy.ToString() + OTWB.B(6461)) + (CreatedOn == null? OTWB.B(15957):OTWB.B(15928) + CreatedOn.ToString() + OTWB.B(6461)) + (UpdatedBy == null? OTWB.B(16017):OTWB.B(15988) + UpdatedBy.ToString() + OTWB.B(6461)) + (UpdatedOn == null? OTWB.B(16077):OTWB.B(16048) + UpdatedOn.ToString() + OTWB.B(6461)) + OTWB.B(16108) + IsDeleted.ToString() + OTWB.B(16137) + SysRowVersion.ToString() + OTWB.B(6461) + (string.IsNullOrEmpty(SysRef)? OTWB.B(16199):OTWB.B(16176) + SysRef + OTWB.B(6461)) + OTWB.B(16224));
        }
		#endif

		#if REPEAT // built in WsElvedorGetAccountInElvedor.Mapped.cs
		public string ToStringUrl()
		{
            return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
		}
		#endif



		// Relationship: WsElvedorApiFK
		#if REPEAT // built in WsElvedorGetAccountInElvedor.Mapped.cs
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("WsElvedorApiFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsElvedorGetAccountInElvedorWsElvedorApiFKs")]
		public virtual WsElvedorApi WsElvedorApiWsElvedorApiFK
		{
			get
			{
				return WsElvedorApiFK <=0? (WsElvedorApi) null: (_WsElvedorApiWsElvedorApiFK = _WsElvedorApiWsElvedorApiFK ?? DTO.WsElvedorApi_X(OTWB.B(1017142) + WsElvedorApiFK.ToString()).FirstOrDefault());
			}
		}
		#endif

		#if REPEAT // built in WsElvedorGetAccountInElvedor.Mapped.cs
		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endif


		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
                
		}

		#if REPEAT // built in WsElvedorGetAccountInElvedor.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in WsElvedorGetAccountInElvedor.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in WsElvedorGetAccountInElvedor.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in WsElvedorGetAccountInElvedor.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
	}
}
