/*
 * Maps one row of the dbo table tbWsElvedorValidateToken to an object and turns it into text for
 * callers. Each of the four parent rows is loaded on first read by passing a SELECT statement to a
 * DTO helper, and the result is cached in a private field. ToString, ToStringJson and ToStringUrl
 * all rewrite the one key=value string built by ToStringUrlParameters. The static data-access
 * methods return EXEC statements rather than running them. Each statement names a stored procedure
 * made from the shared SysDataSP prefix, followed by the session's user and session values.
 */
using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbWsElvedorValidateToken", Schema = "dbo")]
	public class WsElvedorValidateToken
	{
		
		public string _ModelName { get { return "WsElvedorValidateToken"; } }
		public string _TableName { get { return "tbWsElvedorValidateToken"; } }
		/// <summary>
		/// The text ends with a space, so a clause appended directly stays apart from the table
		/// name.
		/// </summary>
		public string _SelectSQL { get { return "SELECT tbWsElvedorValidateToken.* FROM tbWsElvedorValidateToken "; } }

		#region PrimaryKey

		/// <summary>
		/// ToStringUrlParameters treats a value below 1 as absent and leaves the EntryID pair out.
		/// </summary>
		public int EntryID { get; set; }
		#endregion

		#region Foreignkeys
		/// <summary>
		/// These two keys are not nullable, so 0 means no parent; their getters load a row only for
		/// values of 1 or more.
		/// </summary>
		public int WsElvedorApiFK { get; set; }
		public int SenderFK { get; set; }
		/// <summary>
		/// These two keys are nullable, and null means no parent; their getters test only for null,
		/// so a value of 0 still runs a query.
		/// </summary>
		public int? IcePaymentFK { get; set; }
		public int? CustomerMandateFK { get; set; }
		#endregion

		#region Fields
		public string BatchId { get; set; }
		public string Accesscode { get; set; }
		public string Username { get; set; }
		public DateTime RequestDate { get; set; }
		public string Hash { get; set; }
		public string Responsecode { get; set; }
		public string Responsedesc { get; set; }
		public string Message { get; set; }
		public string HashResponse { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		public DateTime? DateConfirmed { get; set; }
		#endregion

		#region Parent Foreign Keys
		/// <summary>
		/// The row is queried once and cached in the backing field. Changing WsElvedorApiFK later
		/// does not reload it, because the cache is only checked for null.
		/// </summary>
		[InverseProperty("WsElvedorValidateTokenWsElvedorApiFKs")]
		[ForeignKey("WsElvedorApiFK")]
		public virtual WsElvedorApi WsElvedorApiWsElvedorApiFK 
		{ 
			get 
			{
				if (this.WsElvedorApiFK >= 1)
				{
					// If the query finds no row, FirstOrDefault stores null, so the next read
					// queries again.
					if (_WsElvedorApiWsElvedorApiFK == null) 
						_WsElvedorApiWsElvedorApiFK = DTO.WsElvedorApi_X("SELECT * FROM tbWsElvedorApi WHERE EntryID="+this.WsElvedorApiFK).FirstOrDefault();
					return _WsElvedorApiWsElvedorApiFK; 
				}
				return null;
			}
		}
		private WsElvedorApi _WsElvedorApiWsElvedorApiFK;

		/// <summary>
		/// This uses the same lazy, cached load as the parent above, but the row comes from
		/// tbCustomerBankAccount and is keyed by SenderFK.
		/// </summary>
		[InverseProperty("WsElvedorValidateTokenSenderFKs")]
		[ForeignKey("SenderFK")]
		public virtual CustomerBankAccount CustomerBankAccountSenderFK 
		{ 
			get 
			{
				if (this.SenderFK >= 1)
				{
					if (_CustomerBankAccountSenderFK == null) 
						_CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID="+this.SenderFK).FirstOrDefault();
					return _CustomerBankAccountSenderFK; 
				}
				return null;
			}
		}
		private CustomerBankAccount _CustomerBankAccountSenderFK;

		/// <summary>
		/// This is the same cached load, keyed by the nullable IcePaymentFK.
		/// </summary>
		[ForeignKey("IcePaymentFK")]
		[InverseProperty("WsElvedorValidateTokenIcePaymentFKs")]
		public virtual IcePayment IcePaymentIcePaymentFK 
		{ 
			get 
			{
				if (this.IcePaymentFK != null)
				{
					if (_IcePaymentIcePaymentFK == null) 
						_IcePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID="+this.IcePaymentFK).FirstOrDefault();
					return _IcePaymentIcePaymentFK; 
				}
				return null;
			}
		}
		private IcePayment _IcePaymentIcePaymentFK;

		/// <summary>
		/// This is the same cached load, keyed by the nullable CustomerMandateFK.
		/// </summary>
		[ForeignKey("CustomerMandateFK")]
		[InverseProperty("WsElvedorValidateTokenCustomerMandateFKs")]
		public virtual CustomerMandate CustomerMandateCustomerMandateFK 
		{ 
			get 
			{
				if (this.CustomerMandateFK != null)
				{
					if (_CustomerMandateCustomerMandateFK == null) 
						_CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID="+this.CustomerMandateFK).FirstOrDefault();
					return _CustomerMandateCustomerMandateFK; 
				}
				return null;
			}
		}
		private CustomerMandate _CustomerMandateCustomerMandateFK;

		#endregion

	    #region Model > Code
		
		#region Private
		/// <summary>
		/// The default procedure-name prefix; each data-access method appends a suffix such as ALL
		/// or ROW_NEXT.
		/// </summary>
		private static string _SysDataSP = "usp_2048_WsElvedorValidateToken_";
		#endregion
		
		#region Accessors
		/// <summary>
		/// The field is static and only this class reads it, so setting it changes the procedure
		/// names for every instance and every later call.
		/// </summary>
		public static string SysDataSP { private get {return _SysDataSP;} set {_SysDataSP=value;} }
		#endregion
		
		#region Methods

		/// <summary>
		/// This strips the separators from the parameter string. For example,
		/// "EntryID=5&amp;WsElvedorApiFK=3" becomes "EntryID=5WsElvedorApiFK=3", and an empty value
		/// such as "X=&amp;" first turns into "X=0&amp;".
		/// </summary>
		public override string ToString()
		{
			string str = ToStringUrlParameters()
				.Replace("=&", "=0&")
				.Replace("=null&", "=0&")
				.Replace("&","");
			return str;
		}

		/// <summary>
		/// withParents defaults to true here, so each set key is replaced by its parent row's own
		/// parameter string. Each "&amp;" becomes "," and each "=" becomes ":", so
		/// "EntryID=5&amp;BatchId=B1" gives "EntryID:5,BatchId:B1". The "&amp;" that follows
		/// RequestDate is directly followed by the next pair's "&amp;", which leaves ",," in the
		/// output.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			string json = ToStringUrlParameters(withParents)
				.Replace("=&", "=0&")
				.Replace("=null&", "=0&")
				.Replace("&",",")
				.Replace("=", ":")
				.Replace("'null'", "undefined");
			return json;
		}

	/// <summary>
	/// Some fields are written only when set: the keys, the strings and DateConfirmed. RequestDate,
	/// the Created and Updated pairs, IsDeleted and SysRowVersion are always written. Unset Created
	/// or Updated values get fixed literals, and dates use the current culture's ToString. Only the
	/// EntryID pair has no leading "&amp;", so a row with EntryID below 1 starts with "&amp;". With
	/// withParents set, a key pair is replaced by the parent row's own ToStringUrlParameters(true)
	/// output.
	/// </summary>
	public string ToStringUrlParameters(bool withParents = false)
	{
		return "" +
		(this.EntryID < 1 ? "" : "EntryID="+this.EntryID.ToString()+"") +
		(this.WsElvedorApiFK < 1 ? "" : (withParents ? "&" + this.WsElvedorApiWsElvedorApiFK.ToStringUrlParameters(withParents) : "&WsElvedorApiFK="+this.WsElvedorApiFK.ToString()+"")) +
		(string.IsNullOrEmpty(this.BatchId) ? "" : "&BatchId="+this.BatchId+"") +
		(string.IsNullOrEmpty(this.Accesscode) ? "" : "&Accesscode="+this.Accesscode+"") +
		(string.IsNullOrEmpty(this.Username) ? "" : "&Username="+this.Username+"") +
		"&RequestDate="+this.RequestDate.ToString()+"&" +
		(string.IsNullOrEmpty(this.Hash) ? "" : "&Hash="+this.Hash+"") +
		(string.IsNullOrEmpty(this.Responsecode) ? "" : "&Responsecode="+this.Responsecode+"") +
		(string.IsNullOrEmpty(this.Responsedesc) ? "" : "&Responsedesc="+this.Responsedesc+"") +
		(string.IsNullOrEmpty(this.Message) ? "" : "&Message="+this.Message+"") +
		(string.IsNullOrEmpty(this.HashResponse) ? "" : "&HashResponse="+this.HashResponse+"") +
		(this.SenderFK < 1 ? "" : (withParents ? "&" + this.CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) : "&SenderFK="+this.SenderFK.ToString()+"")) +
		(!this.CreatedBy.HasValue ? "&CreatedBy=0&" :"&CreatedBy="+this.CreatedBy.ToString()+"") +
		(!this.CreatedOn.HasValue ? "&CreatedOn=1900-01-01 &" :"&CreatedOn="+this.CreatedOn.ToString()+"") +
		(!this.UpdatedBy.HasValue ? "&UpdatedBy=0&" :"&UpdatedBy="+this.UpdatedBy.ToString()+"") +
		(!this.UpdatedOn.HasValue ? "&UpdatedOn=1900-01-01 &" :"&UpdatedOn="+this.UpdatedOn.ToString()+"") +
		"&IsDeleted="+this.IsDeleted.ToString()+"&SysRowVersion="+this.SysRowVersion.ToString()+"" +
		(string.IsNullOrEmpty(this.SysRef) ? "" : "&SysRef="+this.SysRef+"") +
		(!this.IcePaymentFK.HasValue ? "" : (withParents ? "&" + this.IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) : "&IcePaymentFK="+this.IcePaymentFK.ToString()+"")) +
		(!this.DateConfirmed.HasValue ? "" :"&DateConfirmed="+this.DateConfirmed.ToString()+"") +
		(!this.CustomerMandateFK.HasValue ? "" : (withParents ? "&" + this.CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) : "&CustomerMandateFK="+this.CustomerMandateFK.ToString()+"")) +
		"" +
		"";
	}

		/// <summary>
		/// Unlike ToString, an empty value here drops its "=&amp;" entirely rather than becoming 0,
		/// and then every remaining "&amp;" is removed.
		/// </summary>
		public string ToStringUrl()
		{
			string str = ToStringUrlParameters()
				.Replace("=&", "")
				.Replace("=null&", "")
				.Replace("&","");
			return str;
		}
		
		#endregion

		#region Data Access

		/// <summary>
		/// This returns text and does not run the query. For example, with the default prefix, page
		/// 2 and size 25, it builds "EXEC usp_2048_WsElvedorValidateToken_ALL
		/// &lt;user&gt;,&lt;session&gt;,&lt;search&gt;,2,25". The session ID is wrapped by
		/// SingleQuotesExceptNull and the search text by Utils.valNull. The invariant culture keeps
		/// the page numbers free of locale digit grouping.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"EXEC {WsElvedorValidateToken.SysDataSP}ALL " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1")+ ","+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"1"))+ ","+$"{Utils.valNull(search)},"
							+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The four row-navigation builders share one argument order: user, quoted session, search,
		/// then the current id. Only the procedure suffix differs, here ROW_FIRST.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return $"EXEC {WsElvedorValidateToken.SysDataSP}ROW_FIRST " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1")+ ","+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"1"))+ ","+$"{Utils.valNull(search)}," 
			                             + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Same argument order, with the ROW_LAST suffix.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return $"EXEC {WsElvedorValidateToken.SysDataSP}ROW_LAST " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1")+ ","+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"1"))+ ","+$"{Utils.valNull(search)}," 
			                             + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Same argument order, with the ROW_PREVIOUS suffix.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return $"EXEC {WsElvedorValidateToken.SysDataSP}ROW_PREVIOUS " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1")+ ","+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"1"))+ ","+$"{Utils.valNull(search)}," 
			                             + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Same argument order, with the ROW_NEXT suffix.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return $"EXEC {WsElvedorValidateToken.SysDataSP}ROW_NEXT " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"1")+ ","+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"1"))+ ","+$"{Utils.valNull(search)}," 
			                             + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		#endregion
		
		#endregion
	}
}
