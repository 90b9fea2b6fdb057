using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbWsBrarerexApiPaymentRequest", Schema = "dbo")]
    public class WsBrarerexApiPaymentRequest
    {
		#region Properties	
		
        public int EntryID 
		{ 
			get;set; 
		}

        public int WsBrarerexApiFK 
		{ 
			get;set; 
		}

        public string BatchId 
		{ 
			get;set; 
		}

        public string CustomerId 
		{ 
			get;set; 
		}

        public string Password 
		{ 
			get;set; 
		}

        public System.DateTime BatchDate 
		{ 
			get;set; 
		}

        public decimal TransactionSum 
		{ 
			get;set; 
		}

        public string TransactionMode 
		{ 
			get;set; 
		}

        public string DebitAccount 
		{ 
			get;set; 
		}

        public int SenderFK 
		{ 
			get;set; 
		}

        public int? CreatedBy 
		{ 
			get;set; 
		}

        public System.DateTime? CreatedOn 
		{ 
			get;set; 
		}

        public int? UpdatedBy 
		{ 
			get;set; 
		}

        public System.DateTime? UpdatedOn 
		{ 
			get;set; 
		}

        public bool IsDeleted 
		{ 
			get;set; 
		}

        public long SysRowVersion 
		{ 
			get;set; 
		}

        public string SysRef 
		{ 
			get;set; 
		}

        public int? IcePaymentFK 
		{ 
			get;set; 
		}

        public System.DateTime? DateConfirmed 
		{ 
			get;set; 
		}

        public int? CustomerMandateFK 
		{ 
			get;set; 
		}

        public int? IppFundingAccountFK 
		{ 
			get;set; 
		}
		
		#endregion //Properties

		#region Table Attributes
        
		public string _ModelName => "WsBrarerexApiPaymentRequest";

		public string _TableName => "tbWsBrarerexApiPaymentRequest";

		public string _SelectSQL => "exec SP_tbWsBrarerexApiPaymentRequest_win ";	

		#endregion //Table Attributes

		#region ToString override
        
		 public override string ToString()
            => this.ToStringUrlParameters().Replace(",","&").Replace("?","").Replace("=undefined","");

		#endregion	//ToString override

		#region ToString Json
		public string ToStringJson(bool withParents = true)
            => this.ToStringUrlParameters(withParents).Replace(",","&").Replace("?","").Replace("=null","null").Replace("=","\":\"").Replace("&","\",\"");
		#endregion	//ToString Json

		#region ToStringUrlParameters

        public string ToStringUrlParameters(bool  withParents = false)
		=> "?" + (EntryID < 1 ? "" : $",EntryID={EntryID}")
				+ (WsBrarerexApiFK < 1 ? "" : (!withParents) ? $",WsBrarerexApiFK={WsBrarerexApiFK}" : $",WsBrarerexApiFK=" + WsBrarerexApiWsBrarerexApiFK.ToStringUrlParameters(withParents))
				+ (string.IsNullOrEmpty(BatchId) ? "" : $",BatchId={BatchId}")
				+ (string.IsNullOrEmpty(CustomerId) ? "" : $",CustomerId={CustomerId}")
				+ (string.IsNullOrEmpty(Password) ? "" : $",Password=******")
				

				+ ",BatchDate=" + BatchDate.ToString()
				+ (TransactionSum == 0 ? "" : $",TransactionSum={TransactionSum}")
				+ (string.IsNullOrEmpty(TransactionMode) ? "" : $",TransactionMode={TransactionMode}")
				+ (string.IsNullOrEmpty(DebitAccount) ? "" : $",DebitAccount={DebitAccount}")
				+ (SenderFK < 1 ? "" : (withParents ?
				$",SenderFK=" + CustomerBankAccountSenderFK.ToStringUrlParameters(withParents):
				$",SenderFK={SenderFK}"))

				+ (CreatedBy == null ? "" : $",CreatedBy={CreatedBy}")
				+ (CreatedOn == null ? "" : $",CreatedOn={CreatedOn}")
				+ (UpdatedBy == null ? "" : $",UpdatedBy={UpdatedBy}")
				+ (UpdatedOn == null ? "" : $",UpdatedOn={UpdatedOn}")
				+ $",IsDeleted={IsDeleted}"
				+ $",SysRowVersion={SysRowVersion}"
				+ (string.IsNullOrEmpty(SysRef) ? "" : $",SysRef={SysRef}")
				+ (IcePaymentFK == null ? "" : (withParents ?
				$",IcePaymentFK=" + IcePaymentIcePaymentFK.ToStringUrlParameters(withParents):
				$",IcePaymentFK={IcePaymentFK}"))

				+ (DateConfirmed == null ? "" : $",DateConfirmed={DateConfirmed}")
				+ (CustomerMandateFK == null ? "" : (withParents ?
				$",CustomerMandateFK=" + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents):
				$",CustomerMandateFK={CustomerMandateFK}"))

				+ (IppFundingAccountFK == null ? "" : (withParents ?
				$",IppFundingAccountFK=" + IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents):
				$",IppFundingAccountFK={IppFundingAccountFK}"))

				;

		public string ToStringUrl()
            => this.ToStringUrlParameters().Replace("?","").Replace("WsBrarerexApiPaymentRequest","").Replace("=undefined","");

		#endregion	//ToStringUrlParameters


		#region CustomerMandateApprovalWsBrarerexApiPaymentRequestFKs

		public virtual async Task<ICollection<CustomerMandateApproval>> CustomerMandateApprovalWsBrarerexApiPaymentRequestFKs(string sqlFilter = "")
        {
            return DTO.CustomerMandateApproval(await Utils.V(CustomerMandateApproval.ALL())).Where(a => a.WsBrarerexApiPaymentRequestFK == this.EntryID).ToList();
        }
		#endregion //CustomerMandateApprovalWsBrarerexApiPaymentRequestFKs
	
		#region WsBrarerexApiPaymentRequestTransWsBrarerexApiPaymentRequestFKs

		public virtual async Task<ICollection<WsBrarerexApiPaymentRequestTrans>> WsBrarerexApiPaymentRequestTransWsBrarerexApiPaymentRequestFKs(string sqlFilter = "")
        {
            return DTO.WsBrarerexApiPaymentRequestTrans(await Utils.V(WsBrarerexApiPaymentRequestTrans.ALL())).Where(a => a.WsBrarerexApiPaymentRequestFK == this.EntryID).ToList();
        }
		#endregion //WsBrarerexApiPaymentRequestTransWsBrarerexApiPaymentRequestFKs
		

		#region WsBrarerexApiWsBrarerexApiFK .Model

		[ForeignKey("WsBrarerexApiFK")]
		[InverseProperty("WsBrarerexApiPaymentRequestWsBrarerexApiFKs")]
        public virtual WsBrarerexApi WsBrarerexApiWsBrarerexApiFK => (WsBrarerexApiFK<1 ? null : _WsBrarerexApiFK ?? (_WsBrarerexApiFK=DTO.WsBrarerexApi_X("SELECT * FROM tbWsBrarerexApi WHERE EntryID = "+WsBrarerexApiFK).FirstOrDefault()));
		
		private WsBrarerexApi _WsBrarerexApiFK;


		
		
		#endregion //WsBrarerexApiWsBrarerexApiFK .Model

		#region CustomerBankAccountSenderFK .Model

		[ForeignKey("SenderFK")]
		[InverseProperty("WsBrarerexApiPaymentRequestSenderFKs")]
		public virtual CustomerBankAccount CustomerBankAccountSenderFK => (SenderFK<1 ? null : _SenderFK ?? (_SenderFK=DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID = "+SenderFK).FirstOrDefault()));
		
		private CustomerBankAccount _SenderFK;


		
		
		#endregion //CustomerBankAccountSenderFK .Model

		#region IcePaymentIcePaymentFK .Model

		[ForeignKey("IcePaymentFK")]
		[InverseProperty("WsBrarerexApiPaymentRequestIcePaymentFKs")]
		public virtual IcePayment IcePaymentIcePaymentFK => (IcePaymentFK==null ? null : _IcePaymentFK ?? (_IcePaymentFK=DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID = "+IcePaymentFK).FirstOrDefault()));
		
		private IcePayment _IcePaymentFK;


		
		
		#endregion //IcePaymentIcePaymentFK .Model

		#region CustomerMandateCustomerMandateFK .Model

		[ForeignKey("CustomerMandateFK")]
		[InverseProperty("WsBrarerexApiPaymentRequestCustomerMandateFKs")]
		public virtual CustomerMandate CustomerMandateCustomerMandateFK => (CustomerMandateFK==null ? null : _CustomerMandateFK ?? (_CustomerMandateFK=DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID = "+CustomerMandateFK).FirstOrDefault()));
		
		private CustomerMandate _CustomerMandateFK;


		
		
		#endregion //CustomerMandateCustomerMandateFK .Model

		#region IppFundingAccountIppFundingAccountFK .Model

		[ForeignKey("IppFundingAccountFK")]
		[InverseProperty("WsBrarerexApiPaymentRequestIppFundingAccountFKs")]
		public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK => (IppFundingAccountFK==null ? null : _IppFundingAccountFK ?? (_IppFundingAccountFK=DTO.IppFundingAccount_X("SELECT * FROM tbIppFundingAccount WHERE EntryID = "+IppFundingAccountFK).FirstOrDefault()));
		
		private IppFundingAccount _IppFundingAccountFK;


		
		
		#endregion //IppFundingAccountIppFundingAccountFK .Model

		
		#region Table SPs
		
		public static string SysDataSP { private get; set; } = "SP_tbWsBrarerexApiPaymentRequest_Json";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            => $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},{Utils.valNull(search)},{pageNo.ToString(CultureInfo.InvariantCulture)},{pageSize.ToString(CultureInfo.InvariantCulture)}" ;
        public static string RowFirst(int id, string search = "")
            => $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},{Utils.valNull(search)},null,{id.ToString(CultureInfo.InvariantCulture)}";
        public static string RowLast(int id, string search = "")
            => $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},{Utils.valNull(search)},null,null,{id.ToString(CultureInfo.InvariantCulture)}";
        public static string RowPrevious(int id, string search = "")
            => $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},{Utils.valNull(search)},null,null,null,{id.ToString(CultureInfo.InvariantCulture)}";
        public static string RowNext(int id, string search = "")
            => $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))},{Utils.valNull(search)},null,null,null,null,{id.ToString(CultureInfo.InvariantCulture)}";
		#endregion // Table SPs
	}  
	

    public partial class WsBrarerexApiPaymentRequest_Search
    {
		
		#region Variables
		   #if REPEAT // built in WsBrarerexApiPaymentRequest_Search.cs
		   public string SysDataSP { private get; set; } = "SP_tbWsBrarerexApiPaymentRequest_Json";
		   #endif
		#endregion // Variables

        #region Search
        public string Search()
             => $"exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)},{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"
               + (EntryID_1 == null ? "" : $",EntryID={Utils.valNull(EntryID_1.ToString(), true)}")
               + (EntryID_2 == null ? "" : $",EntryID-={Utils.valNull(EntryID_2.ToString(), true)}")

               + (WsBrarerexApiFK_1 == null ? "" : $",WsBrarerexApiFK={Utils.valNull(WsBrarerexApiFK_1.ToString(), true)}")
               + (WsBrarerexApiFK_2 == null ? "" : $",WsBrarerexApiFK-={Utils.valNull(WsBrarerexApiFK_2.ToString(), true)}")

               + (BatchId_1 == null ? "" : $",BatchId={Utils.valNull(BatchId_1)}")
               + (CustomerId_1 == null ? "" : $",CustomerId={Utils.valNull(CustomerId_1)}")
               + (Password_1 == null ? "" : $",Password={Utils.valNull(Password_1)}")


               + (BatchDate_1 == null ? "" : $",BatchDate={Utils.valNull(Utils.ToDateString(BatchDate_1))}")
               + (BatchDate_2 == null ? "" : $",BatchDate-={Utils.valNull(Utils.ToDateString(BatchDate_2))}")

               + (TransactionSum_1 == null ? "" : $",TransactionSum={Utils.valNull(TransactionSum_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}")
               + (TransactionSum_2 == null ? "" : $",TransactionSum-={Utils.valNull(TransactionSum_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}")

               + (TransactionMode_1 == null ? "" : $",TransactionMode={Utils.valNull(TransactionMode_1)}")
               + (DebitAccount_1 == null ? "" : $",DebitAccount={Utils.valNull(DebitAccount_1)}")

               + (SenderFK_1 == null ? "" : $",SenderFK={Utils.valNull(SenderFK_1.ToString(), true)}")
               + (SenderFK_2 == null ? "" : $",SenderFK-={Utils.valNull(SenderFK_2.ToString(), true)}")

			   + (IcePaymentFK_1 == null ? "" : $",IcePaymentFK={Utils.valNull(IcePaymentFK_1.ToString(), true)}")
               + (IcePaymentFK_2 == null ? "" : $",IcePaymentFK-={Utils.valNull(IcePaymentFK_2.ToString(), true)}")

               + (DateConfirmed_1 == null ? "" : $",DateConfirmed={Utils.valNull(Utils.ToDateString(DateConfirmed_1))}")
               + (DateConfirmed_2 == null ? "" : $",DateConfirmed-={Utils.valNull(Utils.ToDateString(DateConfirmed_2))}")

			   + (CustomerMandateFK_1 == null ? "" : $",CustomerMandateFK={Utils.valNull(CustomerMandateFK_1.ToString(), true)}")
               + (CustomerMandateFK_2 == null ? "" : $",CustomerMandateFK-={Utils.valNull(CustomerMandateFK_2.ToString(), true)}")

			   + (IppFundingAccountFK_1 == null ? "" : $",IppFundingAccountFK={Utils.valNull(IppFundingAccountFK_1.ToString(), true)}")
               + (IppFundingAccountFK_2 == null ? "" : $",IppFundingAccountFK-={Utils.valNull(IppFundingAccountFK_2.ToString(), true)}")

               ;
        #endregion //Search


		#region Properties	
		
        public int? EntryID_1 
		{ 
			get;set; 
		}
		public int? EntryID_2 
		{ 
			get;set; 
		}

        public int? WsBrarerexApiFK_1 
		{ 
			get;set; 
		}
		public int? WsBrarerexApiFK_2 
		{ 
			get;set; 
		}

        public string BatchId_1 
		{ 
			get;set; 
		}
		public string BatchId_2 
		{ 
			get;set; 
		}

        public string CustomerId_1 
		{ 
			get;set; 
		}
		public string CustomerId_2 
		{ 
			get;set; 
		}

        public string Password_1 
		{ 
			get;set; 
		}
		public string Password_2 
		{ 
			get;set; 
		}

        public DateTime? BatchDate_1 
		{ 
			get;set; 
		}
		#if REPEAT // built in WsBrarerexApiPaymentRequest_Search.cs
		public DateTime? BatchDate_2 
		{ 
			get;set; 
		}
		#endif

        public decimal? TransactionSum_1 
		{ 
			get;set; 
		}
		#if REPEAT // built in WsBrarerexApiPaymentRequest_Search.cs
		public decimal? TransactionSum_2 
		{ 
			get;set; 
		}
		#endif

        public string TransactionMode_1 
		{ 
			get;set; 
		}
		public string TransactionMode_2 
		{ 
			get;set; 
		}

        public string DebitAccount_1 
		{ 
			get;set; 
		}
		public string DebitAccount_2 
		{ 
			get;set; 
		}

        public int? SenderFK_1 
		{ 
			get;set; 
		}
		public int? SenderFK_2 
		{ 
			get;set; 
		}

        

        

        

        

        public int? IcePaymentFK_1 
		{ 
			get;set; 
		}
		public int? IcePaymentFK_2 
		{ 
			get;set; 
		}

        public DateTime? DateConfirmed_1 
		{ 
			get;set; 
		}
		#if REPEAT // built in WsBrarerexApiPaymentRequest_Search.cs
		public DateTime? DateConfirmed_2 
		{ 
			get;set; 
		}
		#endif

        public int? CustomerMandateFK_1 
		{ 
			get;set; 
		}
		public int? CustomerMandateFK_2 
		{ 
			get;set; 
		}

        public int? IppFundingAccountFK_1 
		{ 
			get;set; 
		}
		public int? IppFundingAccountFK_2 
		{ 
			get;set; 
		}


		#endregion //Properties
	}  
	
}
