using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class IdentificationType_Search
	{
		#region Fields
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _IdentificationTypeName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _SysRowVersion;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _CreatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _IssueCountryFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _IssuerFK;

		private string _Schema = "dbo";
		#endregion

		#region custom search options

		/// <summary>
		/// Retrieve records When EntryID is Bigger than this value
		/// </summary>
		/// <value>The EntryID_1</value>
		#if REPEAT // built in Identification_Type.cs
		public int? EntryID_1 {get;set;}
		#endif
		/// <summary>
		/// Retrieve records When EntryID is Smaller than this value
		/// </summary>
		/// <value>The EntryID_2</value>
		#if REPEAT // built in Identification_Type.cs
		public int? EntryID_2 {get;set;}
		#endif
		/// <summary>
		/// Gets or sets the IdentificationTypeName search value. To filter the results if this field matches this value.
		/// </summary>
		/// <value>The IdentificationTypeName_1 search value.</value>
		#if REPEAT // built in Identification_Type.cs
		public string IdentificationTypeName_1 { get; set; }
		#endif
		/// <summary>
		/// Gets or sets the IdentificationTypeName search value. To filter the results if this field matches this value.
		/// </summary>
		/// <value>The IdentificationTypeName_2 search value.</value>
		/// <remarks>The Search will retrieve records when 'IdentificationTypeName' begins with this value an is the smallest word in the column.</remarks>
		#if REPEAT // built in Identification_Type.cs
		public string IdentificationTypeName_2 { get; set; }
		#endif

		/// <value>The IssueCountryFK_1</value>
		#if REPEAT // built in Identification_Type.cs
		public int? IssueCountryFK_1 {get;set;}
		#endif

		/// <value>The IssueCountryFK_2</value>
		#if REPEAT // built in Identification_Type.cs
		public int? IssueCountryFK_2 {get;set;}
		#endif

		/// <value>The IssuerFK_1</value>
		#if REPEAT // built in Identification_Type.cs
		public int? IssuerFK_1 {get;set;}
		#endif

		/// <value>The IssuerFK_2</value>
		#if REPEAT // built in Identification_Type.cs
		public int? IssuerFK_2 {get;set;}
		#endif

		#endregion custom search options

		#region SearchMethods
		public string Search()
		{
			return "EXEC "+ SysDataSP +
				" @UserEntryID = "+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")+", "+
				"@ConnectionString = "+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))+
				(EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))+
				(EntryID_2 == null ? "" :", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))+
				(IdentificationTypeName_1 == null ? "" : ", @IdentificationTypeName_1 = " + Utils.valNull(IdentificationTypeName_1, false))+
				(IssueCountryFK_1 == null ? "" : ", @IssueCountryFK_1 = " + Utils.valNull(IssueCountryFK_1.ToString(), true))+
				(IssueCountryFK_2 == null ? "" :", @IssueCountryFK_2 = " + Utils.valNull(IssueCountryFK_2.ToString(), true))+
				(IssuerFK_1 == null ? "" :", @IssuerFK_1 = " + Utils.valNull(IssuerFK_1.ToString(), true))+
				(IssuerFK_2 == null ? "" :", @IssuerFK_2 = " + Utils.valNull(IssuerFK_2.ToString(), true))
				;			
		}
		#endregion
	} // End search clsss
} // End Namespace
