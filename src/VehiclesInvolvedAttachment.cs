using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
 
namespace ErpWeb.Services.Models {
   #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
   [Table("tbVehiclesInvolvedAttachment", Schema="dbo")]
   #endif
   public partial class VehiclesInvolvedAttachment {
   
    #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
    public string _ModelName      { get { return A.OTWB.B(677549); } }
    #endif

    #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
    public string _TableName      { get { return A.OTWB.B(677602); } }
    #endif

    #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
    public string _SelectSQL      { get { return A.OTWB.B(677659); } }
    #endif

    private  static	string _RoleTablesList		= A.OTWB.B(678046);
        
    #region model

   #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   int _EntryID;  
   #endif

   #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   int _VehiclesInvolvedFK;  
   #endif

   #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   string _Filename;  
   #endif

   #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   int? _FileSize;  
   #endif

   #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   string _MimeType;  
   #endif

   #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   string _Notes;  
   #endif

   #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   int? _AttachmentType;  
   #endif

   #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   int? _CreatedBy;  
   #endif

   #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   DateTime? _CreatedOn;  
   #endif

   #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   int? _UpdatedBy;  
   #endif

   #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   DateTime? _UpdatedOn;  
   #endif

   #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   bool _IsDeleted;  
   #endif

   #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   long _SysRowVersion;  
   #endif

   #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   string _SysRef;  
   #endif

   [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
   string _FileData;  

        #endregion model
        
   VehiclesInvolved _VehiclesInvolvedFKVehiclesInvolved;
   ///<summary>
   /// VehiclesInvolved
   ///</summary>
   #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
   [ForeignKey("VehiclesInvolvedFK")]
   [InverseProperty("VehiclesInvolvedAttachmentVehiclesInvolvedFKs")]
   public virtual VehiclesInvolved VehiclesInvolvedVehiclesInvolvedFK {
     get {
        if (VehiclesInvolvedFK < 1) return null;
        
        if (_VehiclesInvolvedFKVehiclesInvolved==null)
            _VehiclesInvolvedFKVehiclesInvolved = DTO.VehiclesInvolved_X(A.OTWB.B(677848) + VehiclesInvolvedFK.ToString()).FirstOrDefault();
            
        return _VehiclesInvolvedFKVehiclesInvolved;
     }
   }
   #endif
   
   VehiclesInvolvedAttachmentType _AttachmentTypeVehiclesInvolvedAttachmentType;
   ///<summary>
   /// VehiclesInvolvedAttachmentType
   ///</summary>
   #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
   [ForeignKey("AttachmentType")]
   [InverseProperty("VehiclesInvolvedAttachmentAttachmentTypes")]
   public virtual VehiclesInvolvedAttachmentType VehiclesInvolvedAttachmentTypeAttachmentType {
     get {
        if (AttachmentType == null) return null;
        
        if (_AttachmentTypeVehiclesInvolvedAttachmentType==null)
            _AttachmentTypeVehiclesInvolvedAttachmentType = DTO.VehiclesInvolvedAttachmentType_X(A.OTWB.B(677959) + AttachmentType.ToString()).FirstOrDefault();
            
        return _AttachmentTypeVehiclesInvolvedAttachmentType;
     }
   }
   #endif
   

        #region Methods
        
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace(A.OTWB.B(10112), A.OTWB.B(4394))
                .Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                .Replace(A.OTWB.B(6461), A.OTWB.B(4394));
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace(A.OTWB.B(10112), A.OTWB.B(4394))
                .Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                .Replace(A.OTWB.B(3788), A.OTWB.B(11900))
                .Replace(A.OTWB.B(15067), A.OTWB.B(3604))
                .Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                A.OTWB.B(8419) 
                + (EntryID < 1 ? A.OTWB.B(15109) 
                 : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) + 
                
                (VehiclesInvolvedFK < 1 ? A.OTWB.B(4394)
                : withParents ? A.OTWB.B(677801) + VehiclesInvolvedVehiclesInvolvedFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) 
                              : A.OTWB.B(677754) + VehiclesInvolvedFK.ToString() + A.OTWB.B(6461)) + 
                (string.IsNullOrEmpty(Filename) ? A.OTWB.B(23574) : A.OTWB.B(23547) + Filename + A.OTWB.B(6461)) + 
                (FileSize == null ? A.OTWB.B(23630) : A.OTWB.B(23603)+ FileSize.ToString() + A.OTWB.B(6461)) + 
                (string.IsNullOrEmpty(MimeType) ? A.OTWB.B(23686) : A.OTWB.B(23659) + MimeType + A.OTWB.B(6461)) + 
                (string.IsNullOrEmpty(Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + Notes + A.OTWB.B(6461)) + 
                (AttachmentType == null ? A.OTWB.B(4394)
                : withParents ? A.OTWB.B(23754) + VehiclesInvolvedAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + A.OTWB.B(3607) 
                              : A.OTWB.B(23715) + AttachmentType.ToString() + A.OTWB.B(6461)) + 
                (CreatedBy == null ? A.OTWB.B(15897) : A.OTWB.B(15868)+ CreatedBy.ToString() + A.OTWB.B(6461)) + 
                (CreatedOn == null ? A.OTWB.B(15957) : A.OTWB.B(15928)+ CreatedOn.ToString() + A.OTWB.B(6461)) + 
                (UpdatedBy == null ? A.OTWB.B(16017) : A.OTWB.B(15988)+ UpdatedBy.ToString() + A.OTWB.B(6461)) + 
                (UpdatedOn == null ? A.OTWB.B(16077) : A.OTWB.B(16048)+ UpdatedOn.ToString() + A.OTWB.B(6461)) + A.OTWB.B(16108) +
                IsDeleted.ToString() + A.OTWB.B(16137) +
                SysRowVersion.ToString() + A.OTWB.B(6461) + 
                (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) +
                A.OTWB.B(16224);
        }
        
        #if REPEAT // built in VehiclesInvolvedAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace(A.OTWB.B(8419), A.OTWB.B(4394)).Replace(A.OTWB.B(16224), A.OTWB.B(4394)).Replace(A.OTWB.B(6461), A.OTWB.B(4394));
        }
        #endif

        #endregion Methods

        #region Static Methods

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
      #endregion Static Methods
      
   }
}
