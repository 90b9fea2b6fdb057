using System.Globalization;
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Web;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PropertyOwnershipChangeTo_Search
    {
        #if REPEAT // built in PropertyOwnershipChangeTo.search.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeTo.search.cs
        public int? PropertyOwnershipChange_1 { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeTo.search.cs
        public int? OwnerFK_1 { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeTo.search.cs
        public decimal? OwnershipInterestPercent_1 { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeTo.search.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeTo.search.cs
        public int? PropertyOwnershipChange_2 { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeTo.search.cs
        public int? OwnerFK_2 { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeTo.search.cs
        public decimal? OwnershipInterestPercent_2 { get; set; }
        #endif

        private string _SysDataSP = "[dbo].[sdPropertyOwnershipChangeTo]";

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyOwnershipChangeTo_Search"/> class.
        /// </summary>
        public PropertyOwnershipChangeTo_Search()
        {
        }
        
        /// <summary>
        /// SysDataSP is used to fetch the data from the database.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {            
            string search = 
                "{CALL " + this.SysDataSP + "(" +
                    "@parameterEntryIdUser = " + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                    "@parameterSessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                    ((this.EntryID_1 == null)                   ? "" : ",@EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true)) +
                    ((this.EntryID_2 == null)                   ? "" : ",@EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true)) +
                    ((this.PropertyOwnershipChange_1 == null)   ? "" : ",@PropertyOwnershipChange_1 = " + Utils.valNull(this.PropertyOwnershipChange_1.ToString(), true)) +
                    ((this.PropertyOwnershipChange_2 == null)   ? "" : ",@PropertyOwnershipChange_2 = " + Utils.valNull(this.PropertyOwnershipChange_2.ToString(), true)) +
                    ((this.OwnerFK_1 == null)                   ? "" : ",@OwnerFK_1 = " + Utils.valNull(this.OwnerFK_1.ToString(), true)) +
                    ((this.OwnerFK_2 == null)                   ? "" : ",@OwnerFK_2 = " + Utils.valNull(this.OwnerFK_2.ToString(), true)) +
                    ((this.OwnershipInterestPercent_1 == null)  ? "" : ",@OwnershipInterestPercent_1 = " + Utils.valNull(this.OwnershipInterestPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                    ((this.OwnershipInterestPercent_2 == null)  ? "" : ",@OwnershipInterestPercent_2 = " + Utils.valNull(this.OwnershipInterestPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                ")}";

            return search;
        }
	}
}
