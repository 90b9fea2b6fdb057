/*
 * Holds optional filter values for hearing details and turns the ones that are set into one EXEC
 * statement for the procedure named by SysDataSP, after the current session user and session ID. A
 * property left null adds nothing, so the procedure sees only the filters the caller assigned.
 * Dates go through Utils.ToDateString before Utils.valNull. IDs and the concluded flag are passed
 * as text, with true as valNull's second argument.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq.Expressions;
using System.Net.Http;
using System.Web.Http;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Dynamic;
using Newtonsoft.Json.Linq;
using System.Data.Entity;

namespace ErpWeb.Services.Models
{
		public partial class LegalProceedingDetails_Search
		{

			#region Search Properties

			//--------------------------------
			//Search Properties
			//--------------------------------

			
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

			private Nullable<Int32> _EntryID_1;
			/// <summary>
			/// EntryID and LegalProceedingFK each accept a _1 and a _2 value, and both are sent
			/// when set, as separate parameters.
			/// </summary>
			public Nullable<Int32> EntryID_1 { 
				get { return _EntryID_1;} 
				set
				{
					_EntryID_1 = value;
				}
			}
			
			
			
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

			private Nullable<Int32> _LegalProceedingFK_1;
			/// <summary>
			/// Matches details by their LegalProceedingFK column, which holds the parent
			/// proceeding's key.
			/// </summary>
			public Nullable<Int32> LegalProceedingFK_1 { 
				get { return _LegalProceedingFK_1;} 
				set
				{
					_LegalProceedingFK_1 = value;
				}
			}
			
			
			
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

			private Nullable<DateTime> _HearingDate_1;
			public Nullable<DateTime> HearingDate_1 { 
				get { return _HearingDate_1;} 
				set
				{
					_HearingDate_1 = value;
				}
			}
			
			
			
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

			private Nullable<DateTime> _NextAdjournedDate_1;
			public Nullable<DateTime> NextAdjournedDate_1 { 
				get { return _NextAdjournedDate_1;} 
				set
				{
					_NextAdjournedDate_1 = value;
				}
			}
			
			
			
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

			private Nullable<Boolean> _IsConcluded_1;
			/// <summary>
			/// Nullable so that an unset filter is different from filtering on false.
			/// </summary>
			public Nullable<Boolean> IsConcluded_1 { 
				get { return _IsConcluded_1;} 
				set
				{
					_IsConcluded_1 = value;
				}
			}
			
			
			
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

			private string _Notes_1;
			public string Notes_1
			{ 
				get { return _Notes_1;} 
				set
				{
					_Notes_1 = value;
				}
			}
			
			
			
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

			private Nullable<Int32> _EntryID_2;
			public Nullable<Int32> EntryID_2 { 
				get { return _EntryID_2;} 
				set
				{
					_EntryID_2 = value;
				}
			}
			
			
			
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

			private Nullable<Int32> _LegalProceedingFK_2;
			public Nullable<Int32> LegalProceedingFK_2 { 
				get { return _LegalProceedingFK_2;} 
				set
				{
					_LegalProceedingFK_2 = value;
				}
			}
			
			
			
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

			private Nullable<DateTime> _HearingDate_2;
			public Nullable<DateTime> HearingDate_2 { 
				get { return _HearingDate_2;} 
				set
				{
					_HearingDate_2 = value;
				}
			}
			
			
			
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

			private Nullable<DateTime> _NextAdjournedDate_2;
			public Nullable<DateTime> NextAdjournedDate_2 { 
				get { return _NextAdjournedDate_2;} 
				set
				{
					_NextAdjournedDate_2 = value;
				}
			}
			
			
			
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

			private Nullable<Boolean> _IsConcluded_2;
			public Nullable<Boolean> IsConcluded_2 { 
				get { return _IsConcluded_2;} 
				set
				{
					_IsConcluded_2 = value;
				}
			}
			
			
			
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]

			private string _Notes_2;
			public string Notes_2
			{ 
				get { return _Notes_2;} 
				set
				{
					_Notes_2 = value;
				}
			}
			

			//--------------------------------
			//End of Search Properties
			//--------------------------------

			#endregion

			private string _SysDataSP = "";

			public LegalProceedingDetails_Search()
			{
			}

			public string Search()
            {
                // The session user and session ID always come first, so an object with no filters
                // set still yields a call carrying only those two values.
                return "EXEC "
                + SysDataSP
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @EntitySessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))

				+ (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
				+ (!LegalProceedingFK_1.HasValue ? "" : ", @LegalProceedingFK_1=" + Utils.valNull(LegalProceedingFK_1.ToString(), true))
				+ (!LegalProceedingFK_2.HasValue ? "" : ", @LegalProceedingFK_2=" + Utils.valNull(LegalProceedingFK_2.ToString(), true))
				+ (!HearingDate_1.HasValue ? "" : ", @HearingDate_1_oh_oh=" + Utils.valNull(Utils.ToDateString(HearingDate_1)))
				+ (!HearingDate_2.HasValue ? "" : ", @HearingDate_2_oh_oh=" + Utils.valNull(Utils.ToDateString(HearingDate_2)))
				+ (!NextAdjournedDate_1.HasValue ? "" : ", @NextAdjournedDate_1_oh_oh=" + Utils.valNull(Utils.ToDateString(NextAdjournedDate_1)))
				+ (!NextAdjournedDate_2.HasValue ? "" : ", @NextAdjournedDate_2_oh_oh=" + Utils.valNull(Utils.ToDateString(NextAdjournedDate_2)))
				+ (!IsConcluded_1.HasValue ? "" : ", @IsConcluded_1=" + Utils.valNull(IsConcluded_1.ToString(), true))
				;

            }

			#region Parent DataSource(s)


            #endregion

	}
}
