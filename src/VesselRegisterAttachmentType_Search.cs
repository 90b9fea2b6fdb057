/*
 * Builds, without running it, a call to the stored procedure named in SysDataSP. The call always
 * carries the caller's user and session values, and then one named parameter for each filter
 * property that is set.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using Microsoft.CSharp;
using System.Net.Http;
using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VesselRegisterAttachmentType_Search
    {
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private int? _EntryID_1;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _VesselRegisterAttachmentTypeName_1;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private bool? _IsRequired_1;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private int? _EntryID_2;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private string _VesselRegisterAttachmentTypeName_2;
				[DebuggerBrowsable(DebuggerBrowsableState.Never)]
				private bool? _IsRequired_2;
				/// <summary>
				/// Default procedure name; it stays in use until code assigns SysDataSP.
				/// </summary>
				private string _SysDataSP = "spVesselRegisterAttachmentTypeSearch";
				public VesselRegisterAttachmentType_Search()
				{
				}
				/// <summary>
				/// The class-level Bind attribute keeps MVC model binding off this property, so
				/// only code can change the procedure, and only this class can read it.
				/// </summary>
				public string SysDataSP
				{
				    private get
				    {
				        return _SysDataSP;
				    }
				    set
				    {
				        _SysDataSP = value;
				    }
				}

    
			    public string Search()
			    {
			        // A filter is added as ", @Name=value" only when its property is not null,
			        // always in this order. For example, with just EntryID_1 = 7 set, the text
			        // ends in ", @EntryID_1=" plus whatever valNull returns for "7".
			        return
			            "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) 
							+ (this.EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
				            + (this.EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true))
				            + (this.VesselRegisterAttachmentTypeName_1 == null ? "" : ", @VesselRegisterAttachmentTypeName_1=N" + ErpWeb.Services.MyCode.Utils.valNull(this.VesselRegisterAttachmentTypeName_1, false))
				            + (this.IsRequired_1 == null ? "" : ", @IsRequired_1=" + ErpWeb.Services.MyCode.Utils.valNull(this.IsRequired_1.ToString(), true))
			                ;
			    }
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
    	public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
    	/// <summary>
    	/// A bool? is turned into "True" or "False" by ToString before valNull gets it.
    	/// </summary>
    	public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
    	public string VesselRegisterAttachmentTypeName_1 { get { return _VesselRegisterAttachmentTypeName_1; } set { _VesselRegisterAttachmentTypeName_1 = value; } }
    }
}
