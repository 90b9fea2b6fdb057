using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	///<Summary>
	/// <code> InsuranceType._ModelName </code> is value representing model name [InsuranceType]
	///</Summary>
	
	#if REPEAT // built in InsuranceType.Mapped.cs
	[Table("tbInsuranceType", Schema = "dbo")]
	#endif
	public partial class InsuranceType
	{
		#if REPEAT // built in InsuranceType.Mapped.cs
		public int EntryID { get; set; }
		public string InsuranceTypeName { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		#endif

		#if REPEAT // built in InsuranceType.Mapped.cs
		private static string _SysDataSP = "";
		public static string SysDataSP { get { return _SysDataSP; } }
		#endif

		#if REPEAT // built in InsuranceType.Mapped.cs
		public string _ModelName { get { return "InsuranceType"; } }
		public string _TableName { get { return "tbInsuranceType"; } }
		public string _SelectSQL { get { return "SELECT * FROM viInsuranceType"; } }
		#endif
	
		#if REPEAT // built in InsuranceType.Mapped.cs
		public override string ToString(){ return ToStringUrlParameters(false).Replace("+", " ").Replace("%0A", "\n").Replace("&", "\r\n"); }
		public string ToStringJson(bool withParents = true){ return ToStringUrlParameters(withParents).Replace("+", " ").Replace("%0A", "\n").Replace("=", " :").Replace("\r\n", ",\r\n").Replace("_x003C_BR_x003E_", "\\n"); }
		public string ToStringUrlParameters(bool withParents = false)
		{
			string param = ""
            + "_ = _"
            + "&EntryID = " + (EntryID < 1 ? "" : EntryID.ToString() + "")
            + "&InsuranceTypeName = " + (string.IsNullOrEmpty(InsuranceTypeName) ? "" : InsuranceTypeName + "")
            + "&CreatedBy = " + (!CreatedBy.HasValue ? "" : CreatedBy.ToString() + "")
            + "&CreatedOn = " + (!CreatedOn.HasValue ? "" : CreatedOn.ToString() + "")
            + "&UpdatedBy = " + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString() + "")
            + "&UpdatedOn = " + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString() + "")
            + "&IsDeleted = " + IsDeleted.ToString()
            + "&SysRowVersion = " + SysRowVersion.ToString()
            + ""
            ;
			return param;
		}
		#endif

		#if REPEAT // built in InsuranceType.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace("_ = _&", "").Replace("&IsDeleted = False", "").Replace("&", "");
		}
		#endif

	
		///<Summary>
		/// 1:M VehicleInsuranceInsuranceTypeFKs Model.Where(InsuranceTypeFK = EntryID).ToList()
		///</Summary>
		#if REPEAT // built in InsuranceType.Mapped.cs
		public virtual async Task<ICollection<VehicleInsurance>> VehicleInsuranceInsuranceTypeFKs(string sqlFilter = "")
        {
            var result = await new SqlConnection(ErpWeb.Services.DAL.BKE.ConnectionString)
                .QuerySQL<VehicleInsurance>(new VehicleInsurance()._SelectSQL + " Where A.IsDeleted <> 1 AND A.InsuranceTypeFK = " + EntryID + (sqlFilter == "" ? "" : "\r\n" + sqlFilter));
            return result;
        }
		#endif
		///<Summary>
		/// 1:M VesselInsuranceInsuranceTypeFKs Model.Where(InsuranceTypeFK = EntryID).ToList()
		///</Summary>
		#if REPEAT // built in InsuranceType.Mapped.cs
		public virtual async Task<ICollection<VesselInsurance>> VesselInsuranceInsuranceTypeFKs(string sqlFilter = "")
        {
            var result = await new SqlConnection(ErpWeb.Services.DAL.BKE.ConnectionString)
                .QuerySQL<VesselInsurance>(new VesselInsurance()._SelectSQL + " Where A.IsDeleted <> 1 AND A.InsuranceTypeFK = " + EntryID + (sqlFilter == "" ? "" : "\r\n" + sqlFilter));
            return result;
        }
		#endif

		#region static string 
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            string sql = ""
            + " exec " + SysDataSP + " @Action = 'ALL'"
            + ", @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'"
            + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
            + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
            return sql;
        }
		
		public static string RowFirst(int id, string search = "")
        {
            string sql = ""
            + " exec " + SysDataSP + " @Action = 'ROW-FIRST'"
            + ", @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'"
            + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
            + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
            return sql;
        }

		public static string RowLast(int id, string search = "")
        {
            string sql = ""
            + " exec " + SysDataSP + " @Action = 'ROW-LAST'"
            + ", @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'"
            + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
            + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
            return sql;
        }

		public static string RowPrevious(int id, string search = "")
        {
            string sql = ""
            + " exec " + SysDataSP + " @Action = 'ROW-PREVIOUS'"
            + ", @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'"
            + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
            + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
            return sql;
        }

		public static string RowNext(int id, string search = "")
        {
            string sql = ""
            + " exec " + SysDataSP + " @Action = 'ROW-NEXT'"
            + ", @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'"
            + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
            + ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search)
            + ", @ID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
            return sql;
        }

		#endregion static string 

	}
}
