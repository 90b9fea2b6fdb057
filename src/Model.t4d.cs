using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using G = ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    #region Models_Tables

	#region tbLandLayout
	public partial class LandLayout_Search
    {
        #if REPEAT // built in LandLayout_Search.cs
        public int? EntryID_1 { get; set; } = null;
        public int? EntryID_2 { get; set; } = null;
        public string LayoutName_1 { get; set; } = null;
        public string LayoutName_2 { get; set; } = null;
        public decimal? PlotAreaSqFt_1 { get; set; } = null;
        public decimal? PlotAreaSqFt_2 { get; set; } = null;
        public decimal? PlotAreaSqM_1 { get; set; } = null;
        public decimal? PlotAreaSqM_2 { get; set; } = null;
        public string FileRef_1 { get; set; } = null;
        public string FileRef_2 { get; set; } = null;
        public string Notes_1 { get; set; } = null;
        public string Notes_2 { get; set; } = null;
        #endif

        #if REPEAT // built in LandLayout_Search.cs
        public string Search()
        {
            string s = "EXEC " + SysDataSP + " @JSONData='{\"_Token\":\"SysData-ErpApp\"";
                   s+= ",\"UserEntryID\":" + G.GetSessionValue(Sessions.UserEntryID,"NULL");
                   s += ",\"SessionID\":" + G.GetSessionValue(Sessions.SessionID,"NULL");
                   s += EntryID_1==null? "":",\"EntryID_1\":"+G.valNull(EntryID_1.ToString(),true);
                   s += EntryID_2 == null ? "" : ",\"EntryID_2\":" + G.valNull(EntryID_2.ToString(), true);
                   s += LayoutName_1 == null ? "" : ",\"LayoutName_1\":" + G.valNull(LayoutName_1);
                   s += PlotAreaSqFt_1==null? "":",\"PlotAreaSqFt_1\":"+G.valNull(PlotAreaSqFt_1?.ToString(CultureInfo.InvariantCulture) ?? "",true);
                   s += PlotAreaSqFt_2 == null ? "" : ",\"PlotAreaSqFt_2\":" + G.valNull(PlotAreaSqFt_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                   s += PlotAreaSqM_1==null? "":",\"PlotAreaSqM_1\":"+G.valNull(PlotAreaSqM_1?.ToString(CultureInfo.InvariantCulture) ?? "",true);
                   s += PlotAreaSqM_2 == null ? "" : ",\"PlotAreaSqM_2\":" + G.valNull(PlotAreaSqM_2?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                   s += FileRef_1 == null ? "" : ",\"FileRef_1\":" + G.valNull(FileRef_1);
                   s += Notes_1 == null ? "" : ",\"Notes_1\":" + G.valNull(Notes_1);
            return s;
        }
        #endif
    }
    #endregion tbLandLayout

	#region tbLandSizeUnit

	#if REPEAT // built in LandSizeUnit.cs
	[Table("tbLandSizeUnit",Schema="dbo")]
	#endif
	public partial class LandSizeUnit
	{
		#if REPEAT // built in LandSizeUnit.cs
		public int EntryID { get; set; }
		public string LandSizeUnitName { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		#endif

		#if REPEAT // built in LandSizeUnit.cs
		public string _ModelName { get { return "LandSizeUnit"; } }
		#endif

		#if REPEAT // built in LandSizeUnit.cs
		public string _TableName { get { return "tbLandSizeUnit"; } }
		#endif

		#if REPEAT // built in LandSizeUnit.cs
		public string _SelectSQL { get { return "SELECT x.EntryID, x.LandSizeUnitName, x.CreatedBy, x.CreatedOn, x.UpdatedBy, x.UpdatedOn, x.IsDeleted, x.SysRowVersion" +
			", SysClearScript='TRUNCATE TABLE tbLandSizeUnit; DBCC CHECKIDENT (\"tbLandSizeUnit\", RESEED, 0);'" +
			", SysResetEntryIDScript='DBCC CHECKIDENT (\"tbLandSizeUnit\", RESEED, " + 1 + ");'" +
			" FROM tbLandSizeUnit x where IsDeleted=0"; } }
		#endif

		#if REPEAT // built in LandSizeUnit.cs
		public override string ToString() { return ToStringUrlParameters().Replace("\":","\"=").Replace(",\"",",").Replace("{",""); }
		public string ToStringJson(bool withParents=true) { return ToStringUrlParameters(withParents).Replace("\":","\":\"").Replace(",\"",",").Replace("{","").Replace(",", "'; ").Replace(": ", " = '");}
		#endif

		public string ToStringUrlParameters(bool withParents=false)
		{
			return "{"
				 + (EntryID < 1 ? "" : "\"EntryID\":" + EntryID.ToString() + ",")
				 + (string.IsNullOrEmpty(LandSizeUnitName) ? "\"LandSizeUnitName\":null," : "\"LandSizeUnitName\":\"" + LandSizeUnitName + "\",")
				 + (CreatedBy == null ? "\"CreatedBy\":null," : "\"CreatedBy\":" + CreatedBy.ToString() + ",")
				 + (CreatedOn == null ? "\"CreatedOn\":null," : "\"CreatedOn\":\"" + CreatedOn.ToString() + "\",")
				 + (UpdatedBy == null ? "\"UpdatedBy\":null," : "\"UpdatedBy\":" + UpdatedBy.ToString() + ",")
				 + (UpdatedOn == null ? "\"UpdatedOn\":null," : "\"UpdatedOn\":\"" + UpdatedOn.ToString() + "\",")
				 + "\"IsDeleted\":"+IsDeleted.ToString().ToLower()+","
				 + "\"SysRowVersion\":"+SysRowVersion.ToString()
				 +"}";
		}

		#if REPEAT // built in LandSizeUnit.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");
		}
		#endif

		#if REPEAT // built in LandSizeUnit.cs
		public virtual async Task<ICollection<PlotSurvey>> PlotSurveyLandSizeUnitFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			using (Entities db = new Entities())
			{
				sqlFilter = "PlotSurveyLandSizeUnitFK = " + this.EntryID + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")");
				return await db.Database.SqlQuery<PlotSurvey>(PlotSurvey.SelectSQL + " where " + sqlFilter).ToListAsync();
			}
		}
		#endif

		// ALL records
		#if REPEAT // built in LandSizeUnit.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " @JSONData='{\"_Token\":\"SysData-ErpApp\",\"UserEntryID\":" + G.GetSessionValue(Sessions.UserEntryID, "NULL") + ",\"SessionID\":" + G.GetSessionValue(Sessions.SessionID, "NULL") + ",\"Search\":\"" + G.ReplaceQuote(search) + "\"" + ",\"PageNo\":" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",\"RowsPerPage\":" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'"; }
		#endif

		#if REPEAT // built in LandSizeUnit.cs
		public static string RowFirst(int id, string search = ""){ return "EXEC " + SysDataSP + " @JSONData='{\"_Token\":\"SysData-ErpApp\",\"UserEntryID\":" + G.GetSessionValue(Sessions.UserEntryID, "NULL") + ",\"SessionID\":" + G.GetSessionValue(Sessions.SessionID, "NULL") + ",\"Search\":\"" + G.ReplaceQuote(search) + "\"" + ",\"EntryID_1\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'"; }
		#endif

		#if REPEAT // built in LandSizeUnit.cs
		public static string RowLast(int id, string search = ""){ return "EXEC " + SysDataSP + " @JSONData='{\"_Token\":\"SysData-ErpApp\",\"UserEntryID\":" + G.GetSessionValue(Sessions.UserEntryID, "NULL") + ",\"SessionID\":" + G.GetSessionValue(Sessions.SessionID, "NULL") + ",\"Search\":\"" + G.ReplaceQuote(search) + "\"" + ",\"EntryID_2\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'"; }
		#endif

		#if REPEAT // built in LandSizeUnit.cs
		public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @JSONData='{\"_Token\":\"SysData-ErpApp\",\"UserEntryID\":" + G.GetSessionValue(Sessions.UserEntryID, "NULL") + ",\"SessionID\":" + G.GetSessionValue(Sessions.SessionID, "NULL") + ",\"Search\":\"" + G.ReplaceQuote(search) + "\"" + ",\"EntryID_3\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'"; }
		#endif

		#if REPEAT // built in LandSizeUnit.cs
		public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @JSONData='{\"_Token\":\"SysData-ErpApp\",\"UserEntryID\":" + G.GetSessionValue(Sessions.UserEntryID, "NULL") + ",\"SessionID\":" + G.GetSessionValue(Sessions.SessionID, "NULL") + ",\"Search\":\"" + G.ReplaceQuote(search) + "\"" + ",\"EntryID_4\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'"; }
		#endif

	}
	#endregion LandSizeUnit

	#region LandSizeUnit_Search

	public partial class LandSizeUnit_Search
    {
        #if REPEAT // built in LandSizeUnit_Search.cs
        public int? EntryID_1 { get; set; } = null;
        public int? EntryID_2 { get; set; } = null;
        public string LandSizeUnitName_1 { get; set; } = null;
        public string LandSizeUnitName_2 { get; set; } = null;
        #endif

        #if REPEAT // built in LandSizeUnit_Search.cs
        public string Search()
        {
            string s = "EXEC " + SysDataSP + " @JSONData='{\"_Token\":\"SysData-ErpApp\"";
                   s+= ",\"UserEntryID\":" + G.GetSessionValue(Sessions.UserEntryID,"NULL");
                   s += ",\"SessionID\":" + G.GetSessionValue(Sessions.SessionID,"NULL");
                   s += EntryID_1 == null ? "" : ",\"EntryID_1\":" + G.valNull(EntryID_1.ToString(), true);
                   s += EntryID_2 == null ? "" : ",\"EntryID_2\":" + G.valNull(EntryID_2.ToString(), true);
                   s += LandSizeUnitName_1 == null ? "" : ",\"LandSizeUnitName_1\":" + G.valNull(LandSizeUnitName_1);
            return s;
        }
        #endif
    }
    #endregion LandSizeUnit

    #region tbLandSurveyors

    [Table("tbLandSurveyors",Schema="dbo")]
	public partial class LandSurveyors
	{
		public int EntryID { get; set; }
		public int PlotSurveyFK { get; set; }
		public int SurveyorFK { get; set; }
		public DateTime? SurveyDate { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }

		public string _ModelName { get { return "LandSurveyors"; } }

		public string _TableName { get { return "tbLandSurveyors"; } }

		public string _SelectSQL { get { return "SELECT x.EntryID, x.PlotSurveyFK, x.SurveyorFK, x.SurveyDate, x.CreatedBy, x.CreatedOn, x.UpdatedBy, x.UpdatedOn, x.IsDeleted, x.SysRowVersion, x.SysRef" +
			", SysClearScript='DELETE FROM tbLandSurveyors; DBCC CHECKIDENT (\"tbLandSurveyors\", RESEED, 0);'" +
			", SysResetEntryIDScript='DBCC CHECKIDENT (\"tbLandSurveyors\", RESEED, " + 1 + ");'" +
			" FROM tbLandSurveyors x where IsDeleted=0"; } }

		public override string ToString() { return ToStringUrlParameters().Replace("\":","\"=").Replace(",\"",",").Replace("{",""); }
		public string ToStringJson(bool withParents=true) { return ToStringUrlParameters(withParents).Replace("\":","\":\"").Replace(",\"",",").Replace("{","").Replace(",", "'; ").Replace(": ", " = '");}

		public string ToStringUrlParameters(bool withParents=false)
		{
			return "{"
				 + (EntryID < 1 ? "" : "\"EntryID\":" + EntryID.ToString() + ",")
				 + (PlotSurveyFK < 1 ? "" : (withParents? ("\"PlotSurveyPlotSurveyFK\":" + PlotSurveyPlotSurveyFK.ToStringUrlParameters(withParents) + "},") : ("\"PlotSurveyFK\":" + PlotSurveyFK.ToString() + ",")))
				 + (SurveyorFK < 1 ? "" : (withParents? ("\"CustomerSurveyorFK\":" + CustomerSurveyorFK.ToStringUrlParameters(withParents) + "},") : ("\"SurveyorFK\":" + SurveyorFK.ToString() + ",")))
				 + (SurveyDate == null ? "\"SurveyDate\":null," : "\"SurveyDate\":\"" + SurveyDate.ToString() + "\",")
				 + (CreatedBy == null ? "\"CreatedBy\":null," : "\"CreatedBy\":" + CreatedBy.ToString() + ",")
				 + (CreatedOn == null ? "\"CreatedOn\":null," : "\"CreatedOn\":\"" + CreatedOn.ToString() + "\",")
				 + (UpdatedBy == null ? "\"UpdatedBy\":null," : "\"UpdatedBy\":" + UpdatedBy.ToString() + ",")
				 + (UpdatedOn == null ? "\"UpdatedOn\":null," : "\"UpdatedOn\":\"" + UpdatedOn.ToString() + "\",")
				 + "\"IsDeleted\":"+IsDeleted.ToString().ToLower()+","
				 + "\"SysRowVersion\":"+SysRowVersion.ToString()+","
				 + (string.IsNullOrEmpty(SysRef) ? "\"SysRef\":null": "\"SysRef\":\"" + SysRef + "\",")
				 +"}";
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace(",", "");
		}

		[ForeignKey("PlotSurveyFK"), InverseProperty("LandSurveyorsPlotSurveyFKs")]
		public virtual PlotSurvey PlotSurveyPlotSurveyFK
		{
			get
			{
				return PlotSurveyFK < 1 ? null : _PlotSurveyPlotSurveyFK ?? (_PlotSurveyPlotSurveyFK = DTO.PlotSurvey_X("SELECT * FROM tbPlotSurvey WHERE EntryID = " + PlotSurveyFK.ToString()).FirstOrDefault());
			}
		}

		[ForeignKey("SurveyorFK"), InverseProperty("LandSurveyorsSurveyorFKs")]
		public virtual Customer CustomerSurveyorFK
		{
			get
			{
				return SurveyorFK < 1 ? null : _CustomerSurveyorFK ?? (_CustomerSurveyorFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + SurveyorFK.ToString()).FirstOrDefault());
			}
		}

		private PlotSurvey _PlotSurveyPlotSurveyFK = null;
		private Customer _CustomerSurveyorFK = null;

		// ALL records
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " @JSONData='{\"_Token\":\"SysData-ErpApp\",\"UserEntryID\":" + G.GetSessionValue(Sessions.UserEntryID, "NULL") + ",\"SessionID\":" + G.GetSessionValue(Sessions.SessionID, "NULL") + ",\"Search\":\"" + G.ReplaceQuote(search) + "\"" + ",\"PageNo\":" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",\"RowsPerPage\":" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'"; }

		public static string RowFirst(int id, string search = ""){ return "EXEC " + SysDataSP + " @JSONData='{\"_Token\":\"SysData-ErpApp\",\"UserEntryID\":" + G.GetSessionValue(Sessions.UserEntryID, "NULL") + ",\"SessionID\":" + G.GetSessionValue(Sessions.SessionID, "NULL") + ",\"Search\":\"" + G.ReplaceQuote(search) + "\"" + ",\"EntryID_1\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'"; }

		public static string RowLast(int id, string search = ""){ return "EXEC " + SysDataSP + " @JSONData='{\"_Token\":\"SysData-ErpApp\",\"UserEntryID\":" + G.GetSessionValue(Sessions.UserEntryID, "NULL") + ",\"SessionID\":" + G.GetSessionValue(Sessions.SessionID, "NULL") + ",\"Search\":\"" + G.ReplaceQuote(search) + "\"" + ",\"EntryID_2\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'"; }

		public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @JSONData='{\"_Token\":\"SysData-ErpApp\",\"UserEntryID\":" + G.GetSessionValue(Sessions.UserEntryID, "NULL") + ",\"SessionID\":" + G.GetSessionValue(Sessions.SessionID, "NULL") + ",\"Search\":\"" + G.ReplaceQuote(search) + "\"" + ",\"EntryID_3\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'"; }

		public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @JSONData='{\"_Token\":\"SysData-ErpApp\",\"UserEntryID\":" + G.GetSessionValue(Sessions.UserEntryID, "NULL") + ",\"SessionID\":" + G.GetSessionValue(Sessions.SessionID, "NULL") + ",\"Search\":\"" + G.ReplaceQuote(search) + "\"" + ",\"EntryID_4\":" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}'"; }

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
	#endregion LandSurveyors

	#region LandSurveyors_Search

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class LandSurveyors_Search
    {
        public int? EntryID_1 { get; set; } = null;
        public int? EntryID_2 { get; set; } = null;
        public int? PlotSurveyFK_1 { get; set; } = null;
        public int? PlotSurveyFK_2 { get; set; } = null;
        public int? SurveyorFK_1 { get; set; } = null;
        public int? SurveyorFK_2 { get; set; } = null;
        public DateTime? SurveyDate_1 { get; set; } = null;
        public DateTime? SurveyDate_2 { get; set; } = null;

        public string Search()
        {
            string s = "EXEC " + SysDataSP + " @JSONData='{\"_Token\":\"SysData-ErpApp\"";
                   s+= ",\"UserEntryID\":" + G.GetSessionValue(Sessions.UserEntryID,"NULL");
                   s += ",\"SessionID\":" + G.GetSessionValue(Sessions.SessionID,"NULL");
                   s += EntryID_1 == null ? "" : ",\"EntryID_1\":" + G.valNull(EntryID_1.ToString(), true);
                   s += EntryID_2 == null ? "" : ",\"EntryID_2\":" + G.valNull(EntryID_2.ToString(), true);
                   s += PlotSurveyFK_1 == null ? "" : ",\"PlotSurveyFK_1\":" + G.valNull(PlotSurveyFK_1.ToString(), true);
                   s += PlotSurveyFK_2 == null ? "" : ",\"PlotSurveyFK_2\":" + G.valNull(PlotSurveyFK_2.ToString(), true);
                   s += SurveyorFK_1 == null ? "" : ",\"SurveyorFK_1\":" + G.valNull(SurveyorFK_1.ToString(), true);
                   s += SurveyorFK_2 == null ? "" : ",\"SurveyorFK_2\":" + G.valNull(SurveyorFK_2.ToString(), true);
                   s += SurveyDate_1 == null ? "" : ",\"SurveyDate_1\":" + G.valNull(G.ToDateString(SurveyDate_1));
                   s += SurveyDate_2 == null ? "" : ",\"SurveyDate_2\":" + G.valNull(G.ToDateString(SurveyDate_2));
            return s;
        }
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public string SysDataSP { get; set; }
    }
    #endregion LandSurveyors

    #endregion Models_Tables
}
