using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in WsNqrRequest.cs
	[System.ComponentModel.DataAnnotations.Schema.Table("tbWsNqrRequest", Schema = "dbo")]
	#endif
	public partial class WsNqrRequest
	{
		public WsNqrRequest(){}

		#region Declarations
		#if REPEAT // built in WsNqrRequest.cs
		public int EntryID { get; set; }
		public int WsNqrAPIFK { get; set; }
		public string RequestGuid { get; set; }
		public string account_name { get; set; }
		public string account_number { get; set; }
		public string address { get; set; }
		public decimal? amount { get; set; }
		public string bank_no { get; set; }
		public string bank_number { get; set; }
		public byte? channel { get; set; }
		public byte? code_type { get; set; }
		public string contact { get; set; }
		public string email { get; set; }
		public DateTime? end_time { get; set; }
		public decimal? fee { get; set; }
		public string institution_number { get; set; }
		public string mch_no { get; set; }
		public string name { get; set; }
		public string order_no { get; set; }
		public string order_sn { get; set; }
		public byte? order_type { get; set; }
		public int? page { get; set; }
		public string payee_account_name { get; set; }
		public string payee_account_number { get; set; }
		public string payee_bank_no { get; set; }
		public string payee_bank_verification_number { get; set; }
		public byte? payee_kyc_level { get; set; }
		public string payer_account_name { get; set; }
		public string payer_account_number { get; set; }
		public string payer_bank_no { get; set; }
		public string payer_bank_verification_number { get; set; }
		public byte? payer_kyc_level { get; set; }
		public decimal? phone { get; set; }
		public decimal? phone_number { get; set; }
		public byte? qr_cate { get; set; }
		public string sign { get; set; }
		public DateTime? start_time { get; set; }
		public decimal? sub_amount { get; set; }
		public byte? sub_fixed { get; set; }
		public string sub_mch_no { get; set; }
		public string sub_no { get; set; }
		public string timestamp { get; set; }
		public string tin { get; set; }
		public string user_account_name { get; set; }
		public string user_account_number { get; set; }
		public string user_bank_no { get; set; }
		public string user_bank_verification_number { get; set; }
		public string user_gps { get; set; }
		public byte? user_kyc_level { get; set; }
		public int? PayerFK { get; set; }
		public int? PayeeFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		public DateTime? DateConfirmed { get; set; }
		public string EdReference { get; set; }
		public string ClientName { get; set; }
		#endif
		#endregion

		#region Reference Navigation Properties

		[ForeignKey("WsNqrAPIFK")]
		[InverseProperty("WsNqrRequestWsNqrAPIFKs")]
		public virtual WsNqrAPI WsNqrAPIWsNqrAPIFK
		{
            get
            {
                if (this.WsNqrAPIFK >= 1)
                    return this._WsNqrAPIWsNqrAPIFK ?? (this._WsNqrAPIWsNqrAPIFK = DTO.WsNqrAPI_X($"SELECT * FROM tbWsNqrAPI WHERE EntryID={WsNqrAPIFK.ToString()}").FirstOrDefault());

                return null;
            }
		}
		private WsNqrAPI _WsNqrAPIWsNqrAPIFK;


		[InverseProperty("WsNqrRequestPayerFKs")]
		[ForeignKey("PayerFK")]
		public virtual CustomerBankAccount CustomerBankAccountPayerFK
		{
            get
            {
                if (this.PayerFK != null)
                    return this._CustomerBankAccountPayerFK ?? (this._CustomerBankAccountPayerFK = DTO.CustomerBankAccount_X($"SELECT * FROM tbCustomerBankAccount WHERE EntryID={PayerFK.ToString()}").FirstOrDefault());

                return null;
            }
		}
		private CustomerBankAccount _CustomerBankAccountPayerFK;


		[InverseProperty("WsNqrRequestPayeeFKs")]
		[ForeignKey("PayeeFK")]
		public virtual CustomerBankAccount CustomerBankAccountPayeeFK
		{
            get
            {
                if (this.PayeeFK != null)
                    return this._CustomerBankAccountPayeeFK ?? (this._CustomerBankAccountPayeeFK = DTO.CustomerBankAccount_X($"SELECT * FROM tbCustomerBankAccount WHERE EntryID={PayeeFK.ToString()}").FirstOrDefault());

                return null;
            }
		}
		private CustomerBankAccount _CustomerBankAccountPayeeFK;

		#endregion

		#region Collection Navigation Properties
		public virtual async Task<ICollection<ExpectedDeposit>> ExpectedDepositWsNqrRequestFKs(string sqlFilter = "")
		{
			var key = $"WsNqrRequestFK={EntryID}";

			if (!string.IsNullOrEmpty(sqlFilter))
				key += $" and {sqlFilter}";

			return await DTO.ExpectedDeposit(key);
		}

		public virtual async Task<ICollection<WsNqrRequestTrans>> WsNqrRequestTransWsNqrRequestFKs(string sqlFilter = "")
		{
			var key = $"WsNqrRequestFK={EntryID}";

			if (!string.IsNullOrEmpty(sqlFilter))
				key += $" and {sqlFilter}";

			return await DTO.WsNqrRequestTrans(key);
		}

		public virtual async Task<ICollection<WsNqrResponse>> WsNqrResponseWsNqrRequestFKs(string sqlFilter = "")
		{
			var key = $"WsNqrRequestFK={EntryID}";

			if (!string.IsNullOrEmpty(sqlFilter))
				key += $" and {sqlFilter}";

			return await DTO.WsNqrResponse(key);
		}
		#endregion
	}
}
