#nullable disable annotations

using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in SystemCls.cs
	[System.ComponentModel.DataAnnotations.Schema.Table("tbTaxCategory", Schema = "dbo")]
	#endif
	public partial class TaxCategory
	{
		//Backing Field For Column [tbTaxCategory].[EntryID]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int     _EntryID;

		//Backing Field For Column [tbTaxCategory].[TaxCategoryName]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string  _TaxCategoryName;

		//Backing Field For Column [tbTaxCategory].[ParentFK]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int?    _ParentFK;

		//Backing Field For Column [tbTaxCategory].[CreatedBy]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int?    _CreatedBy;

		//Backing Field For Column [tbTaxCategory].[CreatedOn]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime?_CreatedOn;

		//Backing Field For Column [tbTaxCategory].[UpdatedBy]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int?    _UpdatedBy;

		//Backing Field For Column [tbTaxCategory].[UpdatedOn]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime?_UpdatedOn;

		//Backing Field For Column [tbTaxCategory].[IsDeleted]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool    _IsDeleted;

		//Backing Field For Column [tbTaxCategory].[SysRowVersion]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long   _SysRowVersion;

		//Backing Field For Column [tbTaxCategory].[SysRef]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string  _SysRef;

		private TaxCategory _TaxCategoryParentFK;

		private static string _SysDataSP = "";
		
		//.....................INTERNAL....................
		#if REPEAT // built in SystemCls.cs
		public string _ModelName
		{
		    get { return nameof(TaxCategory);}
		}
		public string _TableName
		{
		    get { return "tbTaxCategory";} 
		}
		public string _SelectSQL
		{
		    get { return "SELECT * FROM dbo.tbTaxCategory";} 
		}
		#endif
		
		#if REPEAT // built in SystemCls.cs
		public override string ToString()
		{
			return this.ToStringUrlParameters(false).Replace("&entryid=", "~").Replace("?entryid=", "").Replace("=", "");
		}
		#endif
		
		#if REPEAT // built in SystemCls.cs
		public string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("&entryid=", "~").Replace("?entryid=", "").Replace("\"", @"\""").Replace("&", "\",\"").Replace("?", "{\"");
		}
		#endif
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
			+ (this.EntryID < 1 ? "" : "&entryid=" + EntryID + "")
			+ (string.IsNullOrEmpty(this.TaxCategoryName) ? "" : "&taxcategoryname=" + TaxCategoryName + "")
			+ (!ParentFK.HasValue ? "" : (withParents ? ("TaxCategoryParentFK:" + this.TaxCategoryParentFK.ToStringUrlParameters(withParents) + ".") : ("&parentfk=" + ParentFK + "")))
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
		#if REPEAT // built in SystemCls.cs
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false).Replace("?", "").Replace(".", "").Replace("&", "");
		}
		#endif
		
		#if REPEAT // built in SystemCls.cs
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		public virtual async Task<ICollection<TaxCategory>> TaxCategoryParentFKs(string sqlFilter="")
		{	
			return null;
		}
		#endif
				
		#if REPEAT // built in SystemCls.cs
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
		public virtual async Task<ICollection<TaxPayerCategory>> TaxPayerCategoryTaxCategoryFKs(string sqlFilter="")
		{	
			return null;
		}
		#endif
				
		
		//.....................PUBLIC FOREIGN KEYS EXPANDED HEADERS....................
		#if REPEAT // built in SystemCls.cs
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("TaxCategoryParentFKs")][System.ComponentModel.DataAnnotations.Schema.ForeignKey("ParentFK")]
		public virtual TaxCategory TaxCategoryParentFK
		{
			get { return ParentFK.HasValue ? _TaxCategoryParentFK??= DTO.TaxCategory_X("SELECT * FROM tbTaxCategory WHERE EntryID = " + ParentFK).FirstOrDefault() : null;}
		}
		#endif
		
		
		//.....................PUBLIC STATIC METHODS....................
		// Get Many To Client	
		#if REPEAT // built in SystemCls.cs
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			return SysDataSP + "Grid " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif
		
		// Get To Client	
		#if REPEAT // built in SystemCls.cs
		public static string RowFirst(int id, string search="")
		{
			return SysDataSP + "Grid " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," + Utils.valNull(search) + ",1," + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
		
		// Get To Client	
		#if REPEAT // built in SystemCls.cs
		public static string RowLast(int id, string search="")
		{
			return SysDataSP + "Grid " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ",2," + id.ToString(CultureInfo.InvariantCulture);
		}	 
		#endif
		
		// Get To Client	
		#if REPEAT // built in SystemCls.cs
		public static string RowPrevious(int id, string search="")
		{
			return SysDataSP + "Grid " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ",3," + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
		
		// Get To Client	
		#if REPEAT // built in SystemCls.cs
		public static string RowNext(int id, string search="")
		{
			return SysDataSP + "Grid " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " + Utils.valNull(search) + ",4," + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif
	}
}
