/*
 * Maps one row of dbo.tbParkingAttendant, which links an attendant (a UserData row) to a
 * ParkingLocation with resume and close times and audit columns, and carries data annotations for
 * MVC display and validation. The foreign-key getters load the parent records on first read
 * through DTO queries and keep them in private fields. The instance methods flatten the record
 * into "&name=value" strings, and the static methods build parameter strings that start with the
 * shared static SysDataSP followed by session values. ParkingAttendant_Search holds optional start
 * and end bounds for a range search and turns the filled ones into a similar parameter string.
 */
using System.Linq;
using ErpWeb.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models {
    /// <summary>
    /// Parking Attendant Model Class File
    /// </summary>

#region ParkingAttendant_M

        [Table("tbParkingAttendant",Schema="dbo")]
        public class ParkingAttendant 
        {
            #region Variables

/// <summary>
/// Backing fields for the mapped columns. The last two are caches for the parent objects, filled by
/// the navigation getters rather than by any setter.
/// </summary>
private int _EntryID;
                        private int _AttendantFK;
                        private int _ParkingLocationFK;
                        private DateTime _TimeResumed;
                        private DateTime? _TimeClosed;
                        private int? _CreatedBy;
                        private DateTime? _CreatedOn;
                        private int? _UpdatedBy;
                        private DateTime? _UpdatedOn;
                        private bool _IsDeleted;
                        private long _SysRowVersion;
                        private string _SysRef;
                        /// <summary>
                        /// Set on the first read of UserDataAttendantFK and not cleared when
                        /// AttendantFK changes, so a later change to AttendantFK still returns the
                        /// parent loaded earlier.
                        /// </summary>
                        private UserData _UserDataAttendantFK;
                        private ParkingLocation _ParkingLocationParkingLocationFK;
                        
            #endregion

            #region Constructors
 
            /// <summary>
            /// Leaves every field at its default, so both foreign keys start at 0 and both
            /// navigation getters return null until the keys are set.
            /// </summary>
            public ParkingAttendant() {}

            #endregion

            #region Properties

                       /// <summary>
                       /// Static, so one value is shared by every instance and caller in the
                       /// AppDomain. It must be assigned before ALL or the Row methods run, because
                       /// each returned string begins with it. When it is left empty, the string
                       /// starts with "=".
                       /// </summary>
                       private static string _SysDataSP = "";
                       /// <summary>
                       /// The getter is private, so only this class can read the value; outside
                       /// code can only set it.
                       /// </summary>
                       public static string SysDataSP
                        { private get { return _SysDataSP;}
                               set { _SysDataSP = value;} }
                        /// <summary>
                        /// The database assigns this identity value, so a new unsaved object holds
                        /// 0. ToStringUrlParameters leaves the field out for any value below 1.
                        /// </summary>
                        [Display(Name="Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
                [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
                
        [Key]
                    public int EntryID
                        { get { return _EntryID;}
                               set { _EntryID = value;} }
                        /// <summary>
                        /// Ties this key to the UserDataAttendantFK navigation property. The regex
                        /// only allows digits, so a negative value fails validation.
                        /// </summary>
                        [Required]
        [Display(Name="Attendant")]
        
        [ForeignKey("UserDataAttendantFK")]
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
                    public int AttendantFK
                        { get { return _AttendantFK;}
                               set { _AttendantFK = value;} }
                        /// <summary>
                        /// No ForeignKey attribute is placed here; the link comes from the
                        /// [ForeignKey("ParkingLocationFK")] attribute on
                        /// ParkingLocationParkingLocationFK.
                        /// </summary>
                        [Required]
        [Display(Name="Parking Location")]
        
                        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
                    public int ParkingLocationFK
                        { get { return _ParkingLocationFK;}
                               set { _ParkingLocationFK = value;} }
                        /// <summary>
                        /// Non-nullable, so an unset value is DateTime.MinValue. The Date data type
                        /// and the dd-MMM-yyyy format show only the day part in views and edit
                        /// fields, although the column can hold a time.
                        /// </summary>
                        [Required]
        [Display(Name="Time Resumed")]
        
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
                    public DateTime TimeResumed
                        { get { return _TimeResumed;}
                               set { _TimeResumed = value;} }
        [Display(Name="Time Closed")]
        
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
                    public DateTime? TimeClosed
                        { get { return _TimeClosed;}
                               set { _TimeClosed = value;} }
        [Display(Name="Created By")]
        
                [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
                    public int? CreatedBy
                        { get { return _CreatedBy;}
                               set { _CreatedBy = value;} }
        [Display(Name="Created On")]
        
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
                    public DateTime? CreatedOn
                        { get { return _CreatedOn;}
                               set { _CreatedOn = value;} }
                    public DateTime? CreatedFrom { get; set; }
        [Display(Name="Updated By")]
        
                [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
                    public int? UpdatedBy
                        { get { return _UpdatedBy;}
                               set { _UpdatedBy = value;} }
        [Display(Name="Updated On")]
        
        
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
                    public DateTime? UpdatedOn
                        { get { return _UpdatedOn;}
                               set { _UpdatedOn = value;} }
        /// <summary>
        /// A bool always has a value, so Required cannot fail here, even when the form sends no
        /// field.
        /// </summary>
        [Display(Name="Deleted?")]
        [Required]
        
                    public bool IsDeleted
                        { get { return _IsDeleted;}
                               set { _IsDeleted = value;} }
        /// <summary>
        /// HiddenInput renders the value as a hidden form field. This lets the value go out with a
        /// form and come back when the form is posted.
        /// </summary>
        [Display(Name="Sys Row Version")]
        
                [HiddenInput]
                    public long SysRowVersion
                        { get { return _SysRowVersion;}
                               set { _SysRowVersion = value;} }
        [Display(Name="Sys Ref")]
        
        [MaxLength(150)]
                    public string SysRef
                        { get { return _SysRef;}
                               set { _SysRef = value;} }
        
        
        

/// <summary>
/// Fixed name strings. They match the class name and the Table attribute, and they are kept as
/// instance properties so they can be read from any object.
/// </summary>
public string _ModelName {
    get {
     return "ParkingAttendant";
    }
    }
    public string _TableName {
    get {
     return "tbParkingAttendant";
    }
    }
    /// <summary>
    /// A column list only, with no FROM or JOIN. Before it can run, something must add clauses that
    /// define the aliases ParkingAttendant, UserData_AttendantFK and
    /// ParkingLocation_ParkingLocationFK. Each column is aliased Alias_Column so that columns with
    /// the same name, such as EntryID and IsDeleted from three tables, stay apart in the result.
    /// </summary>
    public string _SelectSQL {
    get {
     return "              SELECT ParkingAttendant.EntryID            AS ParkingAttendant_EntryID           ,ParkingAttendant.AttendantFK          AS ParkingAttendant_AttendantFK      ,UserData_AttendantFK.EntryID     AS UserData_AttendantFK_EntryID    ,UserData_AttendantFK.UserTypeFK  AS UserData_AttendantFK_UserTypeFK ,UserData_AttendantFK.IDNo       AS UserData_AttendantFK_IDNo      ,UserData_AttendantFK.FirstName   AS UserData_AttendantFK_FirstName  ,UserData_AttendantFK.Surname     AS UserData_AttendantFK_Surname    ,UserData_AttendantFK.MobileNo    AS UserData_AttendantFK_MobileNo   ,UserData_AttendantFK.Email       AS UserData_AttendantFK_Email      ,UserData_AttendantFK.PassportNo  AS UserData_AttendantFK_PassportNo ,UserData_AttendantFK.PIN        AS UserData_AttendantFK_PIN       ,UserData_AttendantFK.IsDeleted   AS UserData_AttendantFK_IsDeleted  ,ParkingAttendant.ParkingLocationFK    AS ParkingAttendant_ParkingLocationFK,ParkingLocation_ParkingLocationFK.EntryID AS ParkingLocation_ParkingLocationFK_EntryID,ParkingLocation_ParkingLocationFK.KRDrawingNo AS ParkingLocation_ParkingLocationFK_KRDrawingNo,ParkingLocation_ParkingLocationFK.LocationName AS ParkingLocation_ParkingLocationFK_LocationName,ParkingLocation_ParkingLocationFK.ProjectFK AS ParkingLocation_ParkingLocationFK_ProjectFK,ParkingLocation_ParkingLocationFK.PhaseFK AS ParkingLocation_ParkingLocationFK_PhaseFK,ParkingLocation_ParkingLocationFK.VehicleTypeFK AS ParkingLocation_ParkingLocationFK_VehicleTypeFK,ParkingLocation_ParkingLocationFK.IsFull AS ParkingLocation_ParkingLocationFK_IsFull,ParkingLocation_ParkingLocationFK.MaximumCapacity AS ParkingLocation_ParkingLocationFK_MaximumCapacity,ParkingLocation_ParkingLocationFK.IsDeleted AS ParkingLocation_ParkingLocationFK_IsDeleted,ParkingAttendant.TimeResumed           AS ParkingAttendant_TimeResumed      ,ParkingAttendant.TimeClosed           AS ParkingAttendant_TimeClosed       ,ParkingAttendant.CreatedBy            AS ParkingAttendant_CreatedBy        ,ParkingAttendant.CreatedOn            AS ParkingAttendant_CreatedOn        ,ParkingAttendant.UpdatedBy            AS ParkingAttendant_UpdatedBy        ,ParkingAttendant.UpdatedOn            AS ParkingAttendant_UpdatedOn        ,ParkingAttendant.IsDeleted            AS ParkingAttendant_IsDeleted        ,ParkingAttendant.SysRowVersion        AS ParkingAttendant_SysRowVersion    ,ParkingAttendant.SysRef               AS ParkingAttendant_SysRef           ";
    }
    }

/// <summary>
/// Uses the flat form without parents. The Replace calls act on the whole string, values included,
/// so text such as "Key" inside SysRef is lowercased as well.
/// </summary>
public override string ToString()
 { return ToStringUrlParameters().Replace("Key","key").Replace("Display","display").Replace("\t","");}


/// <summary>
/// Unlike ToString, this defaults to withParents=true, so the loaded parent records are nested in.
/// The same whole-string replacements are applied to six words.
/// </summary>
public string ToStringJson(Boolean withParents=true)
 { return ToStringUrlParameters(withParents).Replace("Key","key").Replace("Display","display").Replace("Value","value").Replace("Text","text").Replace("Format","format").Replace("Options","options"); }


/// <summary>
/// Builds "&amp;Name=value" pairs in a fixed column order. EntryID and the two keys are left out
/// when they are below 1, the other columns always appear, and a null value gives an empty value.
/// For example, EntryID 7, AttendantFK 3 and withParents false start as
/// "&amp;EntryID=7&amp;AttendantFK=3&amp;ParkingLocationFK=..." followed by "&amp;TimeResumed=...".
/// </summary>
public string ToStringUrlParameters(Boolean withParents=false)
{
    string p = "";
    p += "";
    p += (EntryID<1 ? "" : "&EntryID=" + EntryID.ToString() + "");
    // With withParents set, the parent's own pair string is placed inline and a trailing "&" is
    // added. The flag is passed down, so the parent's parents are nested too.
    p += (AttendantFK<1 ? "" : withParents ? "&UserDataAttendantFK=" + UserDataAttendantFK.ToStringUrlParameters(withParents) + "&" : "&AttendantFK=" + AttendantFK.ToString() + "");
    p += (ParkingLocationFK<1 ? "" : withParents ? "&ParkingLocationParkingLocationFK=" + ParkingLocationParkingLocationFK.ToStringUrlParameters(withParents) + "&" : "&ParkingLocationFK=" + ParkingLocationFK.ToString() + "");
    // DateTime.ToString() without arguments uses the current culture's format, so the text depends
    // on the server culture. The value is not URL-escaped.
    p += "&TimeResumed=" + TimeResumed.ToString() + "";
    // Unlike EntryID and the keys, a null value still writes the name, giving "&TimeClosed=" so
    // the key is always present.
    p += (TimeClosed==null ? "&TimeClosed=" : "&TimeClosed=" + TimeClosed.ToString() + "");
    p += (CreatedBy==null ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "");
    p += (CreatedOn==null ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "");
    p += (UpdatedBy==null ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "");
    p += (UpdatedOn==null ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "");
    p += "&IsDeleted=" + IsDeleted.ToString() + "";
    p += "&SysRowVersion=" + SysRowVersion.ToString() + "";
    // Null and empty both give "&SysRef=". A non-empty value is added as is, with no escaping of
    // characters such as & or =.
    p += (String.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "");
    p += "";
    return p;
        
}


/// <summary>
/// Removes every "&amp;", the separators included, so pairs run together: EntryID 7 and AttendantFK
/// 3 give "EntryID=7AttendantFK=3ParkingLocationFK=...".
/// </summary>
public string ToStringUrl()
{
    return ToStringUrlParameters().Replace("&", "");
}


            #endregion

            #region Methods

            #region Get Collections

            /// <summary>
            /// Queries tbVehicleParking on every call and caches nothing. A non-empty sqlFilter is
            /// wrapped in parentheses and joined with AND. For example, with EntryID 7 and
            /// sqlFilter "IsDeleted=0" the query is "SELECT * FROM tbVehicleParking WHERE
            /// ParkingAttendantFK=7 AND (IsDeleted=0)". The filter text goes into the SQL
            /// unchanged.
            /// </summary>
            public virtual async Task<ICollection<VehicleParking>> VehicleParkingParkingAttendantFKs(string sqlFilter="")
                 { return await DTO.VehicleParking("SELECT * FROM tbVehicleParking WHERE ParkingAttendantFK=" + EntryID + ""+ (sqlFilter==""?"":" AND (" + sqlFilter + ")")); }
            #endregion

            #region Get Properties

                    /// <summary>
                    /// Returns null when AttendantFK is below 1 and skips the query. Otherwise it
                    /// returns the cached parent, or loads the first matching tbUserData row and
                    /// stores it. When no row matches, FirstOrDefault gives null, nothing is
                    /// cached, and the next read queries again.
                    /// </summary>
                    [ForeignKey("AttendantFK")]
        [InverseProperty("ParkingAttendantAttendantFKs")]
        public virtual UserData UserDataAttendantFK
        {
            get { return (AttendantFK<1 ? null : _UserDataAttendantFK ?? (_UserDataAttendantFK = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID = " + AttendantFK.ToString()).FirstOrDefault())); }
        }

        /// <summary>
        /// Works the same way as UserDataAttendantFK, but for tbParkingLocation and
        /// ParkingLocationFK, with the same rule of null for keys below 1 and the same requery when
        /// no row is found.
        /// </summary>
        [ForeignKey("ParkingLocationFK")]
        [InverseProperty("ParkingAttendantParkingLocationFKs")]
        public virtual ParkingLocation ParkingLocationParkingLocationFK
        {
            get { return (ParkingLocationFK<1 ? null : _ParkingLocationParkingLocationFK ?? (_ParkingLocationParkingLocationFK = DTO.ParkingLocation_X("SELECT * FROM tbParkingLocation WHERE EntryID = " + ParkingLocationFK.ToString()).FirstOrDefault())); }
        }

            #endregion    

 
            #region Static  CRUD Methods

            /// <summary>
            /// Produces "&lt;SysDataSP&gt;=&lt;user id&gt;&amp;SessionID=&lt;session
            /// id&gt;&amp;search=&lt;escaped&gt;&amp;pageNo=1&amp;pageSize=25" for the defaults.
            /// The search text goes through valNull and is then escaped with Uri.EscapeDataString.
            /// The numbers use the invariant culture, so they never get group separators.
            /// </summary>
            public static string ALL(string search="", int pageNo=1, int pageSize=25)
                {  return SysDataSP + "=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "&pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }
            
/// <summary>
/// Same layout as ALL, but with "&amp;id=" in place of the paging pair. RowLast, RowPrevious and
/// RowNext build exactly the same string for the same arguments, so the returned text does not show
/// which of the four methods made it.
/// </summary>
public static string RowFirst(int id, string search = "")
    { return SysDataSP + "=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }

public static string RowLast(int id, string search = "")
    { return SysDataSP + "=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }

public static string RowPrevious(int id, string search = "")
    { return SysDataSP + "=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }

public static string RowNext(int id, string search = "")
    { return SysDataSP + "=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&search=" + System.Uri.EscapeDataString(MyCode.Utils.valNull(search)) + "&id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }

 
            #endregion  
          
            #endregion

        }
#endregion

#region ParkingAttendant_Search
       /// <summary>
       /// Bind Exclude stops the MVC model binder from filling SysDataSP from request values, so it
       /// can only be set in code.
       /// </summary>
       [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
       public class ParkingAttendant_Search
        {
            /// <summary>
            /// Each searchable column has a _1 start bound and a _2 end bound. All bounds are
            /// nullable, and a null bound is left out of Search, so that side of the range has no
            /// limit.
            /// </summary>
            [Display(Name = "EntryID")]
             [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            public int? EntryID_1
            { get; set; }
            [Display(Name = "AttendantFK")]
             [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            public int? AttendantFK_1
            { get; set; }
            [Display(Name = "ParkingLocationFK")]
             [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            public int? ParkingLocationFK_1
            { get; set; }
            [Display(Name = "TimeResumed")]
             [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
             [DataType(DataType.Date)]
            public DateTime? TimeResumed_1
            { get; set; }
            [Display(Name = "TimeClosed")]
             [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
             [DataType(DataType.Date)]
            public DateTime? TimeClosed_1
            { get; set; }
            /// <summary>
            /// GenericCompare ties this end bound to EntryID_1 with GreaterThanOrEqual. The same
            /// pairing is repeated for every other _2 property below.
            /// </summary>
            [Display(Name = "EntryID")]
             [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
            public int? EntryID_2
            { get; set; }
            [Display(Name = "AttendantFK")]
             [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            [GenericCompare(CompareToPropertyName = "AttendantFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
            public int? AttendantFK_2
            { get; set; }
            [Display(Name = "ParkingLocationFK")]
             [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
            [GenericCompare(CompareToPropertyName = "ParkingLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
            public int? ParkingLocationFK_2
            { get; set; }
            [Display(Name = "TimeResumed")]
             [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
             [DataType(DataType.Date)]
             [GenericCompare(CompareToPropertyName = "TimeResumed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
            public DateTime? TimeResumed_2
            { get; set; }
            [Display(Name = "TimeClosed")]
             [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
             [DataType(DataType.Date)]
             [GenericCompare(CompareToPropertyName = "TimeClosed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
            public DateTime? TimeClosed_2
            { get; set; }
            /// <summary>
            /// An instance field, unlike the static SysDataSP on ParkingAttendant, so each search
            /// object carries its own value. The getter is private, so only Search reads it.
            /// </summary>
            private string _SysDataSP = "";
            public string SysDataSP
            { private get { return _SysDataSP; }
              set { _SysDataSP = value; } }

        /// <summary>
        /// Starts with the same user and session prefix as ParkingAttendant.ALL, then adds only the
        /// bounds that are set, in a fixed order. For example, EntryID_1=5 with everything else
        /// null gives "&lt;SysDataSP&gt;=&lt;user id&gt;&amp;SessionID=&lt;session
        /// id&gt;&amp;EntryID_1=5". Integer bounds go through valNull with true, and date bounds go
        /// through ToDateString and then valNull. No value is URL-escaped.
        /// </summary>
        public string Search()
        {
            return SysDataSP + "=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID)  + (EntryID_1==null ? "" : "&EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(),true)) + (EntryID_2==null ? "" : "&EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(),true)) + (AttendantFK_1==null ? "" : "&AttendantFK_1=" + MyCode.Utils.valNull(AttendantFK_1.ToString(),true)) + (AttendantFK_2==null ? "" : "&AttendantFK_2=" + MyCode.Utils.valNull(AttendantFK_2.ToString(),true)) + (ParkingLocationFK_1==null ? "" : "&ParkingLocationFK_1=" + MyCode.Utils.valNull(ParkingLocationFK_1.ToString(),true)) + (ParkingLocationFK_2==null ? "" : "&ParkingLocationFK_2=" + MyCode.Utils.valNull(ParkingLocationFK_2.ToString(),true)) + (TimeResumed_1==null ? "" : "&TimeResumed_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TimeResumed_1))) + (TimeResumed_2==null ? "" : "&TimeResumed_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TimeResumed_2))) + (TimeClosed_1==null ? "" : "&TimeClosed_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TimeClosed_1))) + (TimeClosed_2==null ? "" : "&TimeClosed_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TimeClosed_2))) + "";
        }

        }
       #endregion
}
