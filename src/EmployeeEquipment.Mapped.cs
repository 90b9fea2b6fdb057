/*
 * Maps one row of tbEmployeeEquipment, tying an Employee key and an Equipment key to a start and
 * optional end date, and builds the SQL text the program executes for it. Each property wraps a
 * private field. ToStringUrlParameters renders those fields as key=value pairs, and ToString,
 * ToStringJson and ToStringUrl reshape that one string with Replace calls. Parent rows are fetched
 * on first read through DTO queries and cached in private fields. The static ALL and Row methods,
 * and Search() on EmployeeEquipment_Search, compose EXEC calls to the procedure named by the
 * SysDataSP app setting. Each call picks its operation through @ActionType and adds the current
 * session values.
 */
using System.Linq;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.Util;

namespace ErpWeb.Services.Models
{
    [Table("tbEmployeeEquipment", Schema = "dbo")]
    public partial class EmployeeEquipment
    {
        #region Fields
        /// <summary>
        /// Fields marked this way are hidden from debugger variable windows, so the debugger shows
        /// each value once through its property rather than twice.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int equipmentFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int employeeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime startDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? endDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Int64 sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string sysRef;
        #endregion
        #region Relationships
        /// <summary>
        /// Cache for the parent loaded by EquipmentEquipmentFK; null until the first lookup that
        /// finds a row.
        /// </summary>
        Equipment _EquipmentEquipmentFK;
        Employee _EmployeeEmployeeFK;

        #endregion
        #region Properties



        /// <summary>
        /// Identity key assigned by the database. Values below 1 are treated as no row yet;
        /// ToStringUrlParameters then writes "ID=&amp;".
        /// </summary>
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID
        {
            get { return this.entryID; }
            set { this.entryID = value; }
        }
        /// <summary>
        /// Key of the Equipment parent. A value below 1 makes EquipmentEquipmentFK return null
        /// without querying and drops the pair from ToStringUrlParameters.
        /// </summary>
        [Display(Name = "Equipment")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("EquipmentEquipmentFK")]
        [Required]
        public int EquipmentFK
        {
            get { return equipmentFK; }
            set { this.equipmentFK = value; }
        }
        [Display(Name = "Employee")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int EmployeeFK
        {
            get { return employeeFK; }
            set { this.employeeFK = value; }
        }
        /// <summary>
        /// StartDate is a non-nullable DateTime, so an unset value is DateTime.MinValue rather than
        /// null and is still written by ToStringUrlParameters.
        /// </summary>
        [Display(Name = "Start Date")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [Required]
        [DataType(DataType.Date)]
        public DateTime StartDate
        {
            get { return this.startDate; }
            set { this.startDate = value; }
        }

        [Display(Name = "End Date")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? EndDate
        {
            get { return this.endDate; }
            set { this.endDate = value; }
        }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy
        {
            get { return this.createdBy; }
            set { this.createdBy = value; }
        }

        [Display(Name = "Created On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn
        {
            get { return this.createdOn; }
            set { this.createdOn = value; }
        }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get { return this.updatedBy; }
            set { this.updatedBy = value; }
        }

        [Display(Name = "Updated On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn
        {
            get { return this.updatedOn; }
            set { this.updatedOn = value; }
        }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get { return this.isDeleted; }
            set { this.isDeleted = value; }
        }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public Int64 SysRowVersion
        {
            get { return this.sysRowVersion; }
            set { this.sysRowVersion = value; }
        }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef
        {
            get { return this.sysRef; }
            set { this.sysRef = value; }
        }
        #endregion

        #region ToStringUrlParameters

        /// <summary>
        /// Strips "ID", "_i" and every "&amp;" from the parameter string. For EntryID 7 and
        /// EquipmentFK 3, the start "ID=7&amp;EquipmentFK=3&amp;" becomes "=7EquipmentFK=3", and
        /// the closing "EmployeeEquipmentID=" becomes "EmployeeEquipment=".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("ID", "").Replace("_i", "").Replace("&", "");
        }

        /// <summary>
        /// Defaults to withParents = true, so parent keys are replaced by the parents' own
        /// parameter strings. The literal "null" written for an empty SysRef becomes a pair of
        /// double quotes, and single quotes and the word "None" are removed. These replacements
        /// apply anywhere in the text, including inside field values.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("ID", "").Replace("_i", "").Replace("null", "\"\"").Replace("'", "").Replace("None", "");
        }

        /// <summary>
        /// Writes every field in a fixed order, each pair ending in "&amp;". Nullable fields with
        /// no value still appear with an empty value, as in "EndDate=&amp;", while an empty SysRef
        /// is written as "SysRef=null&amp;". Key pairs are left out when the key is below 1. With
        /// withParents true, a positive key is replaced by the parent's parameter string, reached
        /// through the navigation property, so the parent row has to be found for the call to
        /// succeed. Dates and booleans use their default current-culture ToString formatting.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "ID=" + (EntryID < 1 ? "&" : EntryID.ToString() + "&") +
           (EquipmentFK < 1 ? "" : (!withParents ? "EquipmentFK" : "Equipment") + "=" + (!withParents ? EquipmentFK.ToString() + "&" : EquipmentEquipmentFK.ToStringUrlParameters(withParents) + "&")) +
           (EmployeeFK < 1 ? "" : (!withParents ? "EmployeeFK" : "Employee") + "=" + (!withParents ? EmployeeFK.ToString() + "&" : EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "&")) +
          "StartDate=" + StartDate + "&" +
    (!EndDate.HasValue ? "EndDate=&" : "EndDate=" + EndDate + "&") +
    (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy + "&") +
    (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn + "&") +
    (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy + "&") +
    (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn + "&") +
    "IsDeleted=" + IsDeleted + "&" +
    "SysRowVersion=" + SysRowVersion + "&" +
    (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + "&") +
    "EmployeeEquipmentID=";
        }

        /// <summary>
        /// Removes every "ID=" and "&amp;". For EntryID 7 the text starts "7EquipmentFK=...", and
        /// because "ID=" is removed first, the closing marker is left as "EmployeeEquipment".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("ID=", "").Replace("EmployeeEquipmentID=", "").Replace("&", "");
        }
        #endregion
        #region Parents/Children

        [InverseProperty("EmployeeEquipmentEquipmentFKs")]
        [ForeignKey("EquipmentFK")]
        public virtual Equipment EquipmentEquipmentFK
        {
            // Loads the parent lazily. A key below 1 returns null without any query; otherwise the
            // cached row is returned, or it is fetched from tbEquipment by EntryID and stored.
            get
            {
                if (EquipmentFK < 1)
                    return null;

                Equipment parrent;
                if ((parrent = _EquipmentEquipmentFK) == null)
                {
                    // FirstOrDefault gives null when no row matches; the cache then stays null, so
                    // the next read queries again. The EquipmentFK setter leaves this cache
                    // untouched, so later reads keep returning the first parent loaded.
                    parrent = _EquipmentEquipmentFK = DTO.Equipment_X("SELECT * FROM tbEquipment WHERE EntryID=" + EquipmentFK).FirstOrDefault();
                }

                return parrent;
            }
        }
        [InverseProperty("EmployeeEquipmentEmployeeFKs")]
        [ForeignKey("EmployeeFK")]
        public virtual Employee EmployeeEmployeeFK
        {
            // Same lazy pattern as EquipmentEquipmentFK, reading tbEmployee by EmployeeFK and
            // caching the row in _EmployeeEmployeeFK.
            get
            {
                if (EmployeeFK < 1)
                    return null;

                Employee parrent;
                if ((parrent = _EmployeeEmployeeFK) == null)
                {
                    parrent = _EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + EmployeeFK).FirstOrDefault();
                }

                return parrent;
            }
        }

        #endregion
        #region SQL
        /// <summary>
        /// Read once when the type is first used. If the SysDataSP key is missing from appSettings,
        /// ToString on the null value throws and the type fails to initialize.
        /// </summary>
        private static string sysDataSP = System.Configuration.ConfigurationManager.AppSettings["SysDataSP"].ToString();
        /// <summary>
        /// The value is static, so assigning it changes the procedure name for every later call in
        /// the whole application domain.
        /// </summary>
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a SQL string literal: it's becomes
        /// it''s. Null passes through as null.
        /// </summary>
        private static string SqlLiteralText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @ActionType='All',@Param1='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@Param2=" + Utils.GetSessionValue(Sessions.SessionID) + ",@Param3 = " + Utils.valNull(SqlLiteralText(search)) + ",@Param4=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@Param5=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }



        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @ActionType='First',@Param1='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@Param2=" + Utils.GetSessionValue(Sessions.SessionID) + ",@Param3 = " + Utils.valNull(SqlLiteralText(search)) + ",@Param4=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @ActionType='Last',@Param1='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@Param2=" + Utils.GetSessionValue(Sessions.SessionID) + ",@Param3 = " + Utils.valNull(SqlLiteralText(search)) + ",@Param4=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @ActionType='Previous',@Param1='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@Param2=" + Utils.GetSessionValue(Sessions.SessionID) + ",@Param3 = " + Utils.valNull(SqlLiteralText(search)) + ",@Param4=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @ActionType='Next',@Param1='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@Param2=" + Utils.GetSessionValue(Sessions.SessionID) + ",@Param3 = " + Utils.valNull(SqlLiteralText(search)) + ",@Param4=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmployeeEquipment_Search
    {
        #region Fields
        /// <summary>
        /// Range bounds for the search. Each _1 value is a lower bound and each _2 an upper bound,
        /// and a null bound is left out of the procedure call.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EquipmentFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EmployeeFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _StartDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _EndDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EquipmentFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EmployeeFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _StartDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _EndDate_2;
        #endregion
        #region Relationships

        #endregion

        public EmployeeEquipment_Search()// Constructor
        {

        }

        #region Properties

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return this._EntryID_1; }
            set { this._EntryID_1 = value; }
        }

        [Display(Name = "EquipmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EquipmentFK_1
        {
            get { return this._EquipmentFK_1; }
            set { this._EquipmentFK_1 = value; }
        }

        [Display(Name = "EmployeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_1
        {
            get { return this._EmployeeFK_1; }
            set { this._EmployeeFK_1 = value; }
        }

        [Display(Name = "StartDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? StartDate_1
        {
            get { return this._StartDate_1; }
            set { this._StartDate_1 = value; }
        }
        [Display(Name = "EndDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? EndDate_1
        {
            get { return this._EndDate_1; }
            set { this._EndDate_1 = value; }
        }

        /// <summary>
        /// GenericCompare checks this end value against EntryID_1 with GreaterThanOrEqual, so a
        /// start of 9 and an end of 5 fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return this._EntryID_2; }
            set { this._EntryID_2 = value; }
        }

        [Display(Name = "EquipmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EquipmentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EquipmentFK_2
        {
            get { return this._EquipmentFK_2; }
            set { this._EquipmentFK_2 = value; }
        }

        [Display(Name = "EmployeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EmployeeFK_2
        {
            get { return this._EmployeeFK_2; }
            set { this._EmployeeFK_2 = value; }
        }

        [Display(Name = "StartDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? StartDate_2
        {
            get { return this._StartDate_2; }
            set { this._StartDate_2 = value; }
        }
        [Display(Name = "EndDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "EndDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? EndDate_2
        {
            get { return this._EndDate_2; }
            set { this._EndDate_2 = value; }
        }

        #endregion

        /// <summary>
        /// Read from appSettings each time a search object is constructed, so a missing SysDataSP
        /// key makes construction throw. Bind(Exclude) keeps model binding from setting it from
        /// request data.
        /// </summary>
        private string sysDataSP = System.Configuration.ConfigurationManager.AppSettings["SysDataSP"].ToString();
        public string SysDataSP
        {
            // Readable only inside this class, where Search() uses it as the procedure name.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #region SQL
        public string Search()
        {
            return "EXEC " + SysDataSP + " @ActionType='Search',@Param1='" + Utils.GetSessionValue(Sessions.UserEntryID) + "',@Param2=" + Utils.GetSessionValue(Sessions.SessionID) +
            (!EntryID_1.HasValue ? "" : ",@EmployeeEquipmentID1=" + Utils.valNull(EntryID_1.ToString(), true)) +
            (!EntryID_2.HasValue ? "" : ",@EmployeeEquipmentID2=" + Utils.valNull(EntryID_2.ToString(), true)) +
            (!EquipmentFK_1.HasValue ? "" : ",@EquipmentFK1=" + Utils.valNull(EquipmentFK_1.ToString(), true)) +
            (!EquipmentFK_2.HasValue ? "" : ",@EquipmentFK2=" + Utils.valNull(EquipmentFK_2.ToString(), true)) +
            (!EmployeeFK_1.HasValue ? "" : ",@EmployeeFK1=" + Utils.valNull(EmployeeFK_1.ToString(), true)) +
            (!EmployeeFK_2.HasValue ? "" : ",@EmployeeFK2=" + Utils.valNull(EmployeeFK_2.ToString(), true)) +
    (!StartDate_1.HasValue ? "" : ",@StartDate1=" + Utils.valNull(Utils.ToDateString(StartDate_1)) + "") +
     (!StartDate_2.HasValue ? "" : ",@StartDate2=" + Utils.valNull(Utils.ToDateString(StartDate_2)) + "") +
     (!EndDate_1.HasValue ? "" : ",@EndDate1=" + Utils.valNull(Utils.ToDateString(EndDate_1)) + "") +
     (!EndDate_2.HasValue ? "" : ",@EndDate2=" + Utils.valNull(Utils.ToDateString(EndDate_2)) + "");
        }

        #endregion
    }
}
