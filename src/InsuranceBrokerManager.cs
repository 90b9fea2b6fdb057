/*
 * Holds one link between an insurance broker and a noncorporate record, mapped to table
 * tbInsuranceBrokerManager with audit, soft-delete and row-version fields. Static builders turn
 * the session user, the session id and paging or row-navigation arguments into an "exec" string
 * for one shared stored procedure. ToStringUrlParameters writes every field as query-string pairs,
 * and ToString, ToStringJson and ToStringUrl are all derived from it by replacing characters. The
 * two navigation properties load their parent records on first read, by fetching from the matching
 * /api route through DTO, and keep them in private fields.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Net.Http;

namespace ErpWeb.Services.Models
{
    [Table("tbInsuranceBrokerManager",Schema = "dbo")]
    public partial class InsuranceBrokerManager
    {
        public InsuranceBrokerManager()
        {
        }
        
        /// <summary>
        /// Identity key filled in by the database, so any value below 1 counts as unsaved and
        /// ToStringUrlParameters writes it as "EntryID=null".
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { set; get; }
		
		/// <summary>
		/// Static, so one assignment through SysDataSP changes the procedure for every instance and
		/// every builder below in the process.
		/// </summary>
		static string sysDataSP = "dbo.spInsuranceBrokerManager_Recordset";
		/// <summary>
		/// The public setter and private getter mean outside code can redirect the procedure but
		/// only this class reads the name back.
		/// </summary>
		public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @strFind=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + ""; }
		public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @strFind=" + Utils.valNull(search) + ", @FirstEntryID=" + id.ToString(CultureInfo.InvariantCulture) + ""; }
		public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @strFind=" + Utils.valNull(search) + ", @LastEntryID=" + id.ToString(CultureInfo.InvariantCulture) + ""; }
		public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @strFind=" + Utils.valNull(search) + ", @PreviousEntryID=" + id.ToString(CultureInfo.InvariantCulture) + ""; }
		public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @strFind=" + Utils.valNull(search) + ", @NextEntryID=" + id.ToString(CultureInfo.InvariantCulture) + ""; }
		
		/// <summary>
		/// The ForeignKey attribute here names the navigation property below, and the pair ties
		/// this column to the InsuranceBroker relation.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("InsuranceBrokerInsuranceBrokerFK")]
		[Display(Name = "Insurance Broker")]
		[Required]
		public int InsuranceBrokerFK { set; get; }
		
		/// <summary>
		/// Required, but a value below 1 still drops the pair from ToStringUrlParameters and makes
		/// NoncorporateNoncorporateFK return null.
		/// </summary>
		[Display(Name = "Noncorporate")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		public int NoncorporateFK { set; get; }
		
		
		
		/// <summary>
		/// The four audit fields are nullable, and ToStringUrlParameters writes an unset one as
		/// "=null" instead of leaving it out.
		/// </summary>
		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { set; get; }		
		
		[Display(Name = "Created On")]
		[DataTypeAttribute(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { set; get; }
		
		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { set; get; }		
		
		[Display(Name = "Updated On")]
		[DataTypeAttribute(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { set; get; }
		
		
		/// <summary>
		/// Required, and always written to the parameter string as the literal "True" or "False".
		/// </summary>
		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { set; get; }
		
		/// <summary>
		/// HiddenInput keeps the row version in edit forms, so it makes the round trip back with
		/// the posted model.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput()]
		public long SysRowVersion { set; get; }
		
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { set; get; }
		
#region ToString
		/// <summary>
		/// The model name, table name and select-procedure name are exposed as fixed strings on
		/// every instance.
		/// </summary>
		public string _ModelName { get { return "InsuranceBrokerManager"; } }
		public string _TableName { get { return "tbInsuranceBrokerManager"; } }
		public string _SelectSQL { get { return "spInsuranceBrokerManager_SelectSQL"; } }
		/// <summary>
		/// Strips "&amp;" and swaps "/" and "?" for "^" and "*", so EntryID=5, InsuranceBrokerFK=3
		/// becomes "*EntryID=5InsuranceBrokerFK=3…" and any "/" in a culture-formatted date becomes
		/// "^".
		/// </summary>
		public override string ToString() { return ToStringUrlParameters().Replace("/", "^").Replace("?", "*").Replace("&", ""); }
		
		/// <summary>
		/// Defaults to withParents true, so each parent key above 0 reads its navigation property,
		/// which may call the API, and embeds the parent's own string; every "EntryID=" becomes
		/// "id=" and every "=null" becomes ":null".
		/// </summary>
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("/","^").Replace("?","*").Replace("&{","{").Replace("EntryID=", "id=").Replace("=null", ":null"); }
		
		/// <summary>
		/// Foreign keys below 1 are left out entirely, while nullable fields and SysRef are always
		/// present with "null" when empty; with withParents the key pair is replaced by the parent
		/// record's own nested parameter string.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?" 
		+(EntryID < 1 ? "EntryID=null" : "EntryID="+EntryID.ToString()+"")
		+(InsuranceBrokerFK < 1 ? "" : withParents ? "&InsuranceBrokerInsuranceBrokerFK=" + InsuranceBrokerInsuranceBrokerFK.ToStringUrlParameters(withParents) + "" : "&InsuranceBrokerFK=" + InsuranceBrokerFK.ToString()+"")
		+(NoncorporateFK < 1 ? "" : withParents ? "&NoncorporateNoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "" : "&NoncorporateFK=" + NoncorporateFK.ToString()+"")
		+(CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString()+"" )
		+(CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString()+"" )
		+(UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString()+"" )
		+(UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString()+"" )
		+"&IsDeleted="+IsDeleted.ToString()
		+"&SysRowVersion="+SysRowVersion.ToString()+""
		+(string.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef="+SysRef+"")
		+"";
		}
		
		/// <summary>
		/// Removes every "?", "&amp;" and "/", so pairs run together, for example
		/// "EntryID=5InsuranceBrokerFK=3…".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("/", "");
		}

#endregion ToString
		
		
#region Navigation Properties
		/// <summary>
		/// Read-only and loaded on demand rather than by an Entity Framework include, so each read
		/// after the first returns the cached record.
		/// </summary>
		[InverseProperty("InsuranceBrokerManagerInsuranceBrokerFKs")]
		[ForeignKey("InsuranceBrokerFK")]
		public virtual InsuranceBroker InsuranceBrokerInsuranceBrokerFK 
		{
			get
			{
				// A key below 1 returns null at once and makes no API call.
				if (InsuranceBrokerFK >= 1)
				{
					// The fetch runs only while the cache is empty, and FirstOrDefault leaves it
					// null when the route returns nothing, so the next read tries the fetch again.
					if (insuranceBrokerInsuranceBrokerFK == null)
					insuranceBrokerInsuranceBrokerFK = DTO.InsuranceBroker_X($"/api/InsuranceBroker/{InsuranceBrokerFK}").FirstOrDefault();
				}
				else
				{
					return null;
				}
				return insuranceBrokerInsuranceBrokerFK;
			}
		} private InsuranceBroker insuranceBrokerInsuranceBrokerFK = null;

		/// <summary>
		/// Follows the same lazy fetch-and-cache rules as InsuranceBrokerInsuranceBrokerFK, using
		/// the /api/Noncorporate route and its own private cache field.
		/// </summary>
		[InverseProperty("InsuranceBrokerManagerNoncorporateFKs")]
		[ForeignKey("NoncorporateFK")]
		public virtual Noncorporate NoncorporateNoncorporateFK 
		{
			get
			{
				if (NoncorporateFK >= 1)
				{
					if (noncorporateNoncorporateFK == null)
					noncorporateNoncorporateFK = DTO.Noncorporate_X($"/api/Noncorporate/{NoncorporateFK}").FirstOrDefault();
				}
				else
				{
					return null;
				}
				return noncorporateNoncorporateFK;
			}
		} private Noncorporate noncorporateNoncorporateFK = null;

		#endregion Navigation Properties
		
    }
}
