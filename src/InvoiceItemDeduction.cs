/*
 * Maps one row of dbo.tbInvoiceItemDeduction to an object and builds text from it: a key=value
 * string of its columns, and EXEC command strings for a stored procedure. The integer foreign keys
 * drive read-only navigation properties, which run a SELECT through DTO on first read and cache
 * the result in a private field. When withParents is true, the serializers read those same
 * properties, so serializing can query the database. Every SQL builder reads the static SysDataSP,
 * so assigning it changes the procedure for all later commands from every instance.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbInvoiceItemDeduction", Schema = "dbo")]
	public class InvoiceItemDeduction
	{															
		public InvoiceItemDeduction() { }
		public string _ModelName { get { return "InvoiceItemDeduction"; } }
		public string _TableName { get { return "tbInvoiceItemDeduction"; } }
		public string _SelectSQL { get { return "Select * from tbInvoiceItemDeduction "; } }
		/// <summary>
		/// The value is static and shared by all instances. Its getter is private, so only this
		/// class's command builders read it.
		/// </summary>
		static string _SysDataSP = "sp_InvoiceItemDeduction";
		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public override string ToString()
		{
            // Turns "__" into "=" and "---" into "&", then strips every "&". For example,
            // "&EntryID=5&IsDeleted=False&" becomes "EntryID=5IsDeleted=False".
            return ToStringUrlParameters().Replace("__", "=").Replace("---", "&").Replace("&","");
		}
		/// <summary>
		/// Unlike the other serializers, withParents defaults to true here, so related records are
		/// nested in the output. "---" becomes "&amp;" before the HTML entities are decoded.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("__", "=").Replace("---", "&").Replace("&amp;", "&").Replace("&lt;", "<").Replace("&gt;", ">");
		}
		/// <summary>
		/// The result always starts with "&amp;", and every emitted pair ends with "&amp;". Foreign
		/// keys below 1, null values and empty strings are left out, while DateStarted, IsDeleted
		/// and SysRowVersion are always written. With withParents set, each positive key is
		/// replaced by the related record's own parameter string under a Dto key, and reading it
		/// loads that record.
		/// </summary>
		public string ToStringUrlParameters(bool withParents=false)
		{
			return "&" +
				(this.EntryID >= 1 ? "EntryID=" + this.EntryID + "&" : "") +
				(this.InvoiceItemFK < 1 ? "" : withParents ? "InvoiceItemDto=" + this.InvoiceItemInvoiceItemFK.ToStringUrlParameters(withParents) + "&" : "InvoiceItemFK=" + this.InvoiceItemFK + "&") +
				(this.DeductionBeneficiaryFK < 1 ? "" : withParents ? "CustomerDeductionBeneficiaryFKDto=" + this.CustomerDeductionBeneficiaryFK.ToStringUrlParameters(withParents) + "&" : "DeductionBeneficiaryFK=" + this.DeductionBeneficiaryFK + "&") +
				"DateStarted=" + this.DateStarted + "&" +
				(this.DateStopped == null ? "" : "DateStopped=" + this.DateStopped + "&" ) +
				(string.IsNullOrEmpty(this.DeductionID) ? "" : "DeductionID=" + this.DeductionID + "&" ) +
				(this.DeductionBeneficiaryAccountFK < 1 ? "" : withParents ? "CustomerBankAccountDeductionBeneficiaryAccountFKDto=" + this.CustomerBankAccountDeductionBeneficiaryAccountFK.ToStringUrlParameters(withParents) + "&" : "DeductionBeneficiaryAccountFK=" + this.DeductionBeneficiaryAccountFK + "&") +
				(this.FixedAmount == null ? "" : "FixedAmount=" + this.FixedAmount + "&" ) +
				(this.ParentPercent == null ? "" : "ParentPercent=" + this.ParentPercent + "&" ) +
				(this.ParentInvoiceItem < 1 ? "" : withParents ? "InvoiceItemDto=" + this.InvoiceItemParentInvoiceItem.ToStringUrlParameters(withParents) + "&" : "ParentInvoiceItem=" + this.ParentInvoiceItem + "&") +
				(string.IsNullOrEmpty(this.Notes) ? "" : "Notes=" + this.Notes + "&" ) +
				(this.CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy + "&" ) +
				(this.CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn + "&" ) +
				(this.UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy + "&" ) +
				(this.UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn + "&" ) +
				"IsDeleted=" + this.IsDeleted + "&" +
				"SysRowVersion=" + this.SysRowVersion + "&" +
				(string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&" ) + 
				"";
		}
		/// <summary>
		/// Returns the parameter string with parents not expanded and with all "&amp;" separators
		/// removed.
		/// </summary>
		public string ToStringUrl()
		{
            return this.ToStringUrlParameters().Replace("&","").Replace("&","").Replace("&","");
		}
		#region==============================================================End
		/// <summary>
		/// A primary key below 1 is left out of the parameter string.
		/// </summary>
		public int EntryID { get; set; }

		public int InvoiceItemFK { get; set; }
	
		/// <summary>
		/// Returns null for a key below 1; otherwise it returns the cached record or loads the
		/// first matching row. A missing row yields null, which is not cached, so the query runs
		/// again on the next read. Changing InvoiceItemFK after a load does not clear the cache.
		/// </summary>
		[ForeignKey("InvoiceItemFK")]
		[InverseProperty("InvoiceItemDeductionInvoiceItemFKs")]
		public virtual InvoiceItem InvoiceItemInvoiceItemFK
		{
			get
			{
				if(this.InvoiceItemFK >= 1)
				{
					return this._InvoiceItemInvoiceItemFK ?? (this._InvoiceItemInvoiceItemFK = DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE EntryID=" + this.InvoiceItemFK).FirstOrDefault());
				}
				else
				{
					return null;
				}
			}
		}
		/// <summary>
		/// Caches the record for InvoiceItemInvoiceItemFK and is only ever assigned inside that
		/// getter.
		/// </summary>
		InvoiceItem _InvoiceItemInvoiceItemFK;
 
		public int DeductionBeneficiaryFK { get; set; }
	
		/// <summary>
		/// Uses the same lazy, cached load as InvoiceItemInvoiceItemFK, reading tbCustomer by
		/// DeductionBeneficiaryFK.
		/// </summary>
		[InverseProperty("InvoiceItemDeductionDeductionBeneficiaryFKs")]
		[ForeignKey("DeductionBeneficiaryFK")]
		public virtual Customer CustomerDeductionBeneficiaryFK
		{
			get
			{
				if(this.DeductionBeneficiaryFK >= 1)
				{
					return this._CustomerDeductionBeneficiaryFK ?? (this._CustomerDeductionBeneficiaryFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.DeductionBeneficiaryFK).FirstOrDefault());
				}
				else
				{
					return null;
				}
			}
		}
		Customer _CustomerDeductionBeneficiaryFK;
 
		public DateTime DateStarted { get; set; }
	
		public DateTime? DateStopped { get; set; }
	
		public string DeductionID { get; set; }
	
		public int DeductionBeneficiaryAccountFK { get; set; }
	
		/// <summary>
		/// Uses the same lazy, cached load, reading tbCustomerBankAccount by
		/// DeductionBeneficiaryAccountFK.
		/// </summary>
		[InverseProperty("InvoiceItemDeductionDeductionBeneficiaryAccountFKs")]
		[ForeignKey("DeductionBeneficiaryAccountFK")]
		public virtual CustomerBankAccount CustomerBankAccountDeductionBeneficiaryAccountFK
		{
			get
			{
				if(this.DeductionBeneficiaryAccountFK >= 1)
				{
					return this._CustomerBankAccountDeductionBeneficiaryAccountFK ?? (this._CustomerBankAccountDeductionBeneficiaryAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + this.DeductionBeneficiaryAccountFK).FirstOrDefault());
				}
				else
				{
					return null;
				}
			}
		}
		CustomerBankAccount _CustomerBankAccountDeductionBeneficiaryAccountFK;
 
		public decimal? FixedAmount { get; set; }
	
		public decimal? ParentPercent { get; set; }
	
		/// <summary>
		/// Is a second link into tbInvoiceItem besides InvoiceItemFK. With parents, it is
		/// serialized under the same InvoiceItemDto key.
		/// </summary>
		public int ParentInvoiceItem { get; set; }
	
		/// <summary>
		/// Uses the same lazy, cached load, reading tbInvoiceItem by ParentInvoiceItem.
		/// </summary>
		[ForeignKey("ParentInvoiceItem")]
		[InverseProperty("InvoiceItemDeductionParentInvoiceItems")]
		public virtual InvoiceItem InvoiceItemParentInvoiceItem
		{
			get
			{
				if(this.ParentInvoiceItem >= 1)
				{
					return this._InvoiceItemParentInvoiceItem ?? (this._InvoiceItemParentInvoiceItem = DTO.InvoiceItem_X("SELECT * FROM tbInvoiceItem WHERE EntryID=" + this.ParentInvoiceItem).FirstOrDefault());
				}
				else
				{
					return null;
				}
			}
		}
		InvoiceItem _InvoiceItemParentInvoiceItem;
 
		public string Notes { get; set; }
	
		public int? CreatedBy { get; set; }
	
		public DateTime? CreatedOn { get; set; }
	
		public int? UpdatedBy { get; set; }
	
		public DateTime? UpdatedOn { get; set; }
	
		/// <summary>
		/// Is always serialized, as True or False.
		/// </summary>
		public bool IsDeleted { get; set; }
                
		public long SysRowVersion { get; set; }
	
		public string SysRef { get; set; }
		
		#endregion

		#region==============================================================Sql Commands
		//--Tables Dataset
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Builds "EXEC proc 'user','session' ,search ,'ALL' ,pageNo,pageSize". The session
			// lookups are passed "0" as their second argument. Numbers are formatted with the
			// invariant culture, so pageNo 2 and pageSize 25 end the text with ",'ALL' ,2,25".
			return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "' ," + Utils.valNull(search) + " ,'" + "ALL" + "' ," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		/// <summary>
		/// Uses the same prefix as ALL, but passes the mode 'ROW' and the row id in place of the
		/// paging values. RowLast, RowPrevious and RowNext differ only in the mode word they send.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "' ," + Utils.valNull(search) + " ,'" + "ROW" + "' ," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "' ," + Utils.valNull(search) + " ,'" + "ROWLAST" + "' ," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "' ," + Utils.valNull(search) + " ,'" + "ROWPREVIOUS" + "' ," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "' ," + Utils.valNull(search) + " ,'" + "ROWNEXT" + "' ," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion
		/// <summary>
		/// Is not written by any of the serializers above.
		/// </summary>
		public string Remarks { get; set; }
	}
}
