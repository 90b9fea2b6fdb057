using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model for the EngineType table.
    /// </summary>
    #if REPEAT // built in EngineType.Mapped.cs
    [Table("tbEngineType", Schema = "dbo")]
    #endif
    public partial class EngineType
	{
        public EngineType() { }

        #region Model

        #if REPEAT // built in EngineType.Mapped.cs
        public string _ModelName => "EngineType";
        public string _TableName => "tbEngineType";
        public string _SelectSQL => "SELECT EntryID, EngineTypeName, BuiltBy, YearBuilt, CapacityKwh, CylinderCount, StrokeLength, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM tbEngineType";
        #endif

        #if REPEAT // built in EngineType.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("EngineType/Save/?", "").Replace("<br>", ",").Replace("&", "");
        }
        #endif

        //Return comma separated object variables, to be used for PUT & POST parameters.
        //Include in models in POST operations. When Posting, use lists and not sets (Single objects).
        #if REPEAT // built in EngineType.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("EngineType/Save/?", "")
                .Replace("<br>", ",")
                .Replace("&nbsp;", "")
                .Replace(@"'", @"\'")
                .Replace("/r/n", @"");
        }
        #endif

        #if REPEAT // built in EngineType.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "EngineType/Save/?"
                 + (EntryID <1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                + (string.IsNullOrEmpty(EngineTypeName) ? "" : "EngineTypeName=" + EngineTypeName + "&")
                + (BuiltBy == null ? "" : withParents ? "BuiltBy=" + CorporateBuiltBy.ToStringUrlParameters(withParents)+"&" : "BuiltBy=" + BuiltBy.ToString() + "&")
                + (YearBuilt == null ? "" : "YearBuilt=" + YearBuilt.ToString() + "&")
                + (CapacityKwh == null ? "" : "CapacityKwh=" + CapacityKwh.ToString() + "&")
                + (CylinderCount == null ? "" : "CylinderCount=" + CylinderCount.ToString() + "&")
                + (StrokeLength == null ? "" : "StrokeLength=" + StrokeLength.ToString() + "&")
                +( CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + "";
        }
        #endif

        //Return url string, to be used for HTTP request in razor views.
        #if REPEAT // built in EngineType.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("EngineType/Save/?", "").Replace("&", "");
        }
        #endif

		#if REPEAT // built in EngineType.Mapped.cs
		public virtual async Task<ICollection<VesselEngine>> VesselEngineEngineTypeFKs(string sqlFilter = "") {
            return await DataAccess.LoadListAsync<VesselEngine>(VesselEngine.SysObjectsSP(), 
                SessionHelper.GetUserEntryID(), ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, SecurityToken.GenerateToken()),
                "VesselEngine/GetVesselEngine_X/?EngineTypeFK=" + EntryID.ToString() +"&z"+SecurityToken.GenerateToken()+"&" + sqlFilter);
		}
		#endif

		#if REPEAT // built in EngineType.Mapped.cs
		[ForeignKey("BuiltBy")]        
        [InverseProperty("EngineTypeBuiltBys")]
		public virtual Corporate CorporateBuiltBy {
             get {
                if (BuiltBy == null)
                    return null;
                else
                   return _CorporateBuiltBy ?? (_CorporateBuiltBy = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID = " + BuiltBy.ToString()).FirstOrDefault());
            }
        }
		#endif
        private Corporate _CorporateBuiltBy;

		#endregion

		#region data access
		/// <summary>
		/// Gets or sets the Stored Procedure used by Select, Insert, Update and Delete operations.
		/// </summary>
        static string _SysDataSP = "ufs_tbEngineType";
        public static string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

		//SP_SelectAll
		#if REPEAT // built in EngineType.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @Mode='ALL', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@SearchText=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@PageNo= " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		//SP_SelectFirst
		#if REPEAT // built in EngineType.Mapped.cs
		public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Mode='RowFirst', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@SearchText=" + ErpWeb.Services.MyCode.Utils.valNull(search) + " , @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		//SP_SelectLast
		#if REPEAT // built in EngineType.Mapped.cs
		public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Mode='RowLast', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID="+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@SearchText=" + ErpWeb.Services.MyCode.Utils.valNull(search) + " , @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		//SP_SelectPrevious
		#if REPEAT // built in EngineType.Mapped.cs
		public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Mode='RowPrevious', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID="+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@SearchText=" + ErpWeb.Services.MyCode.Utils.valNull(search) + " , @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		//SP_SelectNext
		#if REPEAT // built in EngineType.Mapped.cs
		public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Mode='RowNext', @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID="+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ",@SearchText=" + ErpWeb.Services.MyCode.Utils.valNull(search) + " , @EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endif

		#endregion
        public string EngineName { get; set; }
	}
}
