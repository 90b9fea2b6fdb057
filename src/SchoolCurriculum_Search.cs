/*
 * Builds the text of a stored procedure call that searches curriculum records. Search takes the
 * procedure name from SysDataSP and the current user and session values from
 * Utils.GetSessionValue. It then adds one named argument for each filter property that is set, in
 * a fixed order.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
		/// <summary>
		/// MVC model binding skips SysDataSP, so posted form or query values cannot replace the
		/// procedure name; only code calling the setter can.
		/// </summary>
		[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
		public class SchoolCurriculum_Search
		{
				#region Instance
				string _SysDataSP = "cusp_SysData_SchoolCurriculum";
				public string SysDataSP
				{
						set { _SysDataSP = value; }
						// The private getter means only Search reads the procedure name.
						private get { return _SysDataSP; }
				}

				public SchoolCurriculum_Search() { }
				#endregion // Instance

				#region Props

				public int? EntryID_1 { set; get; } = null;

				public int? EntryID_2 { set; get; } = null;

				public int? SchoolYearFK_1 { set; get; } = null;

				public int? SchoolYearFK_2 { set; get; } = null;

				public int? SchoolCourseFK_1 { set; get; } = null;

				public int? SchoolCourseFK_2 { set; get; } = null;

				public string Notes_1 { set; get; } = null;

				#endregion // Props

				#region DTO Methods

				public string Search()
				{
						// Example: with only EntryID_1 = 5 set, the text ends with ", @EntryID_1 =
						// " followed by Utils.valNull("5", true), and no other filter argument
						// appears. Notes_1 is checked only for null, so an empty string still adds
						// @Notes_1.
						return "Exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue( Sessions.UserEntryID ) + ", @SessionID = " + Utils.GetSessionValue( Sessions.SessionID )
								+ ( EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull( EntryID_1.ToString(), true ) )
								+ ( EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull( EntryID_2.ToString(), true ) )
								+ ( SchoolYearFK_1 == null ? "" : ", @SchoolYearFK_1 = " + Utils.valNull( SchoolYearFK_1.ToString(), true ) )
								+ ( SchoolYearFK_2 == null ? "" : ", @SchoolYearFK_2 = " + Utils.valNull( SchoolYearFK_2.ToString(), true ) )
								+ ( SchoolCourseFK_1 == null ? "" : ", @SchoolCourseFK_1 = " + Utils.valNull( SchoolCourseFK_1.ToString(), true ) )
								+ ( SchoolCourseFK_2 == null ? "" : ", @SchoolCourseFK_2 = " + Utils.valNull( SchoolCourseFK_2.ToString(), true ) )
								+ ( Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull( Notes_1 ) )
								;
				}

				#endregion // DTO Methods

		}
}
