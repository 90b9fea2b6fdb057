using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in DealerPlateNumberDetails.Mapped.cs
    [Table("tbDealerPlateNumberDetails", Schema="dbo")]
    #endif
    public partial class DealerPlateNumberDetails
    {
        #if REPEAT // built in DealerPlateNumberDetails.Mapped.cs
        public DealerPlateNumberDetails()
        {
        }
        #endif

        //------------------------      
        #if REPEAT // built in DealerPlateNumberDetails.Mapped.cs
        public string _ModelName { get { return "DealerPlateNumberDetails"; } }
        public string _TableName { get { return "tbDealerPlateNumberDetails"; } }
        public string _SelectSQL { get { return "SELECT * FROM vwDealerPlateNumberDetails"; } }
        #endif

        //Overrides---------------      
        public override string ToString() =>
             this.ToStringUrlParameters(false)
                 .Replace("&amp;", "&")
                 .Replace("?", "")
                 .Replace("bit", "");

        //Custom Methods---------------        
        public string ToStringJson(bool withParents = true) =>
            this.ToStringUrlParameters(withParents)
                .Replace("&amp;", "&")
                .Replace("?", "")
                .Replace("System.String", "text")
                .Replace("Nullable", "")
                .Replace("Collection`1[", "");

        #if REPEAT // built in DealerPlateNumberDetails.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false) =>
             "?"
             + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&amp;")
             + (DealerPlateNumberFK < 1 ? "" : withParents ? "DealerPlateNumber=" + DealerPlateNumberDealerPlateNumberFK.ToStringUrlParameters(withParents) + "&amp;" : "DealerPlateNumberFK=" + DealerPlateNumberFK.ToString() + "&amp;")
             + (string.IsNullOrEmpty(PlateNumberFull) ? "" : "PlateNumberFull=" + PlateNumberFull + "&amp;")
             + (string.IsNullOrEmpty(PlateNumberPrefix) ? "" : "PlateNumberPrefix=" + PlateNumberPrefix + "&amp;")
             + (string.IsNullOrEmpty(PlateNumberSuffix) ? "" : "PlateNumberSuffix=" + PlateNumberSuffix + "&amp;")
             + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&amp;")
             + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&amp;")
             + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&amp;")
             + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&amp;")
             + "IsDeleted=" + IsDeleted.ToString() + "&amp;"
             + "SysRowVersion=" + SysRowVersion.ToString() + "&amp;"
             + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&amp;")
             + "";
        #endif

        #if REPEAT // built in DealerPlateNumberDetails.Mapped.cs
        public string ToStringUrl() => this.ToStringUrlParameters().Replace("?", "").Replace("//", "").Replace("&amp;", "");
        #endif

        //Navigation properties-------------------        
        #if REPEAT // built in DealerPlateNumberDetails.Mapped.cs
        public virtual async Task<ICollection<DealerPlateNumberBilling>> DealerPlateNumberBillingDealerPlateNumberDetailsFKs(string sqlFilter = "")
        {
            return (await DTO.DealerPlateNumberBilling_X("SELECT * FROM tbDealerPlateNumberBilling WHERE DealerPlateNumberDetailsFK=" + this.EntryID.ToString() + (sqlFilter != "" ? " AND (" + sqlFilter + ")" : "")));
        }
        #endif

        [ForeignKey("DealerPlateNumberFK")]
        [InverseProperty("DealerPlateNumberDetailsDealerPlateNumberFKs")]
        public virtual DealerPlateNumber DealerPlateNumberDealerPlateNumberFK
        {
            get =>
                this.DealerPlateNumberFK < 1
                    ? null
                    : this._DealerPlateNumberDealerPlateNumberFK ?? (this._DealerPlateNumberDealerPlateNumberFK = DTO.DealerPlateNumber_X("SELECT * FROM tbDealerPlateNumber WHERE entryID=" + this.DealerPlateNumberFK.ToString()).FirstOrDefault());
        }

 
        //-----------------------                
        //Data API
        #if REPEAT // built in DealerPlateNumberDetails.Mapped.cs
        private static string _SysDataSP = "dbo.DealerPlateNumberDetails_ALL";
        public static string SysDataSP { private get { return DealerPlateNumberDetails._SysDataSP; } set { DealerPlateNumberDetails._SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) =>
             "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                                        + ", @Search = " + Utils.valNull(search)
                                        + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
                                        + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        public static string RowFirst(int id, string search = "") =>
            "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                                       + ", @Search = " + Utils.valNull(search)
                                       + ", @SelectFirst = " + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in DealerPlateNumberDetails.Mapped.cs
        public static string RowLast(int id, string search = "") =>
             "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                                        + ", @Search = " + Utils.valNull(search)
                                        + ", @SelectLast = " + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in DealerPlateNumberDetails.Mapped.cs
        public static string RowPrevious(int id, string search = "") =>
             "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                                        + ", @Search = " + Utils.valNull(search)
                                        + ", @CurrentIDForRowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        #endif

        #if REPEAT // built in DealerPlateNumberDetails.Mapped.cs
        public static string RowNext(int id, string search = "") =>
             "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                                        + ", @Search = " + Utils.valNull(search)
                                        + ", @CurrentIDForRowNext = " + id.ToString(CultureInfo.InvariantCulture);
        #endif


        //--------------Class Properties-------------
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _DealerPlateNumberFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PlateNumberFull;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PlateNumberPrefix;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PlateNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PlateNumberSuffix;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        #if REPEAT // built in DealerPlateNumberDetails.Mapped.cs
        private DealerPlateNumber _DealerPlateNumberDealerPlateNumberFK;
        #endif
    }
}
