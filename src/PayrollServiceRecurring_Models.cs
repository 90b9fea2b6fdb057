/*
 * Turns PayrollServiceTax rows and search criteria into text: EXEC command strings for a stored
 * procedure, URL-style parameter lists, and flattened or JSON-like strings. The other string forms
 * are built by trimming the parameter list. With parents enabled, that list nests each parent's
 * own parameter list in place of its key. Parent records load on first use through DTO queries and
 * are cached in private fields. The procedure name is one static value shared by every static
 * command builder, while each PayrollServiceTax_Search instance keeps its own name.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Dynamic;
using ErpWeb.Services.MyCode;
using roundW = ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPayrollServiceTax", Schema = "dbo")]
    public partial class PayrollServiceTax
    {
				/// <summary>
				/// Caches for the parent navigation properties; each stays null until its property
				/// finds a row.
				/// </summary>
				PayrollService _PayrollServiceFKNav;
				TaxType _TaxTypeFKNav;

        /// <summary>
        /// Static, so assigning SysDataSP changes the procedure for ALL and every Row method
        /// process-wide.
        /// </summary>
        private static string _SysDataSP = "spvPayrollServiceTax";
        public string _ModelName { get { return "PayrollServiceTax"; } }
        public string _TableName { get { return "[dbo].[tbPayrollServiceTax]"; } }
        public string _SelectSQL { get { return "[dbo].[spPayrollServiceTax_Select]"; } }

        /// <summary>
        /// Removing every ? and &amp; runs the pairs together, e.g. EntryID 5 and PayrollServiceFK
        /// 3 give "EntryID=5PayrollServiceFK=3..." followed by the remaining pairs.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&quot;", "\"").Replace("?", "").Replace("&", "");
        }

        /// <summary>
        /// The replacements apply to the whole text, values included, so a SysRef of "A_B" comes
        /// out as "AB", and any "-1" inside a value is also replaced.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&quot;", "\"").Replace("?", "").Replace("null", "\"\"").Replace("-1", "\"\"").Replace("_", "");
        }

        /// <summary>
        /// EntryID, IsDeleted and SysRowVersion are always written; EntryID's value is blank below
        /// 1. Other keys are dropped when a key is below 1, TaxAmount is 0, a nullable is null or
        /// SysRef is empty. For example, EntryID 0 with TaxAmount 12.5 gives
        /// "?EntryID=&amp;TaxAmount=12.5&amp;IsDeleted=False&amp;SysRowVersion=0&amp;". These
        /// values use the current culture, unlike the invariant culture in the EXEC builders.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&" +
			(PayrollServiceFK < 1 ? "" : withParents ? "PayrollServicePayrollServiceFK="+PayrollServicePayrollServiceFK.ToStringUrlParameters(withParents) + "&" : "PayrollServiceFK="+PayrollServiceFK.ToString() + "&") +
			(TaxTypeFK < 1 ? "" : withParents ? "TaxTypeTaxTypeFK="+TaxTypeTaxTypeFK.ToStringUrlParameters(withParents) + "&" : "TaxTypeFK="+TaxTypeFK.ToString() + "&") +
			(TaxAmount == 0 ? "" : "TaxAmount="+TaxAmount.ToString() + "&") +
			(CreatedBy == null ? "" : "CreatedBy="+CreatedBy.ToString() + "&") +
			(CreatedOn == null ? "" : "CreatedOn="+CreatedOn.ToString() + "&") +
			(UpdatedBy == null ? "" : "UpdatedBy="+UpdatedBy.ToString() + "&") +
			(UpdatedOn == null ? "" : "UpdatedOn="+UpdatedOn.ToString() + "&") +
			"IsDeleted="+IsDeleted.ToString() + "&"+
			"SysRowVersion="+SysRowVersion.ToString() + "&"+
			(string.IsNullOrEmpty(SysRef) ? "" : "SysRef="+SysRef + "&") +
			"";
        }

        /// <summary>
        /// Same as ToString, except that &amp;quot; is left as it is.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
				
				#region "Foreign"
				
				 		/// <summary>
				 		/// A key below 1 returns null without a query. Otherwise the first matching
				 		/// row is cached, but a missing row leaves the cache null, so the next read
				 		/// queries again.
				 		/// </summary>
				 		[ForeignKey("PayrollServiceFK")]
		[InverseProperty("PayrollServiceTaxPayrollServiceFKs")]
		public virtual PayrollService PayrollServicePayrollServiceFK
		{
			get
			{
				return PayrollServiceFK < 1 ? null : _PayrollServiceFKNav ?? (_PayrollServiceFKNav = DTO.PayrollService_X("SELECT * FROM tbPayrollService WHERE EntryID = "+PayrollServiceFK.ToString()).FirstOrDefault());
			}
		}
		
		 		/// <summary>
		 		/// Follows the same load-and-cache rule as PayrollServicePayrollServiceFK, using
		 		/// TaxTypeFK.
		 		/// </summary>
		 		[ForeignKey("TaxTypeFK")]
		[InverseProperty("PayrollServiceTaxTaxTypeFKs")]
		public virtual TaxType TaxTypeTaxTypeFK
		{
			get
			{
				return TaxTypeFK < 1 ? null : _TaxTypeFKNav ?? (_TaxTypeFKNav = DTO.TaxType_X("SELECT * FROM tbTaxType WHERE EntryID = "+TaxTypeFK.ToString()).FirstOrDefault());
			}
		}
				
		#endregion
        
				 /// <summary>
				 /// The public setter lets callers redirect every static command to another
				 /// procedure, but only this class can read the name.
				 /// </summary>
				 public static string SysDataSP
        {
            private get { return PayrollServiceTax._SysDataSP; }
            set { PayrollServiceTax._SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " " +
            " @_UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "8") +
                ",@_SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "8") +
                ",@TextSearch=" + MyCode.Utils.valNull(search) +
                ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @_UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "8") +
                ",@_SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "8") +
                ",@TextSearch=" + MyCode.Utils.valNull(search) +
                ",@Actn=2" +
                ",@Id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @_UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "8") +
                ",@_SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "8") +
                ",@TextSearch=" + MyCode.Utils.valNull(search) +
                ",@Actn=3" +
                ",@Id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @_UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "8") +
                ",@_SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "8") +
                ",@TextSearch=" + MyCode.Utils.valNull(search) +
                ",@Actn=4" +
                ",@Id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @_UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "8") +
                ",@_SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "8") +
                ",@TextSearch=" + MyCode.Utils.valNull(search) +
                ",@Actn=5" +
                ",@Id=" + id.ToString(CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// A value below 1 is treated as unset by ToStringUrlParameters.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int PayrollServiceFK { get; set; }
        /// <summary>
        /// Zero is left out of the parameter list, so a zero amount and an unset amount produce the
        /// same text.
        /// </summary>
        public decimal TaxAmount { get; set; }
        public int TaxTypeFK { get; set; }
    }
}

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayrollServiceTax_Search
    {
        /// <summary>
        /// Per instance, unlike PayrollServiceTax's static name. The Bind exclusion keeps MVC model
        /// binding from filling SysDataSP from a request.
        /// </summary>
        private string _SysDataSP = "spvPayrollServiceTax";
        public string SysDataSP
        {
            private get { return this._SysDataSP; }
            set { this._SysDataSP = value; }
        }

        /// <summary>
        /// A parameter is appended only when its criterion is non-null, so an empty search sends
        /// only the user and session values. Decimals use the invariant culture, so 10.5 is always
        /// written with a point.
        /// </summary>
        public string Search()
        {
            return "EXEC " + SysDataSP + " " + 
								" @_UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "8") + 
								",@_SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "8") + 
								(EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
								(EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
								(PayrollServiceFK_1 == null ? "" : ",@PayrollServiceFK_1=" + Utils.valNull(PayrollServiceFK_1.ToString(), true)) +
								(PayrollServiceFK_2 == null ? "" : ",@PayrollServiceFK_2=" + Utils.valNull(PayrollServiceFK_2.ToString(), true)) +
								(TaxTypeFK_1 == null ? "" : ",@TaxTypeFK_1=" + Utils.valNull(TaxTypeFK_1.ToString(), true)) +
								(TaxTypeFK_2 == null ? "" : ",@TaxTypeFK_2=" + Utils.valNull(TaxTypeFK_2.ToString(), true)) +
								(TaxAmount_1 == null ? "" : ",@TaxAmount_1=" + Utils.valNull(TaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
								(TaxAmount_2 == null ? "" : ",@TaxAmount_2=" + Utils.valNull(TaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Each property left null keeps its parameter out of Search.
        /// </summary>
        public int? EntryID_2 { get; set; }
        public int? PayrollServiceFK_1 { get; set; }
        public int? PayrollServiceFK_2 { get; set; }
        public decimal? TaxAmount_1 { get; set; }
        public decimal? TaxAmount_2 { get; set; }
        public int? TaxTypeFK_1 { get; set; }
        public int? TaxTypeFK_2 { get; set; }
    }
}
