/*
 * VehiclesInvolved maps one row of dbo.tbVehiclesInvolved, which links a crime report to a vehicle
 * through two integer keys. Its parent rows are read lazily through DTO readers and kept in
 * private cache fields. ToStringUrlParameters builds a one-line text of every column, and
 * ToString, ToStringJson and ToStringUrl each derive their output from it by fixed substitutions.
 * The static builders all produce text that starts with the shared SysDataSP value, then the
 * session user and session ID, then search text and either paging or a row id. A null SysDataSP
 * concatenates as an empty string.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
 
namespace ErpWeb.Services.Models {
   [Table("tbVehiclesInvolved", Schema="dbo")]
   public partial class VehiclesInvolved {
   
    /// <summary>
    /// Each read calls A.OTWB.B again, and nothing is stored.
    /// </summary>
    public string _ModelName      { get { return A.OTWB.B(677359); } }

    public string _TableName      { get { return A.OTWB.B(677392); } }

    public string _SelectSQL      { get { return A.OTWB.B(677429); } }

    /// <summary>
    /// This field is set once, when the type is first used, and is shared by all instances.
    /// VehiclesInvolved_Search builds its own copy from the same number.
    /// </summary>
    private  static	string _RoleTablesList		= A.OTWB.B(677504);
        
    #region model

   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   int _EntryID;  

   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   int _CrimeReportingFK;  

   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   int _VehicleFK;  

   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   string _Notes;  

   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   int? _CreatedBy;  

   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   DateTime? _CreatedOn;  

   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   int? _UpdatedBy;  

   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   DateTime? _UpdatedOn;  

   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   bool _IsDeleted;  

   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   long _SysRowVersion;  

   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   string _SysRef;  

        #endregion model
        
   /// <summary>
   /// Once this cache is filled, later reads return it as is. Changing CrimeReportingFK afterwards
   /// does not clear it.
   /// </summary>
   CrimeReporting _CrimeReportingFKCrimeReporting;
   ///<summary>
   /// CrimeReporting
   ///</summary>
   [ForeignKey("CrimeReportingFK")]
   [InverseProperty("VehiclesInvolvedCrimeReportingFKs")]
   public virtual CrimeReporting CrimeReportingCrimeReportingFK {
     get {
        // A key of 0 or less means there is no parent, so no query runs. For example,
        // CrimeReportingFK = 0 returns null.
        if (CrimeReportingFK < 1) return null;
        
        // The query runs only while the cache is null. If FirstOrDefault finds no row, the cache
        // stays null and the next read queries again.
        if (_CrimeReportingFKCrimeReporting==null)
            _CrimeReportingFKCrimeReporting = DTO.CrimeReporting_X(A.OTWB.B(254564) + CrimeReportingFK.ToString()).FirstOrDefault();
            
        return _CrimeReportingFKCrimeReporting;
     }
   }
   
   /// <summary>
   /// This cache works like the crime-report cache: it is filled on the first successful read and
   /// kept after that.
   /// </summary>
   Vehicle _VehicleFKVehicle;
   ///<summary>
   /// Vehicle
   ///</summary>
   [ForeignKey("VehicleFK")]
   [InverseProperty("VehiclesInvolvedVehicleFKs")]
   public virtual Vehicle VehicleVehicleFK {
     get {
        // A VehicleFK of 0 or less returns null without calling DTO.Vehicle_X.
        if (VehicleFK < 1) return null;
        
        if (_VehicleFKVehicle==null)
            _VehicleFKVehicle = DTO.Vehicle_X(A.OTWB.B(210291) + VehicleFK.ToString()).FirstOrDefault();
            
        return _VehicleFKVehicle;
     }
   }
   

        #region Methods
        
        public override string ToString()
        {
            // The Replace calls run in sequence, each on the output of the one before, so their
            // order matters. Parents are never nested here, because withParents is false.
            return ToStringUrlParameters(false)
                .Replace(A.OTWB.B(10112), A.OTWB.B(4394))
                .Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                .Replace(A.OTWB.B(6461), A.OTWB.B(4394));
        }

        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true, so each parent's own ToStringUrlParameters text is
            // embedded before the five substitutions are applied to the whole string, including
            // the nested parts.
            return ToStringUrlParameters(withParents)
                .Replace(A.OTWB.B(10112), A.OTWB.B(4394))
                .Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                .Replace(A.OTWB.B(3788), A.OTWB.B(11900))
                .Replace(A.OTWB.B(15067), A.OTWB.B(3604))
                .Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each column adds one segment. A key below 1, or a null nullable column, adds a fixed
            // text from A.OTWB.B. Otherwise the segment is a prefix, the value and A.OTWB.B(6461).
            // For example, EntryID 5 with CrimeReportingFK 0 gives A.OTWB.B(15084) + "5" +
            // A.OTWB.B(6461), and then A.OTWB.B(4394) for the crime report. With withParents true,
            // the parent getter's result is used directly, so the parent row must exist. Notes and
            // SysRef are appended unchanged, and dates use the current culture.
            return
                A.OTWB.B(8419) 
                + (EntryID < 1 ? A.OTWB.B(15109) 
                 : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) + 
                
                (CrimeReportingFK < 1 ? A.OTWB.B(4394)
                : withParents ? A.OTWB.B(254439) + CrimeReportingCrimeReportingFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) 
                              : A.OTWB.B(254396) + CrimeReportingFK.ToString() + A.OTWB.B(6461)) + 
                (VehicleFK < 1 ? A.OTWB.B(4394)
                : withParents ? A.OTWB.B(209946) + VehicleVehicleFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)
                 : A.OTWB.B(209917) + VehicleFK.ToString() + A.OTWB.B(6461))
                 + 
                (string.IsNullOrEmpty(Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + Notes + A.OTWB.B(6461)) + 
                (CreatedBy == null ? A.OTWB.B(15897) : A.OTWB.B(15868)+ CreatedBy.ToString() + A.OTWB.B(6461)) + 
                (CreatedOn == null ? A.OTWB.B(15957) : A.OTWB.B(15928)+ CreatedOn.ToString() + A.OTWB.B(6461)) + 
                (UpdatedBy == null ? A.OTWB.B(16017) : A.OTWB.B(15988)+ UpdatedBy.ToString() + A.OTWB.B(6461)) + 
                (UpdatedOn == null ? A.OTWB.B(16077) : A.OTWB.B(16048)+ UpdatedOn.ToString() + A.OTWB.B(6461)) + A.OTWB.B(16108) +
                IsDeleted.ToString() + A.OTWB.B(16137) +
                SysRowVersion.ToString() + A.OTWB.B(6461) + 
                (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) +
                A.OTWB.B(16224);
        }
        
        public string ToStringUrl()
        {
            // This uses the non-parent form and replaces the first text, the last text and every
            // A.OTWB.B(6461) with A.OTWB.B(4394).
            return ToStringUrlParameters(false).Replace(A.OTWB.B(8419), A.OTWB.B(4394)).Replace(A.OTWB.B(16224), A.OTWB.B(4394)).Replace(A.OTWB.B(6461), A.OTWB.B(4394));
        }

        #endregion Methods

        #region Static Methods

    /// <summary>
    /// pageNo and pageSize default to 1 and 25. They are formatted with InvariantCulture, so the
    /// digits do not vary with the server locale. The search text goes through MyCode.Utils.valNull
    /// before it is appended.
    /// </summary>
    public static string ALL(string search="", int pageNo=1, int pageSize=25) {
        return
             A.OTWB.B(5722) + SysDataSP
              + A.OTWB.B(16373)
              + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
              + A.OTWB.B(16392)
              + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
              + A.OTWB.B(16427)
              + MyCode.Utils.valNull(search)
              + A.OTWB.B(16452)
              + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
              + A.OTWB.B(16477)
              + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
        ;
     }

     /// <summary>
     /// This builds the same prefix as ALL up to the search text. Only the text placed before the
     /// id differs among RowFirst, RowLast, RowPrevious and RowNext.
     /// </summary>
     public static string RowFirst(int id, string search="") 
     {
        return
            A.OTWB.B(5722) + SysDataSP
             + A.OTWB.B(16373)
             + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
             + A.OTWB.B(16392)
             + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
             + A.OTWB.B(16427)
             + MyCode.Utils.valNull(search)
             + A.OTWB.B(16506)
             + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
        ;
     }

     /// <summary>
     /// Matches RowFirst except that A.OTWB.B(16535) precedes the id.
     /// </summary>
     public static string RowLast(int id, string search = "")
     { 
        return
            A.OTWB.B(5722)
            + SysDataSP
            + A.OTWB.B(16373)
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
            + A.OTWB.B(16392)
            + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
            + A.OTWB.B(16427)
            + MyCode.Utils.valNull(search)
            + A.OTWB.B(16535)
            +id.ToString(System.Globalization.CultureInfo.InvariantCulture)
        ;
     }

     /// <summary>
     /// Matches RowFirst except that A.OTWB.B(16562) precedes the id.
     /// </summary>
     public static string RowPrevious(int id, string search = "")
     {
        return
            A.OTWB.B(5722)
            + SysDataSP
            + A.OTWB.B(16373)
            + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
            + A.OTWB.B(16392)
            + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
            + A.OTWB.B(16427)
            + MyCode.Utils.valNull(search)
            + A.OTWB.B(16562)
            +id.ToString(System.Globalization.CultureInfo.InvariantCulture)
        ;
     }
     
     /// <summary>
     /// Matches RowFirst except that A.OTWB.B(16597) precedes the id.
     /// </summary>
     public static string RowNext(int id, string search = "")
      {
          return
              A.OTWB.B(5722)
              + SysDataSP
              + A.OTWB.B(16373)
              + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))
              + A.OTWB.B(16392)
              + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
              + A.OTWB.B(16427)
              + MyCode.Utils.valNull(search)
              + A.OTWB.B(16597)
              + id.ToString(System.Globalization.CultureInfo.InvariantCulture)
          ;
      }


      ///<summary>
      /// VehiclesInvolvedAttachmentVehiclesInvolvedFK
      ///</summary>   
      public virtual async Task<ICollection<VehiclesInvolvedAttachment>> VehiclesInvolvedAttachmentVehiclesInvolvedFKs(string sqlFilter = "") {
          // The caller's filter comes first, followed by A.OTWB.B(840) and this row's EntryID.
          // Unlike the parent getters, this queries again on every call and caches nothing.
          return await DTO.VehiclesInvolvedAttachment(sqlFilter + A.OTWB.B(840) + EntryID);
      }
      
      
      #endregion Static Methods
      
       // Columns used by the class and its callers (DTO readers, searches) that no file declared.
       public int? CreatedBy { get; set; }
       public DateTime? CreatedOn { get; set; }
       /// <summary>
       /// A value of 0 or less makes CrimeReportingCrimeReportingFK return null, and
       /// ToStringUrlParameters then writes a fixed text for the crime report.
       /// </summary>
       public int CrimeReportingFK { get; set; }
       /// <summary>
       /// An EntryID below 1 makes ToStringUrlParameters write A.OTWB.B(15109) in place of the id
       /// segment.
       /// </summary>
       public int EntryID { get; set; }
       /// <summary>
       /// IsDeleted and SysRowVersion are always written by ToStringUrlParameters, because they
       /// have no null case.
       /// </summary>
       public bool IsDeleted { get; set; }
       public string Notes { get; set; }
       public string SysRef { get; set; }
       public long SysRowVersion { get; set; }
       public int? UpdatedBy { get; set; }
       public DateTime? UpdatedOn { get; set; }
       /// <summary>
       /// A value of 0 or less makes VehicleVehicleFK return null without querying.
       /// </summary>
       public int VehicleFK { get; set; }
       // Columns used by the class and its callers (DTO readers, searches) that no file declared.
       public static string SysDataSP { get; set; }
   }
}
