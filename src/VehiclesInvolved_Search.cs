/*
 * Holds optional filters for searching tbVehiclesInvolved rows and builds them into one text
 * string. Search starts with SysDataSP, then adds the session's user entry ID and session ID, then
 * one piece per filter property in a fixed order. MVC model binding can fill the filter properties
 * from a request, but the Bind attribute keeps it from setting SysDataSP, so callers must set that
 * property before calling Search.
 */
using System.ComponentModel.DataAnnotations.Schema;
 
namespace ErpWeb.Services.Models {
   [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
   public partial class VehiclesInvolved_Search
   {
       /// <summary>The select list and FROM of tbVehiclesInvolved, after "SELECT " (CrimeReporting.cs).</summary>
       public const string _SELECT = "* FROM tbVehiclesInvolved";
       /// <summary>The condition every search of tbVehiclesInvolved starts from (CrimeReporting.cs).</summary>
       public const string _WHERE = "1 = 1";
      #region model
   
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      int? _EntryID_1;  
      
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      int? _EntryID_2;  
      
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      int? _CrimeReportingFK_1;  
      
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      int? _CrimeReportingFK_2;  
      
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      int? _VehicleFK_1;  
      
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      int? _VehicleFK_2;  
      
      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      string _Notes;  

      [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
      string _SysRef;  

      #endregion model
      
      private string _RoleTablesList = A.OTWB.B(677504); 

      #region Methods
      
      /// <summary>
      /// Reads only the auto-properties and the current session, so it changes nothing and can be
      /// called any number of times. Both GetSessionValue calls pass the same second argument.
      /// </summary>
      public string Search()
      {
          // Each of the six filters adds one of two pieces. When it is null, it adds the shared
          // piece B(4394). Otherwise it adds its own prefix, then valNull of the value's text with
          // true. Example: if EntryID_1 is 5 and every other filter is null, the result is the
          // head, then B(16669) plus valNull("5", true), then B(4394) five times.
          return
              A.OTWB.B(5722) + SysDataSP +
              A.OTWB.B(16373) +
              MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
              (EntryID_1 == null ? A.OTWB.B(4394) : A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + 
              (EntryID_2 == null ? A.OTWB.B(4394): A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + 
              (CrimeReportingFK_1 == null ? A.OTWB.B(4394): A.OTWB.B(254716) + MyCode.Utils.valNull(CrimeReportingFK_1.ToString(), true)) + 
              (CrimeReportingFK_2 == null ? A.OTWB.B(4394): A.OTWB.B(254765) + MyCode.Utils.valNull(CrimeReportingFK_2.ToString(), true)) + 
              (VehicleFK_1      == null ? A.OTWB.B(4394): A.OTWB.B(210733) + MyCode.Utils.valNull(VehicleFK_1.ToString(), true)) + 
              (VehicleFK_2      == null ? A.OTWB.B(4394): A.OTWB.B(210768) + MyCode.Utils.valNull(VehicleFK_2.ToString(), true)) 
              ;
      }
      
      #endregion Methods
       // Columns used by the class and its callers (DTO readers, searches) that no file declared.
       public int? CrimeReportingFK_1 { get; set; }
       /// <summary>
       /// Search checks each _1 and _2 property on its own, so one of a pair may be set without the
       /// other.
       /// </summary>
       public int? CrimeReportingFK_2 { get; set; }
       public int? EntryID_1 { get; set; }
       public int? EntryID_2 { get; set; }
       public int? VehicleFK_1 { get; set; }
       public int? VehicleFK_2 { get; set; }
       // Columns used by the class and its callers (DTO readers, searches) that no file declared.
       public string SysDataSP { get; set; }
   }
}
