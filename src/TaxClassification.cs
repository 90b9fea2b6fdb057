#nullable disable annotations

using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in TaxClassification.Mapped.cs
	[System.ComponentModel.DataAnnotations.Schema.Table("tbTaxClassification", Schema = "dbo")]
	#endif
	public partial class TaxClassification
	{
		//Backing Field For Column [tbTaxClassification].[EntryID]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int     _EntryID;

		//Backing Field For Column [tbTaxClassification].[ParentFK]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int?    _ParentFK;

		//Backing Field For Column [tbTaxClassification].[ClassName]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string  _ClassName;

		//Backing Field For Column [tbTaxClassification].[Notes]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string  _Notes;

		//Backing Field For Column [tbTaxClassification].[CreatedBy]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int?    _CreatedBy;

		//Backing Field For Column [tbTaxClassification].[CreatedOn]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime?_CreatedOn;

		//Backing Field For Column [tbTaxClassification].[UpdatedBy]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int?    _UpdatedBy;

		//Backing Field For Column [tbTaxClassification].[UpdatedOn]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime?_UpdatedOn;

		//Backing Field For Column [tbTaxClassification].[IsDeleted]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool    _IsDeleted;

		//Backing Field For Column [tbTaxClassification].[SysRowVersion]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long   _SysRowVersion;

		//Backing Field For Column [tbTaxClassification].[SysRef]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string  _SysRef;

		#if REPEAT // built in TaxClassification.Mapped.cs
		private TaxClassification _TaxClassificationParentFK;
		#endif

		private static string _SysDataSP = "";
		
		//.....................INTERNAL....................
		#if REPEAT // built in TaxClassification.Mapped.cs
		public string _ModelName
		{
		    get { return nameof(TaxClassification);}
		}
		public string _TableName
		{
		    get { return "tbTaxClassification";} 
		}
		public string _SelectSQL
		{
		    get { return "SELECT * FROM dbo.tbTaxClassification";} 
		}
		#endif
		
		#if REPEAT // built in TaxClassification.Mapped.cs
		public override string ToString()
		{
			return this.ToStringUrlParameters(false).Replace("&entryid=", "~").Replace("?entryid=", "").Replace("=", "");
		}
		#endif
		
		#if REPEAT // built in TaxClassification.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("&entryid=", "~").Replace("?entryid=", "").Replace("\"", @"\""").Replace("&", "\",\"").Replace("?", "{\"");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
			+ (this.EntryID < 1 ? "" : "&entryid=" + EntryID + "")
			+ (!ParentFK.HasValue ? "" : (withParents ? ("TaxClassificationParentFK:" + this.TaxClassificationParentFK.ToStringUrlParameters(withParents) + ".") : ("&parentfk=" + ParentFK + "")))
			+ (string.IsNullOrEmpty(this.ClassName) ? "" : "&classname=" + ClassName + "")
			+ (string.IsNullOrEmpty(this.Notes) ? "" : "&notes=" + Notes + "")
			+ (!CreatedBy.HasValue ? "" : "&createdby=" + CreatedBy + "")
			+ (!CreatedOn.HasValue ? "" : "&createdon=" + CreatedOn + "")
			+ (!UpdatedBy.HasValue ? "" : "&updatedby=" + UpdatedBy + "")
			+ (!UpdatedOn.HasValue ? "" : "&updatedon=" + UpdatedOn + "")
			+ ("&isdeleted=" + IsDeleted.ToString() + "")
			+ ("&sysrowversion=" + SysRowVersion + "")
			+ (string.IsNullOrEmpty(this.SysRef) ? "" : "&sysref=" + SysRef + "")
			+ "."
;
		}		
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false).Replace("?", "").Replace(".", "").Replace("&", "");
		}
		#endif
		
		#if REPEAT // built in TaxClassification.Mapped.cs
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		public virtual async Task<ICollection<CorporateTaxClassification>> CorporateTaxClassificationTaxClassificationFKs(string sqlFilter="")
		{	
			return null;
		}
		#endif
				
		#if REPEAT // built in TaxClassification.Mapped.cs
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		public virtual async Task<ICollection<NoncorporateTaxClassification>> NoncorporateTaxClassificationTaxClassificationFKs(string sqlFilter="")
		{	
			return null;
		}
		#endif
				
		#if REPEAT // built in TaxClassification.Mapped.cs
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		public virtual async Task<ICollection<TaxClassification>> TaxClassificationParentFKs(string sqlFilter="")
		{	
			return null;
		}
		#endif
				
		
		//.....................PUBLIC FOREIGN KEYS EXPANDED HEADERS....................
		#if REPEAT // built in TaxClassification.Mapped.cs
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("TaxClassificationParentFKs")][System.ComponentModel.DataAnnotations.Schema.ForeignKey("ParentFK")]
		public virtual TaxClassification TaxClassificationParentFK
		{
			get { return ParentFK.HasValue ? _TaxClassificationParentFK??= DTO.TaxClassification_X("SELECT * FROM tbTaxClassification WHERE EntryID = " + ParentFK).FirstOrDefault() : null;}
		}
		#endif
		
		
		//.....................PUBLIC STATIC METHODS....................
		// Get Many To Client	
		#if REPEAT // built in TaxClassification.Mapped.cs
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			return SysDataSP + "Grid " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif
		
		// Get To Client	
		#if REPEAT // built in TaxClassification.Mapped.cs
		public static string RowFirst(int id, string search="")
		{
			return SysDataSP + "Grid " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",1," + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
		
		// Get To Client	
		#if REPEAT // built in TaxClassification.Mapped.cs
		public static string RowLast(int id, string search="")
		{
			return SysDataSP + "Grid " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ",2," + id.ToString(CultureInfo.InvariantCulture);
		}	 
		#endif
		
		// Get To Client	
		#if REPEAT // built in TaxClassification.Mapped.cs
		public static string RowPrevious(int id, string search="")
		{
			return SysDataSP + "Grid " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ",3," + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
		
		// Get To Client	
		#if REPEAT // built in TaxClassification.Mapped.cs
		public static string RowNext(int id, string search="")
		{
			return SysDataSP + "Grid " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ",4," + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
	}
}
