using System.Web;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	//Model class for search input: tbCourt
    /// <summary>
    /// Model name: Court_Search
    /// </summary>
    /// <remarks>
    /// Human description for tbCourt table
    /// </remarks>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Court_Search {
	

		/// <summary>
		/// EntryID_1 => [EntryID] (>= start) 
		/// </summary>
		/// <summary>
		/// Field: [EntryID] / id in database 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		/// <summary>
		/// EntryID_2 => [EntryID] (> end) 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		/// <summary>
		/// CorporateFK_1 => [Court.CorporateFK] (>= start) 
		/// </summary>
		/// <summary>
		/// Field: [CorporateFK] / Court belongst to Corporate - 
		///   multipleMode = once
		///  FK to tbCorporate.EntryID 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CorporateFK_1;
		/// <summary>
		/// CorporateFK_2 => [Court.CorporateFK] (> end) 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CorporateFK_2;
		/// <summary>
		/// AddressLocationFK_1 => [Court.AddressLocationFK] (>= start) 
		/// </summary>
		/// <summary>
		/// Field: [AddressLocationFK] / Address - 
		///   multipleMode = once
		///  FK to tbAddressLocation.EntryID 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _AddressLocationFK_1;
		/// <summary>
		/// AddressLocationFK_2 => [Court.AddressLocationFK] (> end) 
		/// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _AddressLocationFK_2;
		private string TableName = "tbCourt";

		
		public Court_Search () {
				
		}
        /// <summary>
        /// Search in tbCourt
        /// </summary>
        /// <returns></returns>
        public string Search()
        { 
	    
	    return "EXEC " + SysDataSP + "\n"
                + "@UserFK ='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" + "\n"
                + ",@SessionFK ='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"

				+ (EntryID_1 == null ? "" : ", @EntryID_1 =" + Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null ? "" : ", @EntryID_2 =" + Utils.valNull(EntryID_2.ToString(), true))
				+ (CorporateFK_1 == null ? "" : ", @CorporateFK_1 =" + Utils.valNull(CorporateFK_1.ToString(), true))
				+ (CorporateFK_2 == null ? "" : ", @CorporateFK_2 =" + Utils.valNull(CorporateFK_2.ToString(), true))
				+ (AddressLocationFK_1 == null ? "" : ", @AddressLocationFK_1 =" + Utils.valNull(AddressLocationFK_1.ToString(), true))
				+ (AddressLocationFK_2 == null ? "" : ", @AddressLocationFK_2 =" + Utils.valNull(AddressLocationFK_2.ToString(), true))
			;
        }
        public int? AddressLocationFK_1 { get { return _AddressLocationFK_1; } set { _AddressLocationFK_1 = value; } }
        public int? AddressLocationFK_2 { get { return _AddressLocationFK_2; } set { _AddressLocationFK_2 = value; } }
        public int? CorporateFK_1 { get { return _CorporateFK_1; } set { _CorporateFK_1 = value; } }
        public int? CorporateFK_2 { get { return _CorporateFK_2; } set { _CorporateFK_2 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public string SysDataSP { get; set; }
	}
}
