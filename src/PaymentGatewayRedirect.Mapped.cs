using System.Linq;
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace ErpWeb.Services.Models
{
    [Table("tbPaymentGatewayRedirect",  Schema="dbo")]
	public partial class PaymentGatewayRedirect
	{
        private PaymentGateway paymentGatewayPaymentGatewayFK;

        public PaymentGatewayRedirect()
        {

        }
	
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name="Id")][RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[Key()]		
			
		public int EntryID { get; set; }
		
		[Display(Name="Payment Gateway")][Required()][RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		[ForeignKey("PaymentGatewayPaymentGatewayFK")]
		public int PaymentGatewayFK { get; set; }
		
		[DataType(DataType.MultilineText)][Display(Name="Transaction Ref")][MaxLength(500)][Required()]
			
		public string TransactionRef { get; set; }
		
		[Display(Name="Clientname")][MaxLength(150)][Required()]
			
		public string Clientname { get; set; }
		
		[Display(Name="Redirect Url")][MaxLength(800)][Required()][DataType(DataType.Url)]
			
		public string RedirectUrl { get; set; }
		
		[Display(Name="Notes")][MaxLength(800)][DataType(DataType.MultilineText)]
			
		public string Notes { get; set; }
		
		[Display(Name="Created By")][RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
			
		public int? CreatedBy { get; set; }
		
		[Display(Name="Created On")][DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)][DataType(DataType.Date)]
			
		public DateTime? CreatedOn { get; set; }
		
		[Display(Name="Updated By")][RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
			
		public int? UpdatedBy { get; set; }
		
		[Display(Name="Updated On")][DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)][DataType(DataType.Date)]
			
		public DateTime? UpdatedOn { get; set; }
		
		[Display(Name="Deleted?")][Required()]
			
		public bool IsDeleted { get; set; }

		[Display(Name="Sys Row Version")][HiddenInput()]
			
		public Int64 SysRowVersion { get; set; }

		[Display(Name="Sys Ref")][MaxLength(150)]
			
		public string SysRef { get; set; }
        public string _ModelName
        {
            get
            {
                return global::A.OTWB.B(1086666);
            }
        }
        public string _TableName
        {
            get
            {
                return global::A.OTWB.B(1086711);
            }
        }
        public string _SelectSQL
        {
            get
            {
                return global::A.OTWB.B(1086760);
            }
        }
        
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394)).Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419)).Replace(global::A.OTWB.B(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                    .Replace(global::A.OTWB.B(10112), global::A.OTWB.B(4394))
                    .Replace(global::A.OTWB.B(15062), global::A.OTWB.B(8419))
                    .Replace(global::A.OTWB.B(3788), global::A.OTWB.B(11900))
                    .Replace(global::A.OTWB.B(15067), global::A.OTWB.B(3604))
                    .Replace(global::A.OTWB.B(15074), global::A.OTWB.B(15079));
                }

        
        #if REPEAT // built in PaymentGatewayRedirect.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return global::A.OTWB.B(8419) +                     (EntryID < 1 ? global::A.OTWB.B(15109) : global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461)) +                     (PaymentGatewayFK < 1 ? "" : withParents ? global::A.OTWB.B(285455) + PaymentGatewayPaymentGatewayFK.ToStringUrlParameters(withParents) + global::A.OTWB.B(3607) : global::A.OTWB.B(285412) + PaymentGatewayFK.ToString() + global::A.OTWB.B(6461)) +                     (String.IsNullOrEmpty(TransactionRef) ? global::A.OTWB.B(1022153) : global::A.OTWB.B(1022114) + TransactionRef + global::A.OTWB.B(6461)) +                     (String.IsNullOrEmpty(Clientname) ? global::A.OTWB.B(1015541) : global::A.OTWB.B(1015510) + Clientname + global::A.OTWB.B(6461)) +                     (String.IsNullOrEmpty(RedirectUrl) ? global::A.OTWB.B(1086880) : global::A.OTWB.B(1086847) + RedirectUrl + global::A.OTWB.B(6461)) +                     (String.IsNullOrEmpty(Notes) ? global::A.OTWB.B(15845) : global::A.OTWB.B(15824) + Notes + global::A.OTWB.B(6461)) +                     (!CreatedBy.HasValue ? global::A.OTWB.B(15897) : global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461)) +                     (!CreatedOn.HasValue ? global::A.OTWB.B(15957) : global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461)) +                     (!UpdatedBy.HasValue ? global::A.OTWB.B(16017) : global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461)) +                     (!UpdatedOn.HasValue ? global::A.OTWB.B(16077) : global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461)) + global::A.OTWB.B(16108) +                     IsDeleted.ToString() + global::A.OTWB.B(16137) +                     SysRowVersion.ToString() + global::A.OTWB.B(6461) +                     (String.IsNullOrEmpty(SysRef) ? global::A.OTWB.B(16199) : global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461)) + global::A.OTWB.B(16224);
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(global::A.OTWB.B(8419), "").Replace(global::A.OTWB.B(16224), "").Replace(global::A.OTWB.B(6461), "");
        }

        
        #if REPEAT // built in PaymentGatewayRedirect.cs
        [ForeignKey("PaymentGatewayFK")][InverseProperty("PaymentGatewayRedirectPaymentGatewayFKs")]
		public virtual PaymentGateway PaymentGatewayPaymentGatewayFK
        {
            get
            {
                return this.PaymentGatewayFK >= 1 ? paymentGatewayPaymentGatewayFK = paymentGatewayPaymentGatewayFK ?? DTO.PaymentGateway_X(global::A.OTWB.B(285800) + PaymentGatewayFK.ToString()).FirstOrDefault() : null;
            }
        }
        #endif



        public static string SysDataSP { private get; set; } = global::A.OTWB.B(1086915);
        #if REPEAT // built in PaymentGatewayRedirect.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + global::A.OTWB.B(16477) + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PaymentGatewayRedirect.cs
        public static string RowFirst(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PaymentGatewayRedirect.cs
        public static string RowLast(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PaymentGatewayRedirect.cs
        public static string RowPrevious(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in PaymentGatewayRedirect.cs
        public static string RowNext(int id, string search = "")
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16427) + ErpWeb.Services.MyCode.Utils.valNull(search) + global::A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
    }
    

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PaymentGatewayRedirect_Search
    {
		
		[Display(Name="EntryID")][RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
			
		public int? EntryID_1 { get; set; }
		
		[Display(Name="PaymentGatewayFK")][RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
			
		public int? PaymentGatewayFK_1 { get; set; }
		
		[Display(Name="TransactionRef")][MaxLength(500)]
			
		public string TransactionRef_1 { get; set; }
		
		[Display(Name="Clientname")][MaxLength(150)]
			
		public string Clientname_1 { get; set; }
		
		[Display(Name="RedirectUrl")][MaxLength(800)]
			
		public string RedirectUrl_1 { get; set; }
		
		[Display(Name="Notes")][MaxLength(800)]
			
		public string Notes_1 { get; set; }
		
		[Display(Name="EntryID")][RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")][GenericCompare(CompareToPropertyName="EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
			
		public int? EntryID_2 { get; set; }
		
		[Display(Name="PaymentGatewayFK")][RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")][GenericCompare(CompareToPropertyName="PaymentGatewayFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
			
		public int? PaymentGatewayFK_2 { get; set; }
		
		[Display(Name="TransactionRef")][MaxLength(500)]
			
		public string TransactionRef_2 { get; set; }
		
		[Display(Name="Clientname")][MaxLength(150)]
			
		public string Clientname_2 { get; set; }
		
		[Display(Name="RedirectUrl")][MaxLength(800)]
			
		public string RedirectUrl_2 { get; set; }
		
		[Display(Name="Notes")][MaxLength(800)]
			
		public string Notes_2 { get; set; }
        public string SysDataSP { private get; set; } = global::A.OTWB.B(1086915);
        #if REPEAT // built in PaymentGatewayRedirect.cs
        public string Search()
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (!EntryID_1.HasValue ? "" : global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (!PaymentGatewayFK_1.HasValue ? "" : global::A.OTWB.B(286852) + ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayFK_1.ToString(), true)) + (!PaymentGatewayFK_2.HasValue ? "" : global::A.OTWB.B(286901) + ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayFK_2.ToString(), true)) + (TransactionRef_1 == null ? "" : global::A.OTWB.B(1023115) + ErpWeb.Services.MyCode.Utils.valNull(TransactionRef_1)) + (Clientname_1 == null ? "" : global::A.OTWB.B(1015824) + ErpWeb.Services.MyCode.Utils.valNull(Clientname_1)) + (RedirectUrl_1 == null ? "" : global::A.OTWB.B(1086972) + ErpWeb.Services.MyCode.Utils.valNull(RedirectUrl_1)) + (Notes_1 == null ? "" : global::A.OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1));
        }
        #endif
    }
}
