/*
 * Builds the text of a stored procedure call that searches rating records. Search starts with the
 * procedure name and the current user and session values. It then appends a named argument for
 * each non-null filter in a fixed order, leaving out unset ones. Each filter comes as a pair with
 * suffixes _1 and _2, and each half is sent as its own argument.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
		/// <summary>
		/// Model binding skips SysDataSP, so request data cannot replace the procedure name.
		/// </summary>
		[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
		public class SchoolRating_Search
		{
				#region Instance
				/// <summary>
				/// This is an instance field, so a changed name applies only to this search object,
				/// unlike the static name in SchoolRatingItem.
				/// </summary>
				string _SysDataSP = "cusp_SysData_SchoolRating";
				public string SysDataSP
				{
						set { _SysDataSP = value; }
						// The getter is private, so the name is read only inside Search.
						private get { return _SysDataSP; }
				}

				public SchoolRating_Search() { }
				#endregion // Instance

				#region Props

				public int? EntryID_1 { set; get; } = null;

				public int? EntryID_2 { set; get; } = null;

				public int? SchoolFK_1 { set; get; } = null;

				public int? SchoolFK_2 { set; get; } = null;

				public int? SchoolRatingItemFK_1 { set; get; } = null;

				public int? SchoolRatingItemFK_2 { set; get; } = null;

				public int? AssignedRating_1 { set; get; } = null;

				public int? AssignedRating_2 { set; get; } = null;

				public int? RatedBy_1 { set; get; } = null;

				public int? RatedBy_2 { set; get; } = null;

				public string Notes_1 { set; get; } = null;

				#endregion // Props

				#region DTO Methods

				public string Search()
				{
						// Example: RatedBy_1 = 4 with all else null adds only ", @RatedBy_1 = "
						// followed by Utils.valNull("4", true). Integer filters pass true as the
						// second argument to Utils.valNull, while Notes_1 uses the one-argument
						// form. An empty Notes_1 string is not null, so it is still sent.
						return "Exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue( Sessions.UserEntryID ) + ", @SessionID = " + Utils.GetSessionValue( Sessions.SessionID )
								+ ( EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull( EntryID_1.ToString(), true ) )
								+ ( EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull( EntryID_2.ToString(), true ) )
								+ ( SchoolFK_1 == null ? "" : ", @SchoolFK_1 = " + Utils.valNull( SchoolFK_1.ToString(), true ) )
								+ ( SchoolFK_2 == null ? "" : ", @SchoolFK_2 = " + Utils.valNull( SchoolFK_2.ToString(), true ) )
								+ ( SchoolRatingItemFK_1 == null ? "" : ", @SchoolRatingItemFK_1 = " + Utils.valNull( SchoolRatingItemFK_1.ToString(), true ) )
								+ ( SchoolRatingItemFK_2 == null ? "" : ", @SchoolRatingItemFK_2 = " + Utils.valNull( SchoolRatingItemFK_2.ToString(), true ) )
								+ ( AssignedRating_1 == null ? "" : ", @AssignedRating_1 = " + Utils.valNull( AssignedRating_1.ToString(), true ) )
								+ ( AssignedRating_2 == null ? "" : ", @AssignedRating_2 = " + Utils.valNull( AssignedRating_2.ToString(), true ) )
								+ ( RatedBy_1 == null ? "" : ", @RatedBy_1 = " + Utils.valNull( RatedBy_1.ToString(), true ) )
								+ ( RatedBy_2 == null ? "" : ", @RatedBy_2 = " + Utils.valNull( RatedBy_2.ToString(), true ) )
								+ ( Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull( Notes_1 ) )
								;
				}

				#endregion // DTO Methods

		}
}
