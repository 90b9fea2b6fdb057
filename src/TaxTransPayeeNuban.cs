using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	// ADDITIONAL
	#if REPEAT // built in TaxTransPayeeNuban.Mapped.cs
	[Table("tbTaxTransPayeeNuban", Schema = "dbo")]
	#endif
	public partial class TaxTransPayeeNuban
	{
		#if REPEAT // built in TaxTransPayeeNuban.Mapped.cs
		public TaxTransPayeeNuban() { } 		// CONSTRUCTOR
		private static string _SysDataSP = "dbo.spxTaxTransPayeeNuban_X";
		#endif

		public string _ModelName
		{
			get { return "TaxTransPayeeNuban"; }
		}

		public string _TableName
		{
			get { return "tbTaxTransPayeeNuban"; }
		}

		public string _SelectSQL
		{
			get { return "SELECT * FROM tbTaxTransPayeeNuban"; }
		}

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", ";").Replace(",", "");
		}

		#if REPEAT // built in TaxTransPayeeNuban.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ";").Replace("\"", "&quot;").Replace("'", "&#39;").Replace("<", "&lt;");
		}
		#endif

		public string ToStringUrlParameters(bool withParents=false)
		{
			return
				"?" + 
				"&EntryID=" + ((EntryID < 1) ? "null," : EntryID.ToString() + ",") + "" + 
				((TaxTransPayeeFK < 1) ? "" : (!withParents) ? "&TaxTransPayeeFK=" + TaxTransPayeeFK.ToString() + "," : "" + TaxTransPayeeTaxTransPayeeFK.ToStringUrlParameters(withParents) + "") + "" + 
				((!CbnCode.HasValue) ? "&CbnCode=null" : "&CbnCode=" + CbnCode.ToString() + ",") + 
				((NUBAN < 1) ? "&NUBAN=null" : "&NUBAN=" + NUBAN.ToString() + ",") + 
				((string.IsNullOrEmpty(Notes)) ? "&Notes=null" : "&Notes=" + (Notes) + ",") + 
				((!CreatedBy.HasValue) ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + ",") + 
				((!CreatedOn.HasValue) ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + ",") + 
				((!UpdatedBy.HasValue) ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + ",") + 
				((!UpdatedOn.HasValue) ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + ",") + 
				"&IsDeleted=" + IsDeleted.ToString() + 
				"&SysRowVersion=" + SysRowVersion.ToString() + "," + 
				((string.IsNullOrEmpty(SysRef)) ? "&SysRef=null" : "&SysRef=" + (SysRef) + ",") + 
				""
			;
		}

		#if REPEAT // built in TaxTransPayeeNuban.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace(",", "");
		}
		#endif

		// RELATIONSHIPS ============================================================================================
		#if REPEAT // built in TaxTransPayeeNuban.Mapped.cs
		public virtual async Task<ICollection<TaxTransDeposit>> TaxTransDepositTaxTransPayeeNubanFKs(string sqlFilter="")
		{
			return Task.Run(()=>DTO.TaxTransDeposit_X("SELECT * FROM tbTaxTransDeposit WHERE TaxTransPayeeNubanFK = " + EntryID.ToString() + sqlFilter)).Result;
		}
		#endif

		#if REPEAT // built in TaxTransPayeeNuban.Mapped.cs
		private TaxTransPayee _TaxTransPayeeTaxTransPayeeFK;
		#endif

		#if REPEAT // built in TaxTransPayeeNuban.Mapped.cs
		[ForeignKey("TaxTransPayeeFK"), InverseProperty("TaxTransPayeeNubanTaxTransPayeeFKs")]
		public virtual TaxTransPayee TaxTransPayeeTaxTransPayeeFK 
		{ 
			get
			{
				return (TaxTransPayeeFK < 1) ? null : (_TaxTransPayeeTaxTransPayeeFK != null) ? _TaxTransPayeeTaxTransPayeeFK : _TaxTransPayeeTaxTransPayeeFK = DTO.TaxTransPayee_X("SELECT * FROM tbTaxTransPayee WHERE tbTaxTransPayee.EntryID=" + TaxTransPayeeFK.ToString()).FirstOrDefault();
			}
		}
		#endif

		// SYSTEM ===================================================================================================
		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{ 
			return 
				"EXECUTE " + TaxTransPayeeNuban.SysDataSP
				+ " @Action='ALL'"
				+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
				+ ",@CustomerFilter=" + Utils.valNull(search) //search string is directly passed because sql function will parse it
				+ ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
				+ ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
				+ ""
			; 
		}

		public static string RowFirst(int id, string search="")
		{
			return
				"EXECUTE " + TaxTransPayeeNuban.SysDataSP
				+ " @Action='Row'"
				+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
				+ ",@CustomerFilter=" + Utils.valNull(search) //search string is directly passed because sql function will parse it
				+ ",@EntryFirstID=" + id.ToString(CultureInfo.InvariantCulture)
				+ ""
			;
		}

		public static string RowLast(int id, string search="")
		{
			return
				"EXECUTE " + TaxTransPayeeNuban.SysDataSP
				+ " @Action='Row'"
				+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
				+ ",@CustomerFilter=" + Utils.valNull(search) //search string is directly passed because sql function will parse it
				+ ",@EntryLastID=" + id.ToString(CultureInfo.InvariantCulture)
				+ ""
			;
		}

		public static string RowPrevious(int id, string search="")
		{
			return 
					"EXECUTE " + TaxTransPayeeNuban.SysDataSP
				+ " @Action='Row'"
				+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
				+ ",@CustomerFilter=" + Utils.valNull(search) //search string is directly passed because sql function will parse it
				+ ",@EntryPreviousID=" + id.ToString(CultureInfo.InvariantCulture)
				+ ""
			;
		}

		public static string RowNext(int id, string search="")
		{ 
			return 
				"EXECUTE " + TaxTransPayeeNuban.SysDataSP
				+ " @Action='Row'"
				+ ",@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1")
				+ ",@UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
				+ ",@CustomerFilter=" + Utils.valNull(search) //search string is directly passed because sql function will parse it
				+ ",@EntryNextID=" + id.ToString(CultureInfo.InvariantCulture)
				+ ""
			;
		}

	}

}
