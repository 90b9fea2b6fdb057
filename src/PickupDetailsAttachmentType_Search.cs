/*
 * Holds optional filter values for attachment-type searches and turns them into an EXEC statement
 * for the SysData procedure. Each value that is set becomes a named @parameter, so the procedure
 * receives only the filters the caller filled in.
 */
namespace ErpWeb.Services.Models
{
	using System.ComponentModel.DataAnnotations.Schema;

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class PickupDetailsAttachmentType_Search
	{
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public bool? IsRequired_1 { get { return _IsRequired_1; } set { _IsRequired_1 = value; } }
		public string PickupDetailsAttachmentTypeName_1 { get { return _PickupDetailsAttachmentTypeName_1; } set { _PickupDetailsAttachmentTypeName_1 = value; } }
		public PickupDetailsAttachmentType_Search() { }

		/// <summary>
		/// The setter is public but the getter private; the Bind exclusion stops MVC model binding
		/// from setting it from request data.
		/// </summary>
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { this._SysDataSP = value; }
		}
		public string Search()
		{
			return "EXEC dbo."
				+ this.SysDataSP
				+ "'', "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "-1") + ", "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "-1")
				+ (!this.EntryID_1.HasValue ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
				+ (!this.EntryID_2.HasValue ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true))
				+ (this.PickupDetailsAttachmentTypeName_1 == null ? "" : ", @PickupDetailsAttachmentTypeName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.PickupDetailsAttachmentTypeName_1, false))
				+ (!this.IsRequired_1.HasValue ? "" : ", @IsRequired_1 = " + ErpWeb.Services.MyCode.Utils.valNull(this.IsRequired_1.ToString(), true))
				+ "";
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_2;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _PickupDetailsAttachmentTypeName_1;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool? _IsRequired_1;

		/// <summary>
		/// The trailing space keeps the procedure name apart from its first argument.
		/// </summary>
		private string _SysDataSP = "spPickupDetailsAttachmentType_SysData ";
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
	}
}
