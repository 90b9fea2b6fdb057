using System.Globalization;
using System;

using System.Web;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json.Serialization;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in TaxTable.Mapped.cs
	[Table("tbTaxTable", Schema = "dbo")]
	#endif
	public partial class TaxTable
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32 _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int16 _TaxYear;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte _Position;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal _Amount;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal _AppliedRate;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal _TaxDeducted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Int32? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Boolean _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;

		private static string PK = "EntryID";

		#if REPEAT // built in TaxTable.Mapped.cs
		public string _ModelName { get { return "TaxTable"; } }
		public string _TableName { get { return "tbTaxTable"; } }
		#endif

		public string _SelectSQL { get { return @"
					SELECT [tbTaxTable].[EntryID]
					, [tbTaxTable].[TaxYear]
					, [tbTaxTable].[Position]
					, [tbTaxTable].[Amount]
					, [tbTaxTable].[AppliedRate]
					, [tbTaxTable].[TaxDeducted]
					, [tbTaxTable].[CreatedBy]
					, [tbTaxTable].[CreatedOn]
					, [tbTaxTable].[UpdatedBy]
					, [tbTaxTable].[UpdatedOn]
					, [tbTaxTable].[IsDeleted]
					, [tbTaxTable].[SysRowVersion]
					FROM [tbTaxTable]" ; } }

		#if REPEAT // built in TaxTable.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("%", "%25").Replace("&", "%26").Replace("=", "");
		}
		#endif

		#if REPEAT // built in TaxTable.Mapped.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("%", "%25").Replace("&", "%26").Replace("=", "").Replace("\"", "\\\"").Replace("\r\n", "<br />").Replace("\n", "<br />");
		}
		#endif

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "" 
			+ (EntryID < 1 ? "" : "&EntryID=" + EntryID + "") 
			+ (TaxYear < 1 ? "" : "&TaxYear=" + TaxYear + "") 
			+ (Position < 1 ? "" : "&Position=" + Position + "") 
			+ (Amount == 0 ? "" : "&Amount=" + Amount + "") 
			+ (AppliedRate == 0 ? "" : "&AppliedRate=" + AppliedRate + "") 
			+ (TaxDeducted == 0 ? "" : "&TaxDeducted=" + TaxDeducted + "") 
			+ (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy + "") 
			+ (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn + "") 
			+ (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy + "") 
			+ (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn + "") 
			+ "" 
			+ "&" + nameof(IsDeleted) + "=" + IsDeleted.ToString() + "" 
			+ "&" + nameof(SysRowVersion) + "=" + SysRowVersion.ToString() + "" 
			;
		}

		#if REPEAT // built in TaxTable.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("&", "").Replace("EntryID=", "");
		}
		#endif

		#if REPEAT // built in TaxTable.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + ".TaxTableALL @AppID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + Utils.valNull(search) + "&PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + ".TaxTableALL @AppID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + Utils.valNull(search) + "&FirstID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + ".TaxTableALL @AppID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + Utils.valNull(search) + "&LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + ".TaxTableALL @AppID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + Utils.valNull(search) + "&PreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + ".TaxTableALL @AppID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + "&Search=" + Utils.valNull(search) + "&NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
		}
		#endif
	}

	public partial class TaxTable_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private short? _TaxYear_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte? _Position_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _Amount_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _AppliedRate_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _TaxDeducted_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private short? _TaxYear_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private byte? _Position_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _Amount_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _AppliedRate_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal? _TaxDeducted_2;
		private string PK = "EntryID";

		public TaxTable_Search()
		{
		}




		#if REPEAT // built in TaxTable.Mapped.cs
		public string Search()
		{
			return "EXEC " + SysDataSP + ".TaxTableALL @AppID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) + 
                 (EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + 
                 (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + 
                 (TaxYear_1 == null ? "" : "&TaxYear_1=" + Utils.valNull(TaxYear_1.ToString(), true)) + 
                 (TaxYear_2 == null ? "" : "&TaxYear_2=" + Utils.valNull(TaxYear_2.ToString(), true)) + 
                 (Position_1 == null ? "" : "&Position_1=" + Utils.valNull(Position_1.ToString(), true)) + 
                 (Position_2 == null ? "" : "&Position_2=" + Utils.valNull(Position_2.ToString(), true)) + 
                 (Amount_1 == null ? "" : "&Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
                 (Amount_2 == null ? "" : "&Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
                 (AppliedRate_1 == null ? "" : "&AppliedRate_1=" + Utils.valNull(AppliedRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
                 (AppliedRate_2 == null ? "" : "&AppliedRate_2=" + Utils.valNull(AppliedRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
                 (TaxDeducted_1 == null ? "" : "&TaxDeducted_1=" + Utils.valNull(TaxDeducted_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
                 (TaxDeducted_2 == null ? "" : "&TaxDeducted_2=" + Utils.valNull(TaxDeducted_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
                 +"";
		}
		#endif
	}
}
