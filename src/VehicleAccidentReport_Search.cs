/*
 * Collects optional report criteria in _1 and _2 pairs and renders the ones that are set as named
 * arguments of cfVehicleAccidentReport_SearchP. Unset criteria are left out entirely, so callers
 * only assign what they filter on.
 */
using System;
using System.Data.Common;
using ErpWeb.Services.MyCode;


#pragma warning disable // Disable all warnings

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Vehicle accident report search
	/// </summary>
    public class VehicleAccidentReport_Search
	{
		/// <summary>
		/// Instance field here, not static; every search object carries its own prefix.
		/// </summary>
		string SysDataSP = "con8";
		
		public int? EntryID_1 { get; set; }
		public int? AccidentLocation_1 { get; set; }
		public DateTime? DateOfAccident_1 { get; set; }
		public string Notes_1 { get; set; }
		
		public int? EntryID_2 { get; set; }
		public int? AccidentLocation_2 { get; set; }
		public DateTime? DateOfAccident_2 { get; set; }
		public string Notes_2 { get; set; }
		
/// <summary>
		/// Search 
		/// </summary>
		/// <returns>Result as string.</returns>
		public string  Search()
		{		
		// Session stamps are passed as N'...' literals. Numbers go through valNull with true, and
		// dates are converted by ToDateString first. With only EntryID_1 = 7 set, the text ends
		// with ", @EntryID_1 = " followed by valNull("7", true).
		return
        ""
        + @"EXEC " + this.SysDataSP + ".cfVehicleAccidentReport_SearchP " + ""
        + @"@SessionUserStamp = N'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
        + @", @SessionDbStamp = N'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
        
        + (EntryID_1 == null ? "" :  ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) )
		
        + (EntryID_2 == null ? "" :  ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) )
		
        + (AccidentLocation_1 == null ? "" :  ", @AccidentLocation_1 = " + MyCode.Utils.valNull(AccidentLocation_1.ToString(), true) )
		
        + (AccidentLocation_2 == null ? "" :  ", @AccidentLocation_2 = " + MyCode.Utils.valNull(AccidentLocation_2.ToString(), true) )
		
        + (DateOfAccident_1 == null ? "" :  ", @DateOfAccident_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateOfAccident_1)) )
		
        + (DateOfAccident_2 == null ? "" :  ", @DateOfAccident_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateOfAccident_2)) )
		
        + (Notes_1 == null ? "" :  ", @Notes_1 = " + MyCode.Utils.valNull(Notes_1) )
		

		;
		}
	}
}
