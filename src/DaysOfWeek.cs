using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Web;
using System;
using System.Globalization;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Data model for the tbDaysOfWeek table.
	/// </summary>
	#if REPEAT // built in DaysOfWeek.Mapped.cs
	[Table("tbDaysOfWeek", Schema = "dbo")]
	#endif
	public partial class DaysOfWeek
	{
		/// <summary>
		/// Parameter less Constructor. (also sed in Serialization Deserialization)
		/// </summary>
		public DaysOfWeek()
		{

		}

		#region SysInfo
		private static string _sysInfo="";
		#endregion

		#region Model

		/// <summary>
		///  Data Transfer Object Model Name
		/// </summary>
		#if REPEAT // built in DaysOfWeek.Mapped.cs
		public string _ModelName
		{
			get { return "DaysOfWeek"; }
		}
		#endif

		/// <summary>
		///  SQL Table name
		/// </summary>
		#if REPEAT // built in DaysOfWeek.Mapped.cs
		public string _TableName
		{
			get { return "tbDaysOfWeek"; }
		}
		#endif

		/// <summary>
		///  SQL Select
		/// </summary>
		#if REPEAT // built in DaysOfWeek.Mapped.cs
		public string _SelectSQL
		{
			get { return "SELECT tbDaysOfWeek.* FROM tbDaysOfWeek"; }
		}
		#endif

		#endregion

		#region ToStrings
		/// <summary>
		/// Override of ToString.
		/// </summary>
		/// <returns>Variable name and content pairs in JSON</returns>
		public override string ToString()
		{
            string sJSON = ToStringUrlParameters();
            sJSON = sJSON.Replace("\"{", "{").Replace("}\"", "}").Replace("&", "");
			return sJSON;
		}

        /// <summary>
        ///  This is just the Parameters
        /// </summary>
        /// <returns>Variable name and content pairs in JSON</returns>
        public string ToStringJson(bool withParents = true)
        {
			string sJSON = ToStringUrlParameters(withParents);
            sJSON = sJSON.Replace("\"{", "{").Replace("}\"", "}").Replace("FormCreateModel:", "").Replace("}}", "}").Replace("{{", "{");
            return sJSON;
        }

        /// <summary>
        ///  This is just the Parameters
        /// </summary>
        /// <returns>Variable name and content pairs in URL Parameter format</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
             var EntryID = this.EntryID < 1 ? "" : "EntryID=" + this.EntryID + "&" ;
             var DaysOfWeekName = !string.IsNullOrEmpty(this.DaysOfWeekName) ? "DaysOfWeekName=" + this.DaysOfWeekName + "&" : "";
             var CreatedBy = this.CreatedBy == null ? "" : "CreatedBy=" + this.CreatedBy + "&" ;
             var CreatedOn = this.CreatedOn == null ? "" : "CreatedOn=" + this.CreatedOn + "&" ;
             var UpdatedBy = this.UpdatedBy == null ? "" : "UpdatedBy=" + this.UpdatedBy + "&" ;
             var UpdatedOn = this.UpdatedOn == null ? "" : "UpdatedOn=" + this.UpdatedOn + "&" ;
             var IsDeleted = "IsDeleted=" + this.IsDeleted + "&" ;
             var SysRowVersion = "SysRowVersion=" + this.SysRowVersion + "&";
    		var ParamUrl = "\"" +
            	EntryID +
            	DaysOfWeekName +
            	CreatedBy +
            	CreatedOn +
            	UpdatedBy +
            	UpdatedOn +
            	IsDeleted +
            	SysRowVersion +
				"FormCreateModel:\"\""
            ;
			return ParamUrl;
		}

        /// <summary>
        ///  This is just the Parameters
        /// </summary>
        /// <returns>Variable name and content pairs in URL Link</returns>
		public string ToStringUrl()
		{
			string sJSON = ToStringUrlParameters().Replace("\"", "").Replace("FormCreateModel:", "").Replace("&", "");
            return sJSON;
		}
		#endregion

		#region FKs
		#endregion
		#region FK to VehicleParkingRate.DaysOfWeek_DaysOfWeekFK_Reference_136

		/// <summary>
		/// VehicleParkingRate rows whose DaysOfWeekFK points to this record, optionally narrowed by an SQL filter.
		/// </summary>
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<VehicleParkingRate>> VehicleParkingRateDaysOfWeekFKs(string sqlFilter = "")
		{
			return DTO.VehicleParkingRate_X(
				"SELECT tbVehicleParkingRate.* FROM tbVehicleParkingRate WHERE DaysOfWeekFK=" + EntryID + (sqlFilter == "" ? "" : " AND (" + sqlFilter + ")"));
		}

		#endregion

		#region Lists
		/// <summary>
		/// Command listing one page of records matching the search.
		/// </summary>
		#if REPEAT // built in DaysOfWeek.Mapped.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"{"exec spGetListTable"}{SysDataSP}{" @UserFK="}{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}{",@SessionFK="}{ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}{",@FilterClause="}{ErpWeb.Services.MyCode.Utils.valNull(search)}{",@PageNo="}{pageNo.ToString(CultureInfo.InvariantCulture)}{",@PageSize="}{pageSize.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif

		/// <summary>
		/// Command moving to the first record matching the search.
		/// </summary>
		#if REPEAT // built in DaysOfWeek.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return $"{"exec spGetListTable"}{SysDataSP}{" @UserFK="}{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}{",@SessionFK="}{ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}{",@FilterClause="}{ErpWeb.Services.MyCode.Utils.valNull(search)}{",@RowFirst="}{id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif

		/// <summary>
		/// Command moving to the last record matching the search.
		/// </summary>
		#if REPEAT // built in DaysOfWeek.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return $"{"exec spGetListTable"}{SysDataSP}{" @UserFK="}{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}{",@SessionFK="}{ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}{",@FilterClause="}{ErpWeb.Services.MyCode.Utils.valNull(search)}{",@RowLast="}{id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif

		/// <summary>
		/// Command moving to the record before the given one.
		/// </summary>
		#if REPEAT // built in DaysOfWeek.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return $"{"exec spGetListTable"}{SysDataSP}{" @UserFK="}{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}{",@SessionFK="}{ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}{",@FilterClause="}{ErpWeb.Services.MyCode.Utils.valNull(search)}{",@RowPrevious="}{id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif

		/// <summary>
		/// Command moving to the record after the given one.
		/// </summary>
		#if REPEAT // built in DaysOfWeek.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return $"{"exec spGetListTable"}{SysDataSP}{" @UserFK="}{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}{",@SessionFK="}{ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))}{",@FilterClause="}{ErpWeb.Services.MyCode.Utils.valNull(search)}{",@RowNext="}{id.ToString(CultureInfo.InvariantCulture)}";
		}
		#endif
		#endregion
	}
}
