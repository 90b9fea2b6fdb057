/*
 * Builds the text of a SQL EXEC command that runs the stored procedure named in SysDataSP in
 * SEARCH mode, adding one named parameter for each filter property that is set. The class
 * attribute stops MVC model binding from filling SysDataSP from request data, so callers set it in
 * code before calling Search.
 */
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VehicleAccidentReportInvolving_Search
    {

        /// <summary>
        /// Returns only the command text. Running it is left to the caller.
        /// </summary>
        public string Search()
        {
            // User and session IDs come from the session store, not from this object. A null
            // filter leaves its parameter out entirely. For example, if only VehicleFK_1 = 7 is
            // set, the string ends with ", @VehicleFK_1 = " followed by what Utils.valNull returns
            // for "7" with true. Notes_1 is the only value passed with false.
            return "EXEC " + SysDataSP + " @Mode='SEARCH', @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" 
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) 
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) 
                + (VehicleAccidentReportFK_1 == null ? "" : ", @VehicleAccidentReportFK_1 = " + Utils.valNull(VehicleAccidentReportFK_1.ToString(), true)) 
                + (VehicleAccidentReportFK_2 == null ? "" : ", @VehicleAccidentReportFK_2 = " + Utils.valNull(VehicleAccidentReportFK_2.ToString(), true)) 
                + (VehicleFK_1 == null ? "" : ", @VehicleFK_1 = " + Utils.valNull(VehicleFK_1.ToString(), true)) 
                + (VehicleFK_2 == null ? "" : ", @VehicleFK_2 = " + Utils.valNull(VehicleFK_2.ToString(), true)) 
                + (DriverFK_1 == null ? "" : ", @DriverFK_1 = " + Utils.valNull(DriverFK_1.ToString(), true)) 
                + (DriverFK_2 == null ? "" : ", @DriverFK_2 = " + Utils.valNull(DriverFK_2.ToString(), true)) 
                + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false));
        }
    
	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public int? DriverFK_1 { get; set; }
	    public int? DriverFK_2 { get; set; }
	    /// <summary>
	    /// Most columns have a _1 and a _2 property. Search sends each one on its own whenever it
	    /// is non-null.
	    /// </summary>
	    public int? EntryID_1 { get; set; }
	    public int? EntryID_2 { get; set; }
	    public string Notes_1 { get; set; }
	    public int? VehicleAccidentReportFK_1 { get; set; }
	    public int? VehicleAccidentReportFK_2 { get; set; }
	    public int? VehicleFK_1 { get; set; }
	    public int? VehicleFK_2 { get; set; }
	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public string SysDataSP { get; set; }
	}
}
