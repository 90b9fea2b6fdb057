namespace ErpWeb.Services.Models {
    using System.Linq;
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Threading.Tasks;
    using System.Web.Mvc;
    
    [Table("tbBoreHole", Schema="dbo")]
    public partial class BoreHole {
        
        private int _EntryID;
        private int _BilledPropertyFK;
        private string _BoreHoleId;
        private Nullable<DateTime> _DateDrilled;
        private Nullable<int> _DrilledByFK;
        private int _Depth;
        private bool _IsMetered;
        private bool _IsTreated;
        private bool _IsPotable;
        private Nullable<DateTime> _DateAbandoned;
        private Nullable<int> _DistanceToNearestSepticTank;
        private Nullable<int> _PumpCapacity;
        private Nullable<DateTime> _LastInspectionDate;
        private Nullable<int> _CreatedBy;
        private Nullable<DateTime> _CreatedOn;
        private Nullable<int> _UpdatedBy;
        private Nullable<DateTime> _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private string _SysRef;
        private BilledProperty _BilledPropertyBilledPropertyFK;
        private LicensedCustomer _LicensedCustomerDrilledByFK;
        
        public BoreHole() {
        }
        
        private static string _SysDataSP = "rsp_BoreHole";
        
        [Key()]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name="Id")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int EntryID {
            get {
                return this._EntryID;
            }
            set {
                this._EntryID = value;
            }
        }
        
        [Required()]
        [Display(Name="Billed Property")]
        [ForeignKey("BilledPropertyBilledPropertyFK")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int BilledPropertyFK {
            get {
                return this._BilledPropertyFK;
            }
            set {
                this._BilledPropertyFK = value;
            }
        }
        
        [Display(Name="Bore Hole Id")]
        [MaxLength(50)]
        public string BoreHoleId {
            get {
                return this._BoreHoleId;
            }
            set {
                this._BoreHoleId = value;
            }
        }
        
        [Display(Name="Date Drilled")]
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public Nullable<DateTime> DateDrilled {
            get {
                return this._DateDrilled;
            }
            set {
                this._DateDrilled = value;
            }
        }
        
        [Display(Name="Drilled By")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public Nullable<int> DrilledByFK {
            get {
                return this._DrilledByFK;
            }
            set {
                this._DrilledByFK = value;
            }
        }
        
        [Display(Name="Depth")]
        [Required()]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public int Depth {
            get {
                return this._Depth;
            }
            set {
                this._Depth = value;
            }
        }
        
        [Display(Name="Metered?")]
        [Required()]
        public bool IsMetered {
            get {
                return this._IsMetered;
            }
            set {
                this._IsMetered = value;
            }
        }
        
        [Display(Name="Treated?")]
        [Required()]
        public bool IsTreated {
            get {
                return this._IsTreated;
            }
            set {
                this._IsTreated = value;
            }
        }
        
        [Display(Name="Potable?")]
        [Required()]
        public bool IsPotable {
            get {
                return this._IsPotable;
            }
            set {
                this._IsPotable = value;
            }
        }
        
        [Display(Name="Date Abandoned")]
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public Nullable<DateTime> DateAbandoned {
            get {
                return this._DateAbandoned;
            }
            set {
                this._DateAbandoned = value;
            }
        }
        
        [Display(Name="Distance To Nearest Septic Tank")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public Nullable<int> DistanceToNearestSepticTank {
            get {
                return this._DistanceToNearestSepticTank;
            }
            set {
                this._DistanceToNearestSepticTank = value;
            }
        }
        
        [Display(Name="Pump Capacity")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public Nullable<int> PumpCapacity {
            get {
                return this._PumpCapacity;
            }
            set {
                this._PumpCapacity = value;
            }
        }
        
        [Display(Name="Last Inspection Date")]
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public Nullable<DateTime> LastInspectionDate {
            get {
                return this._LastInspectionDate;
            }
            set {
                this._LastInspectionDate = value;
            }
        }
        
        [Display(Name="Created By")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public Nullable<int> CreatedBy {
            get {
                return this._CreatedBy;
            }
            set {
                this._CreatedBy = value;
            }
        }
        
        [Display(Name="Created On")]
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public Nullable<DateTime> CreatedOn {
            get {
                return this._CreatedOn;
            }
            set {
                this._CreatedOn = value;
            }
        }
        
        [Display(Name="Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
        public Nullable<int> UpdatedBy {
            get {
                return this._UpdatedBy;
            }
            set {
                this._UpdatedBy = value;
            }
        }
        
        [Display(Name="Updated On")]
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public Nullable<DateTime> UpdatedOn {
            get {
                return this._UpdatedOn;
            }
            set {
                this._UpdatedOn = value;
            }
        }
        
        [Display(Name="Deleted?")]
        [Required()]
        public bool IsDeleted {
            get {
                return this._IsDeleted;
            }
            set {
                this._IsDeleted = value;
            }
        }
        
        [Display(Name="Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion {
            get {
                return this._SysRowVersion;
            }
            set {
                this._SysRowVersion = value;
            }
        }
        
        [Display(Name="Sys Ref")]
        [MaxLength(150)]
        public string SysRef {
            get {
                return this._SysRef;
            }
            set {
                this._SysRef = value;
            }
        }
        
        public string _ModelName {
            get {
                return "BoreHole";
            }
        }

        public string _TableName {
            get {
                return "tbBoreHole";
            }
        }

        public string _SelectSQL {
            get {
                return "SELECT * FROM vBoreHole";
            }
        }

        public static string SysDataSP {
            private get {
                return _SysDataSP;
            }
            set {
                _SysDataSP = value;
            }
        }

        /// <summary>
        /// This method will return a SQL statement using the stored procedure set above. 
        /// Normal CRUD operations can then be carried out using this SQL statement
        /// </summary>
        #if REPEAT // built in BoreHole.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return ("exec " + ErpWeb.Services.Models.BoreHole.SysDataSP + " 0, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", \'" + SearchLiteral(search) + "\', " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        #endif
        
        private static string SearchLiteral(string search) {
            return Convert.ToString(ErpWeb.Services.MyCode.Utils.valNull(search)).Replace("\'", "\'\'");
        }
        
        #if REPEAT // built in BoreHole.cs
        public static string RowFirst(int id, string search = "") {
            return ("exec " + ErpWeb.Services.Models.BoreHole.SysDataSP + " 1, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", \'" + SearchLiteral(search) + "\', 0, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        #endif
        
        #if REPEAT // built in BoreHole.cs
        public static string RowLast(int id, string search = "") {
            return ("exec " + ErpWeb.Services.Models.BoreHole.SysDataSP + " 2, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", \'" + SearchLiteral(search) + "\', 0, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        #endif
        
        #if REPEAT // built in BoreHole.cs
        public static string RowPrevious(int id, string search = "") {
            return ("exec " + ErpWeb.Services.Models.BoreHole.SysDataSP + " 3, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", \'" + SearchLiteral(search) + "\', 0, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        #endif
        
        #if REPEAT // built in BoreHole.cs
        public static string RowNext(int id, string search = "") {
            return ("exec " + ErpWeb.Services.Models.BoreHole.SysDataSP + " 4, " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", \'" + SearchLiteral(search) + "\', 0, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        #endif
        
        #if REPEAT // built in BoreHole.cs
        public override string ToString() {
            return ToStringUrlParameters().Replace("ÇÇ", "=").Replace("ÆÆÆÆÆ ", "<>").Replace("Ø", "");
        }
        #endif
        
        #if REPEAT // built in BoreHole.cs
        public string ToStringJson(bool withParents=true) {
            return ToStringUrlParameters(withParents).Replace("ÇÇ", "=").Replace("ÆÆÆÆÆ ", "<>").Replace("\'", "\'\'").Replace("ÆÆÆÆÆ", "\'").Replace("Ø", "");
        }
        #endif
        
        #if REPEAT // built in BoreHole.cs
        public string ToStringUrlParameters(bool withParents=false) {
			return "ÆÆÆÆÆ "
                + (EntryID < 1 ? "EntryIDÇÇnullØ" : "EntryIDÇÇ"+EntryID.ToString()+"Ø")+
                (BilledPropertyFK < 1 ? "" : (withParents? ("ÆÆÆÆÆ BilledPropertyBilledPropertyFK"+BilledPropertyBilledPropertyFK.ToStringUrlParameters(withParents)+"Ø"):("BilledPropertyFKÇÇ"+BilledPropertyFK.ToString()+"Ø")))+
                (string.IsNullOrEmpty(BoreHoleId)? "BoreHoleIdÇÇnullØ" : "BoreHoleIdÇÇ"+BoreHoleId+"Ø")+
                (DateDrilled == null ? "DateDrilledÇÇnullØ" : "DateDrilledÇÇ"+DateDrilled.ToString()+"Ø")+
                (DrilledByFK == null ? "" : (withParents? ("ÆÆÆÆÆ LicensedCustomerDrilledByFK"+LicensedCustomerDrilledByFK.ToStringUrlParameters(withParents)+"Ø"):("DrilledByFKÇÇ"+DrilledByFK.ToString()+"Ø")))+
                (Depth < 1 ? "DepthÇÇnullØ" : "DepthÇÇ"+Depth.ToString()+"Ø")+
                "IsMeteredÇÇ"+IsMetered.ToString()+"Ø"+
                "IsTreatedÇÇ"+IsTreated.ToString()+"Ø"+
                "IsPotableÇÇ"+IsPotable.ToString()+"Ø"+
                (DateAbandoned == null ? "DateAbandonedÇÇnullØ" : "DateAbandonedÇÇ"+DateAbandoned.ToString()+"Ø")+
                (DistanceToNearestSepticTank == null ? "DistanceToNearestSepticTankÇÇnullØ" : "DistanceToNearestSepticTankÇÇ"+DistanceToNearestSepticTank.ToString()+"Ø")+
                (PumpCapacity == null ? "PumpCapacityÇÇnullØ" : "PumpCapacityÇÇ"+PumpCapacity.ToString()+"Ø")+
                (LastInspectionDate == null ? "LastInspectionDateÇÇnullØ" : "LastInspectionDateÇÇ"+LastInspectionDate.ToString()+"Ø")+
                (CreatedBy == null ? "CreatedByÇÇnullØ" : "CreatedByÇÇ"+CreatedBy.ToString()+"Ø")+
                (CreatedOn == null ? "CreatedOnÇÇnullØ" : "CreatedOnÇÇ"+CreatedOn.ToString()+"Ø")+
                (UpdatedBy == null ? "UpdatedByÇÇnullØ" : "UpdatedByÇÇ"+UpdatedBy.ToString()+"Ø")+
                (UpdatedOn == null ? "UpdatedOnÇÇnullØ" : "UpdatedOnÇÇ"+UpdatedOn.ToString()+"Ø")+
                "IsDeletedÇÇ"+IsDeleted.ToString()+"Ø"+
                "SysRowVersionÇÇ"+SysRowVersion.ToString()+"Ø"+
                (string.IsNullOrEmpty(SysRef)? "SysRefÇÇnullØ" : "SysRefÇÇ"+SysRef+"Ø")
                + "ÆÆÆÆÆ";
        }
        #endif
        
        #if REPEAT // built in BoreHole.cs
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("ÆÆÆÆÆ ", "").Replace("ÆÆÆÆÆ", "").Replace("Ø", "");
        }
        #endif

        #if REPEAT // built in BoreHole.cs
        [ForeignKey("BilledPropertyFK")]
        [InverseProperty("BoreHoleBilledPropertyFKs")]
        public virtual BilledProperty BilledPropertyBilledPropertyFK {
            get {
                return (this.BilledPropertyFK >= 1) 
                        ? (this._BilledPropertyBilledPropertyFK ?? (this._BilledPropertyBilledPropertyFK = DTO.BilledProperty_X(("SELECT * FROM tbBilledProperty WHERE EntryID = " + this.BilledPropertyFK.ToString())).FirstOrDefault()))
                        : null;
            }
        }
        #endif
        
        #if REPEAT // built in BoreHole.cs
        [ForeignKey("DrilledByFK")]
        [InverseProperty("BoreHoleDrilledByFKs")]
        public virtual LicensedCustomer LicensedCustomerDrilledByFK {
            get {
                return this.DrilledByFK.HasValue 
                        ? (this._LicensedCustomerDrilledByFK ?? (this._LicensedCustomerDrilledByFK = DTO.LicensedCustomer_X(("SELECT * FROM tbLicensedCustomer WHERE EntryID = " + this.DrilledByFK.ToString())).FirstOrDefault()))
                        : null;
            }
        }
        #endif

        public virtual async Task<ICollection<BoreHoleAttachment>> BoreHoleAttachmentBoreHoleFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if ((sqlFilter.Trim() != "") 
                        && !sqlFilter.Trim().ToLower().StartsWith("and ")) {
                sqlFilter = ("AND " + sqlFilter);
            }
            return await DTO.BoreHoleAttachment((("SELECT * FROM tbBoreHoleAttachment WHERE BoreHoleFK = " + this.EntryID.ToString()) 
                            + (sqlFilter + " ORDER BY EntryID")));
        }
        
        public virtual async Task<ICollection<BoreHoleIssue>> BoreHoleIssueBoreHoleFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if ((sqlFilter.Trim() != "") 
                        && !sqlFilter.Trim().ToLower().StartsWith("and ")) {
                sqlFilter = ("AND " + sqlFilter);
            }
            return await DTO.BoreHoleIssue((("SELECT * FROM tbBoreHoleIssue WHERE BoreHoleFK = " + this.EntryID.ToString()) 
                            + (sqlFilter + " ORDER BY EntryID")));
        }
        
        public virtual async Task<ICollection<BoreHoleUsage>> BoreHoleUsageBoreHoleFKs(string sqlFilter = "") {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if ((sqlFilter.Trim() != "") 
                        && !sqlFilter.Trim().ToLower().StartsWith("and ")) {
                sqlFilter = ("AND " + sqlFilter);
            }
            return await DTO.BoreHoleUsage((("SELECT * FROM tbBoreHoleUsage WHERE BoreHoleFK = " + this.EntryID.ToString()) 
                            + (sqlFilter + " ORDER BY EntryID")));
        }
    }
}
