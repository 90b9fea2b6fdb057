using System.Linq;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Net.Http;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using ErpWeb.Services.MyCode;
// Model : LicenseApplicationOfficers


namespace ErpWeb.Services.Models
{
    #region "Model : C# Model"

    [Table("tbLicenseApplicationOfficers", Schema = "dbo" )]
    public partial class LicenseApplicationOfficers
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID; // Field: EntryID, Type: System.Int32

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _LicenseApplicationFK; // Field: LicenseApplicationFK, Type: System.Int32

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _Officer; // Field: Officer, Type: System.Int32

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DateStarted; // Field: DateStarted, Type: System.DateTime

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStopped; // Field: DateStopped, Type: System.DateTime?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsChairmanPresident; // Field: IsChairmanPresident, Type: System.Boolean

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsMdCeo; // Field: IsMdCeo, Type: System.Boolean

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsCfo; // Field: IsCfo, Type: System.Boolean

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsCto; // Field: IsCto, Type: System.Boolean

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsCoySec; // Field: IsCoySec, Type: System.Boolean

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy; // Field: CreatedBy, Type: System.Int32?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn; // Field: CreatedOn, Type: System.DateTime?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy; // Field: UpdatedBy, Type: System.Int32?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn; // Field: UpdatedOn, Type: System.DateTime?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted; // Field: IsDeleted, Type: System.Boolean

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion; // Field: SysRowVersion, Type: System.Int64

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef; // Field: SysRef, Type: System.String

        #region "Model Generic Info : Read Only"

        #region "Table Information"

        /// <summary>
        /// Fixed names used to identify this model and its table, matching the Table attribute.
        /// </summary>
        public string _ModelName { get { return "LicenseApplicationOfficers"; } }
        public string _TableName { get { return "tbLicenseApplicationOfficers"; } }
        /// <summary>
        /// Unfiltered select over the whole table, including rows with IsDeleted set.
        /// </summary>
        public string _SelectSQL { get { return " SELECT * FROM dbo.tbLicenseApplicationOfficers"; } }

        #endregion

        #endregion


        #region "Serialization"

        /// <summary>
        /// Represents all fields as parameters. Can be used in Url Queries   
        /// </summary>
        /// <returns>String representing all fields and values</returns>
        public override string ToString()
        {
            // Derived from ToStringUrlParameters with parents skipped. Each Replace works on the
            // whole text, so any "NULL" inside a value such as SysRef is removed too, not just
            // null markers.
            return this.ToStringUrlParameters().Replace("SysRef=,", "").Replace("SysRev=0,", "").Replace("NULL", "");
        }


        /// <summary>
        /// Represents all fields in Json Format
        /// </summary>   
        /// <param name="withParents">If True, return will inclue serialization of any parent objects that have already been serialized</param>
        /// <returns>String representing all fields and values in the format of a Json object with properties</returns>
        public string ToStringJson(bool withParents = true)
        {
            // Each Replace runs over the whole text in order, so an '&', '=' or '@' inside a value
            // (SysRef, for example) is rewritten as well. The withParents default here is true,
            // which means the first call loads the linked application and person.
            return this.ToStringUrlParameters(withParents).Replace("SysRef=,", "").Replace("SysRev=0,", "").Replace("&", ",").Replace("=", "\":\"").Replace("@", "");
        }


        /// <summary>
        /// Represents all fields as parameters
        /// All parameters, including Child Tables will be fetched as parameters, if withParents is false, then No Children tables will be fetched
        /// </summary>    
        /// <param name="withParents">If True, return will inclue serialization of any parent objects that have already been serialized. This MIGHT result to a StackOverflow ERROR since Parent objects in parent and can go in an infitive loop</param>
        /// <returns>String representing all fields and values in Url format. Field names have been prefixed with '@'</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Builds "@Name=value, " pairs in a fixed order, and every pair, including the last,
            // ends with ", ". Keys below 1 and null nullables are left out entirely. With
            // withParents, each foreign key becomes the parent's own parameter text in braces, for
            // example "@Officer={@EntryID=7, ...}, ". Dates and booleans use the current culture's
            // ToString.
            return (this.EntryID < 1 ? "" : $"@EntryID={this.EntryID.ToString()}, ")
            +(this.LicenseApplicationFK < 1 ? "" : withParents ? "@LicenseApplicationFK={" + this.LicenseApplicationLicenseApplicationFK.ToStringUrlParameters(withParents) + "}, " : "@LicenseApplicationFK=" + this.LicenseApplicationFK.ToString() + ", ")
            +(this.Officer < 1 ? "" : withParents ? "@Officer={" + this.NoncorporateOfficer.ToStringUrlParameters(withParents) + "}, " : "@Officer=" + this.Officer.ToString() + ", ")
            +"@DateStarted=" + this.DateStarted.ToString()+ ", "
            +(!this.DateStopped.HasValue ? "" : "@DateStopped=" + this.DateStopped.ToString()+ ", ")
            +"@IsChairmanPresident=" + this.IsChairmanPresident.ToString()+ ", "
            +"@IsMdCeo=" + this.IsMdCeo.ToString()+ ", "
            +"@IsCfo=" + this.IsCfo.ToString()+ ", "
            +"@IsCto=" + this.IsCto.ToString()+ ", "
            +"@IsCoySec=" + this.IsCoySec.ToString() + ", "
            +(!this.CreatedBy.HasValue ? "" : "@CreatedBy=" + this.CreatedBy.ToString()+ ", ")
            +(!this.CreatedOn.HasValue ? "" : "@CreatedOn=" + this.CreatedOn.ToString()+ ", ")
            +(!this.UpdatedBy.HasValue ? "" : "@UpdatedBy=" + this.UpdatedBy.ToString()+ ", ")
            +(!this.UpdatedOn.HasValue ? "" : "@UpdatedOn=" + this.UpdatedOn.ToString()+ ", ")
            +"@IsDeleted=" + this.IsDeleted.ToString()+ ", "
            +"@SysRowVersion=" + this.SysRowVersion.ToString() + ", "
            +(string.IsNullOrEmpty(this.SysRef) ? "" : "@SysRef=" + this.SysRef + ", ")
            ;
        }

        /// <summary>
        /// Represents all fields as query parameters. Can be used in Url Queries   
        /// Parent fields are skipped
        /// </summary>
        /// <returns>String representing all fields and values</returns>
        public string ToStringUrl()
        {
            // Strips the '@' prefixes so names read as plain query keys, for example "EntryID=5,
            // Officer=7, ". Parents are never expanded because the default withParents is false.
            return this.ToStringUrlParameters().Replace("@", "").Replace("SysRev=0,", "").Replace("NULL,", "");
        }


        #endregion



        #region "Model Fields"

        /// <summary>
        /// EntryID is the primary key. The serializers treat any value below 1 as not yet saved and
        /// leave it out.
        /// </summary>
        [Key]
        public int EntryID { get; set; } // EntryID (Primary key)

        public int LicenseApplicationFK { get; set; } // LicenseApplicationFK

        public int Officer { get; set; } // Officer

        public DateTime DateStarted { get; set; } // DateStarted

        /// <summary>
        /// A null DateStopped is left out of the parameter text rather than written as empty.
        /// </summary>
        public DateTime? DateStopped { get; set; } // DateStopped

        public bool IsChairmanPresident { get; set; } // IsChairmanPresident

        public bool IsMdCeo { get; set; } // IsMdCeo

        public bool IsCfo { get; set; } // IsCfo

        public bool IsCto { get; set; } // IsCto

        public bool IsCoySec { get; set; } // IsCoySec

        public int? CreatedBy { get; set; } // CreatedBy

        public DateTime? CreatedOn { get; set; } // CreatedOn

        public int? UpdatedBy { get; set; } // UpdatedBy

        public DateTime? UpdatedOn { get; set; } // UpdatedOn

        public bool IsDeleted { get; set; } // IsDeleted

        /// <summary>
        /// Always written by ToStringUrlParameters, including 0.
        /// </summary>
        public long SysRowVersion { get; set; } // SysRowVersion

        /// <summary>
        /// Written only when non-empty.
        /// </summary>
        public string SysRef { get; set; } // SysRef
        // Columns read by BusinessLogic.LegalProceeding-LicenseApplicationOfficers.cs that no file declared.
        public int? ApprovedBy { get; set; }
        public DateTime? DateApproved { get; set; }
        public bool? IsApproved { get; set; }
        public int? JobTitleFK { get; set; }
        public string OfficerCode { get; set; }
        public int OfficerFK { get; set; }
        public string Remarks { get; set; }

        #endregion


        #region "Enumerations"


        #endregion

        #region "Model Relationships (Reference)"

        /// <summary>
        /// Named as the collection property on LicenseApplication that lists these officers.
        /// Renaming either side must keep the two in step.
        /// </summary>
        [InverseProperty("LicenseApplicationOfficersLicenseApplicationFKs")]
        [ForeignKey("LicenseApplicationFK")]
        public virtual LicenseApplication LicenseApplicationLicenseApplicationFK
        {
            get
            {
                // Loads on demand. The first read with a key of 1 or more runs one lookup and
                // keeps element [0]. Later reads return the cached object, even if
                // LicenseApplicationFK has since changed. A key of 0 or less returns null without
                // any lookup.
                if (this.LicenseApplicationFK >= 1)
                    return this._LicenseApplicationLicenseApplicationFK ?? (this._LicenseApplicationLicenseApplicationFK = DTO.LicenseApplication_X("SELECT * FROM tbLicenseApplication WHERE EntryID=" + this.LicenseApplicationFK.ToString()).FirstOrDefault());
                else
                    return null;
            }
        } // FK_tbLicenseApplicationOfficers_tbLicenseApplications
        private LicenseApplication _LicenseApplicationLicenseApplicationFK = null;


        /// <summary>
        /// Links Officer to a Noncorporate record, with LicenseApplicationOfficersOfficers as the
        /// inverse collection.
        /// </summary>
        [ForeignKey("Officer")]
        [InverseProperty("LicenseApplicationOfficersOfficers")]
        public virtual Noncorporate NoncorporateOfficer
        {
            get
            {
                // Same lazy rule as the application reference. The person is looked up by Officer
                // on first read and then cached, and an Officer below 1 gives null.
                if (this.Officer >= 1)
                    return this._NoncorporateOfficer ?? (this._NoncorporateOfficer = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + this.Officer.ToString()).FirstOrDefault());
                else
                    return null;
            }
        } // FK_tbLicenseApplicationOfficers_tbNoncorporates
        private Noncorporate _NoncorporateOfficer = null;



        #endregion



        #region "Model Queries For LicenseApplicationOfficers"

        /// <summary>
        /// Holds the same procedure name that the request builders write out literally, so a rename
        /// must touch both.
        /// </summary>
        private static string _SelectSP = "spu_LicenseApplicationOfficers (SelectX)";

        // Genric Actions 
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {	
            // Request text for the list procedure. UserID and SessionID come from the session,
            // falling back to "-1" when absent. The search text passes through Utils.valNull.
            // Every column filter is sent empty, and paging is formatted with the invariant
            // culture, so page 2 of 25 always renders as "2" and "25".
            return "{['" +  SysDataSP + "'='spu_LicenseApplicationOfficers (SelectX)','UserID'='" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','SessionID'='" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "','Search'='" + Utils.ReplaceQuote(search) + "', EntryID='', LicenseApplicationFK='', Officer='', DateStarted='', DateStopped='', IsChairmanPresident='', IsMdCeo='', IsCfo='', IsCto='', IsCoySec='', EntryID_1='', EntryID_2='', LicenseApplicationFK_1='', LicenseApplicationFK_2='', Officer_1='', Officer_2='', DateStarted_1='', DateStarted_2='', DateStopped_1='', DateStopped_2='', IsChairmanPresident_1='', IsMdCeo_1='', IsCfo_1='', IsCto_1='', IsCoySec_1='', pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "', pageSize='" + pageSize.ToString(CultureInfo.InvariantCulture);
        }


		/// <summary>
		/// Gets ONE LicenseApplicationOfficers
		/// </summary>
		/// <param name="id">ID of LicenseApplicationOfficers</param>
		/// <returns>A Json String</returns>
        public static string RowFirst(int id, string search = "")
        {
            // Request text for a single row, keyed by EntryID with invariant digits. The same
            // session values and search text are sent as in ALL.
            return "{['" +  SysDataSP + "'='spu_LicenseApplicationOfficers (SelectX)','UserID'='" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','SessionID'='" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "','Search'='" + Utils.ReplaceQuote(search) + "', EntryID='" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            // Builds the same request shape as RowFirst for the given id.
            return "{['" +  SysDataSP + "'='spu_LicenseApplicationOfficers (SelectX)','UserID'='" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','SessionID'='" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "','Search'='" + Utils.ReplaceQuote(search) + "', EntryID='" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            // Builds the same request shape as RowFirst for the given id.
            return "{['" +  SysDataSP + "'='spu_LicenseApplicationOfficers (SelectX)','UserID'='" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','SessionID'='" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "','Search'='" + Utils.ReplaceQuote(search) + "', EntryID='" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            // Builds the same request shape as RowFirst for the given id.
            return "{['" +  SysDataSP + "'='spu_LicenseApplicationOfficers (SelectX)','UserID'='" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','SessionID'='" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "','Search'='" + Utils.ReplaceQuote(search) + "', EntryID='" + id.ToString(CultureInfo.InvariantCulture);
        }



        #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }




    public partial class LicenseApplicationOfficers_Search  //Custom search model
    {
        /// <summary>
        /// Search criteria. Each nullable field means "no filter" when null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1; // Field: EntryID_1, Type: System.Int32?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _LicenseApplicationFK_1; // Field: LicenseApplicationFK_1, Type: System.Int32?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Officer_1; // Field: Officer_1, Type: System.Int32?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStarted_1; // Field: DateStarted_1, Type: System.DateTime?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStopped_1; // Field: DateStopped_1, Type: System.DateTime?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsChairmanPresident_1; // Field: IsChairmanPresident_1, Type: System.Boolean?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsMdCeo_1; // Field: IsMdCeo_1, Type: System.Boolean?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsCfo_1; // Field: IsCfo_1, Type: System.Boolean?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsCto_1; // Field: IsCto_1, Type: System.Boolean?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsCoySec_1; // Field: IsCoySec_1, Type: System.Boolean?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2; // Field: EntryID_2, Type: System.Int32?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _LicenseApplicationFK_2; // Field: LicenseApplicationFK_2, Type: System.Int32?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _Officer_2; // Field: Officer_2, Type: System.Int32?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStarted_2; // Field: DateStarted_2, Type: System.DateTime?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStopped_2; // Field: DateStopped_2, Type: System.DateTime?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsChairmanPresident_2; // Field: IsChairmanPresident_2, Type: System.Boolean?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsMdCeo_2; // Field: IsMdCeo_2, Type: System.Boolean?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsCfo_2; // Field: IsCfo_2, Type: System.Boolean?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsCto_2; // Field: IsCto_2, Type: System.Boolean?

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsCoySec_2; // Field: IsCoySec_2, Type: System.Boolean?

        #region "Model Fields"


        #endregion
        #region "Enumerations"


        #endregion
        #region "Model Queries For LicenseApplicationOfficers_Search"

        private string _SelectSP = "spu_LicenseApplicationOfficers (SelectX)";

        public string Search()
        {
            // Appends a filter only when it has a value, so unset criteria never reach the
            // procedure. Numbers and flags are sent through valNull with true. Dates go through
            // Utils.ToDateString first. The _1 and _2 pairs for ids and dates carry two bounds of
            // one criterion. Role flags are sent only from their _1 fields, so the _2 flag fields
            // never appear in the request.
            return "{['" +  SysDataSP + "'='spu_LicenseApplicationOfficers (SelectX)','UserID'='" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "','SessionID'='" + Utils.GetSessionValue(Sessions.SessionID, "-1")
            +(!this.EntryID_1.HasValue ? "" : "','EntryID_1'='" + Utils.valNull(this.EntryID_1.ToString(), true))
            +(!this.EntryID_2.HasValue ? "" : "','EntryID_2'='" + Utils.valNull(this.EntryID_2.ToString(), true))
            +(!this.LicenseApplicationFK_1.HasValue ? "" : "','LicenseApplicationFK_1'='" + Utils.valNull(this.LicenseApplicationFK_1.ToString(), true))
            +(!this.LicenseApplicationFK_2.HasValue ? "" : "','LicenseApplicationFK_2'='" + Utils.valNull(this.LicenseApplicationFK_2.ToString(), true))
            +(!this.Officer_1.HasValue ? "" : "','Officer_1'='" + Utils.valNull(this.Officer_1.ToString(), true))
            +(!this.Officer_2.HasValue ? "" : "','Officer_2'='" + Utils.valNull(this.Officer_2.ToString(), true))
            +(!this.DateStarted_1.HasValue ? "" : "','DateStarted_1'='" + Utils.ToDateString(this.DateStarted_1))
            +(!this.DateStarted_2.HasValue ? "" : "','DateStarted_2'='" + Utils.ToDateString(this.DateStarted_2))
            +(!this.DateStopped_1.HasValue ? "" : "','DateStopped_1'='" + Utils.ToDateString(this.DateStopped_1))
            +(!this.DateStopped_2.HasValue ? "" : "','DateStopped_2'='" + Utils.ToDateString(this.DateStopped_2))
            +(!this.IsChairmanPresident_1.HasValue ? "" : "','IsChairmanPresident_1'='" + Utils.valNull(this.IsChairmanPresident_1.ToString(), true))
            +(!this.IsMdCeo_1.HasValue ? "" : "','IsMdCeo_1'='" + Utils.valNull(this.IsMdCeo_1.ToString(), true))
            +(!this.IsCfo_1.HasValue ? "" : "','IsCfo_1'='" + Utils.valNull(this.IsCfo_1.ToString(), true))
            +(!this.IsCto_1.HasValue ? "" : "','IsCto_1'='" + Utils.valNull(this.IsCto_1.ToString(), true))
            +(!this.IsCoySec_1.HasValue ? "" : "','IsCoySec_1'='" + Utils.valNull(this.IsCoySec_1.ToString(), true))
            ;
        }
        #endregion
	}


    #endregion

}
