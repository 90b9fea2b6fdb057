/*
 * Builds the text of a stored-procedure call for searching school activity records, using the
 * procedure named in SysDataSP. The call always passes the session's user and session ID, then
 * adds one named argument for each filter property that has a value.
 */
using Newtonsoft.Json;
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;



namespace PriraBex.Services.Models {
	/// <summary>
	/// tbSchoolActivity ComboBox.Search
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class SchoolActivity_Search
	{
		/// <summary>
		/// Filter values come in _1/_2 pairs; a null value leaves its argument out of the statement
		/// entirely.
		/// </summary>
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? SchoolFK_1 { get; set; }
		public int? SchoolFK_2 { get; set; }
		public int? ActivityFK_1 { get; set; }
		public int? ActivityFK_2 { get; set; }
		public int? Capacity_1 { get; set; }
		public int? Capacity_2 { get; set; }
		public DateTime? DateSupplied_1 { get; set; }
		public DateTime? DateSupplied_2 { get; set; }
		public DateTime? DateRemoved_1 { get; set; }
		public DateTime? DateRemoved_2 { get; set; }
		public string Notes_1 { get; set; }
		public string Notes_2 { get; set; }
		public string SerialNo_1 { get; set; }
		public string SerialNo_2 { get; set; }

		/// <summary>
		/// Procedure name used unless a caller assigns SysDataSP.
		/// </summary>
		private string _SysDataSP = "sp_XDataSource";
		/// <summary>
		/// The private getter lets callers set the name but not read it. The class-level Bind
		/// attribute excludes this property from MVC model binding, so request data cannot set it
		/// that way.
		/// </summary>
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		
		/// <summary>
		/// Search statement
		/// </summary>
		public string Search()
		{

			// Session values are passed with "0" as their fallback. Numbers go to valNull with
			// true, while text and dates (formatted by ToDateString) go without it. For example,
			// with only EntryID_1 set, the statement ends with that one argument.
			string sSql = "EXEC "
				+ SysDataSP
				+ " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
				+ (this.EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true))
				+ (this.EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true))
				+ (this.SchoolFK_1 == null ? "" : ", @SchoolFK_1 = " + Utils.valNull(this.SchoolFK_1.ToString(), true))
				+ (this.SchoolFK_2 == null ? "" : ", @SchoolFK_2 = " + Utils.valNull(this.SchoolFK_2.ToString(), true))
				+ (this.ActivityFK_1 == null ? "" : ", @ActivityFK_1 = " + Utils.valNull(this.ActivityFK_1.ToString(), true))
				+ (this.ActivityFK_2 == null ? "" : ", @ActivityFK_2 = " + Utils.valNull(this.ActivityFK_2.ToString(), true))
				+ (this.Capacity_1 == null ? "" : ", @Capacity_1 = " + Utils.valNull(this.Capacity_1.ToString(), true))
				+ (this.Capacity_2 == null ? "" : ", @Capacity_2 = " + Utils.valNull(this.Capacity_2.ToString(), true))
				+ (this.DateSupplied_1 == null ? "" : ", @DateSupplied_1 = " + Utils.valNull(Utils.ToDateString(this.DateSupplied_1)))
				+ (this.DateSupplied_2 == null ? "" : ", @DateSupplied_2 = " + Utils.valNull(Utils.ToDateString(this.DateSupplied_2)))
				+ (this.DateRemoved_1 == null ? "" : ", @DateRemoved_1 = " + Utils.valNull(Utils.ToDateString(this.DateRemoved_1)))
				+ (this.DateRemoved_2 == null ? "" : ", @DateRemoved_2 = " + Utils.valNull(Utils.ToDateString(this.DateRemoved_2)))
				+ (this.Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(this.Notes_1))
				+ (this.SerialNo_1 == null ? "" : ", @SerialNo_1 = " + Utils.valNull(this.SerialNo_1))
			;
			// Returns the statement text only; nothing runs it here.
			return sSql;
		}
	}
}
