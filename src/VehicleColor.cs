/*
 * Maps one row of dbo.tbVehicleColor to an entity carrying MVC validation and display attributes.
 * It also builds text forms of the row and T-SQL command strings that target it. VehicleColor
 * holds the eight columns, and all of its ToString variants derive from ToStringUrlParameters. The
 * static ALL and Row* methods, and VehicleColor_Search.Search, only return EXEC text for the
 * procedure named by SysDataSP, with the user and session ids read through Utils.GetSessionValue.
 * VehicleVehicleColorFKs is the one member that runs a query itself: it loads the vehicles whose
 * VehicleColorFK equals this row's EntryID.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Threading.Tasks;
    using System.Web.Mvc;

    /// <summary>
    /// Every property setter only stores into its backing field, so validation comes solely from
    /// the attributes checked by MVC model binding and Entity Framework.
    /// </summary>
    [Table("tbVehicleColor", Schema = "dbo")]
    public class VehicleColor
    {
        #region Primitive Properties

        /// <summary>
        /// The key is an identity column, so the database assigns it on insert. The regular
        /// expression is checked against the posted text before it becomes an int.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity), Display(Name = "Id")]
        public int EntryID
        {
            get { return _EntryID; }
            set
            {
                _EntryID = value;
            }
        }
        /// <summary>
        /// Hiding each backing field keeps the debugger view to the public properties only; the
        /// same pattern repeats for every field below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [Display(Name = "Vehicle Color Name")]
        [MaxLength(50), Required]
        public string VehicleColorName
        {
            get { return _VehicleColorName; }
            set
            {
                _VehicleColorName = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _VehicleColorName;

        [Display(Name = "Created By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get { return _CreatedBy; }
            set
            {
                _CreatedBy = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        /// <summary>
        /// DataType.Date with dd-MMM-yyyy, applied in edit mode too, means forms show and accept
        /// only the date part of the value.
        /// </summary>
        [Display(Name = "Created On"), DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set
            {
                _CreatedOn = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set
            {
                _UpdatedBy = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [Display(Name = "Updated On"), DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set
            {
                _UpdatedOn = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        [Display(Name = "Deleted?"), Required]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set
            {
                _IsDeleted = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        /// <summary>
        /// HiddenInput makes MVC editor templates render the row version as a hidden field, so an
        /// edit form posts it back without showing it.
        /// </summary>
        [Display(Name = "Sys Row Version"), HiddenInput]
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set
            {
                _SysRowVersion = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        #endregion Primitive Properties
        #region Foreign Properties

        #endregion Foreign Properties
        #region Navigation Properties

        #endregion Navigation Properties

        /// <summary>
        /// These fixed strings name the model and table; the SELECT lists the eight mapped columns
        /// in declaration order.
        /// </summary>
        public String _ModelName { get { return "VehicleColor"; } }
        public String _TableName { get { return "tbVehicleColor"; } }
        public String _SelectSQL { get { return "SELECT [EntryID], [VehicleColorName], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] FROM [dbo].[tbVehicleColor]"; } }

        /// <summary>
        /// Removing every '&amp;' joins the pairs with no separator, e.g. EntryID 3, name Red, not
        /// deleted, version 7 gives "?EntryID=3VehicleColorName=RedIsDeleted=FalseSysRowVersion=7".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&nbsp;", " ").Replace("?&", "?").Replace("&", "");
        }

        /// <summary>
        /// The '&amp;' separators are kept, %20 and %2F are turned back into a space and '/', and
        /// double quotes become single quotes.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&nbsp;", " ").Replace("?&", "?").Replace("%20", " ").Replace("%2F", "/").Replace("\"", "'");
        }

        /// <summary>
        /// Skips EntryID below 1, a null or empty name and null nullable fields, while IsDeleted
        /// and SysRowVersion are always written. Every pair ends with '&amp;', so for a new row
        /// (EntryID 0) the result is "?IsDeleted=False&amp;SysRowVersion=0&amp;". Dates use the
        /// default ToString of the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                       + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&" )
                       + (string.IsNullOrEmpty(VehicleColorName) ? "" : "VehicleColorName=" + VehicleColorName + "&" )
                       + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&" )
                       + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&" )
                       + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&" )
                       + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&" )
                       + "IsDeleted=" + IsDeleted.ToString() + "&"
                       + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                       + "";
        }

        /// <summary>
        /// Drops the '?' and all '&amp;', leaving the pairs run together, such as
        /// "IsDeleted=FalseSysRowVersion=0" for a new row.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("?", "").Replace("&nbsp;", "").Replace("&", "");
        }

        #region Navigation Functions

        public virtual async Task<ICollection<Vehicle>> VehicleVehicleColorFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return DTO.Vehicle(await MyCode.Utils.V("SELECT * FROM [dbo].[tbVehicle] WHERE [VehicleColorFK] = @EntryID" + (sqlFilter == "" ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }

        #endregion Navigation Functions

        #region Data Access - Extending

        /// <summary>
        /// Because this is static, one value serves all requests and every call to ALL and Row*, so
        /// assigning it changes the procedure for all later calls in the process. The private
        /// getter limits reads to this class.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spVehicleColor";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + 
                        ",@Search=" + Utils.valNull(search) + 
                        ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                        ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + 
                        ",@Search=" + Utils.valNull(search) +
                        ", @Task='FIRST'" +
                        ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + 
                        ",@Search=" + Utils.valNull(search) +
                        ", @Task='LAST'" +
                        ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + 
                        ",@Search=" + Utils.valNull(search) +
                        ", @Task='PREVIOUS'" +
                        ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + 
                        ",@Search=" + Utils.valNull(search) +
                        ", @Task='NEXT'" +
                        ", @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
        }

        #endregion Data Access - Extending

        public VehicleColor() { }
    }

    /// <summary>
    /// Each _1/_2 property pair forms a start and end bound for a range search. Excluding SysDataSP
    /// from binding stops posted form data from choosing the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VehicleColor_Search
    {
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set
            {
                _EntryID_1 = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [Display(Name = "VehicleColorName"), MaxLength(50)]
        public string VehicleColorName_1
        {
            get { return _VehicleColorName_1; }
            set
            {
                _VehicleColorName_1 = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _VehicleColorName_1;

        /// <summary>
        /// GenericCompare checks that the end EntryID is not below the start EntryID_1, using the
        /// error message shown.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set
            {
                _EntryID_2 = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [Display(Name = "VehicleColorName"), MaxLength(50)]
        public string VehicleColorName_2
        {
            get { return _VehicleColorName_2; }
            set
            {
                _VehicleColorName_2 = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _VehicleColorName_2;

        /// <summary>
        /// Unlike the static one on VehicleColor, this property belongs to each search object, so
        /// changing it affects only that instance.
        /// </summary>
        public string SysDataSP { private get; set; } = "spVehicleColor";
        public string Search() {
            return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + 
                        (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                        (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                        (VehicleColorName_1 == null ? "" : ", @VehicleColorName_1=" + Utils.valNull(VehicleColorName_1)) +
                        "";
        }
    }
}
