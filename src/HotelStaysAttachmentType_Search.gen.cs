using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class HotelStaysAttachmentType_Search
	{
		#region Fields
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HotelStaysAttachmentTypeName;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsRequired;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _CreatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsDeleted;

		private string _Schema = "dbo";
		#endregion

		#region custom search options

		/// <summary>
		/// Retrieve records When EntryID is Bigger than this value
		/// </summary>
		/// <value>The EntryID_1</value>
		public int? EntryID_1 {get;set;}
		/// <summary>
		/// Retrieve records When EntryID is Smaller than this value
		/// </summary>
		/// <value>The EntryID_2</value>
		public int? EntryID_2 {get;set;}
		/// <summary>
		/// Gets or sets the HotelStaysAttachmentTypeName search value. To filter the results if this field matches this value.
		/// </summary>
		/// <value>The HotelStaysAttachmentTypeName_1 search value.</value>
		public string HotelStaysAttachmentTypeName_1 { get; set; }
		/// <summary>
		/// Gets or sets the HotelStaysAttachmentTypeName search value. To filter the results if this field matches this value.
		/// </summary>
		/// <value>The HotelStaysAttachmentTypeName_2 search value.</value>
		/// <remarks>The Search will retrieve records when 'HotelStaysAttachmentTypeName' begins with this value an is the smallest word in the column.</remarks>
		public string HotelStaysAttachmentTypeName_2 { get; set; }
		public bool? IsRequired_1 {get;set;}

		/// <value>The IsRequired_2</value>
		public bool? IsRequired_2 {get;set;}

		#endregion custom search options

		#region SearchMethods
		public string Search()
		{
			return "EXEC "+ SysDataSP +
				" @UserEntryID = "+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL")+", "+
				"@ConnectionString = "+ MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL"))+
				(EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))+
				(EntryID_2 == null ? "" :", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))+
				(HotelStaysAttachmentTypeName_1 == null ? "" : ", @HotelStaysAttachmentTypeName_1 = " + Utils.valNull(HotelStaysAttachmentTypeName_1, false))+
				(IsRequired_1 == null ? "" : ", @IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true))
				;			
		}
		#endregion
		public string SysDataSP { get; set; }
	} // End search clsss
} // End Namespace
