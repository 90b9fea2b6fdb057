/*
 * Maps a dbo.tbVehicleCondition row to an MVC model and produces the text other code sends to SQL
 * Server for it, with the same layout as the vehicle color model. The class holds the eight
 * columns with validation attributes and renders itself through ToStringUrlParameters, which feeds
 * ToString, ToStringJson and ToStringUrl. It also loads linked ownership changes by foreign key.
 * The static ALL and Row* methods only return EXEC strings for the procedure in SysDataSP, so
 * callers must run them.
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

    [Table("tbVehicleCondition", Schema = "dbo")]
    public class VehicleCondition
    {
        #region Primitive Properties

        /// <summary>
        /// The database assigns this identity key on insert. Until then it is 0, which
        /// ToStringUrlParameters omits.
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
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        /// <summary>
        /// Allows up to 150 characters, three times the color name limit, and validation requires a
        /// value.
        /// </summary>
        [Display(Name = "Vehicle Condition Name")]
        [MaxLength(150), Required]
        public string VehicleConditionName
        {
            get { return _VehicleConditionName; }
            set
            {
                _VehicleConditionName = value;
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _VehicleConditionName;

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
        /// Rendered as a hidden field, so the row version posts back with the form.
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

        public String _ModelName { get { return "VehicleCondition"; } }
        public String _TableName { get { return "tbVehicleCondition"; } }
        /// <summary>
        /// Returns all eight columns of every row, deleted or not, because there is no WHERE
        /// clause.
        /// </summary>
        public String _SelectSQL { get { return "SELECT [EntryID], [VehicleConditionName], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] FROM [dbo].[tbVehicleCondition]"; } }

        /// <summary>
        /// Drops every &amp; after turning &amp;nbsp; into a space; removing &amp; first would
        /// leave nbsp; behind.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&nbsp;", " ").Replace("?&", "?").Replace("&", "");
        }

        /// <summary>
        /// Keeps the &amp; separators, decodes %20 and %2F, and replaces double quotes with single
        /// quotes.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&nbsp;", " ").Replace("?&", "?").Replace("%20", " ").Replace("%2F", "/").Replace("\"", "'");
        }

        /// <summary>
        /// EntryID appears only from 1 up, the name only when it is non-empty, and the nullable
        /// fields only when they have a value, each followed by &amp;. IsDeleted and SysRowVersion
        /// are always written. Example: EntryID 4, name Good, version 2, not deleted and the rest
        /// unset gives
        /// ?EntryID=4&amp;VehicleConditionName=Good&amp;IsDeleted=False&amp;SysRowVersion=2&amp;.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                       + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "" )
                       + (string.IsNullOrEmpty(VehicleConditionName) ? "" : "VehicleConditionName=" + VehicleConditionName + "&" )
                       + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&" )
                       + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&" )
                       + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&" )
                       + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&" )
                       + "IsDeleted=" + IsDeleted.ToString() + "&"
                       + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                       + "";
        }

        /// <summary>
        /// Works like ToString but without the leading ?, and &amp;nbsp; is removed instead of
        /// becoming a space. The example above becomes
        /// EntryID=4VehicleConditionName=GoodIsDeleted=FalseSysRowVersion=2.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("?", "").Replace("&nbsp;", "").Replace("&", "");
        }

        #region Navigation Functions

        public virtual async Task<ICollection<VehicleOwnershipChange>> VehicleOwnershipChangeVehicleConditionFKs(string sqlFilter = "")
        {
            return DTO.VehicleOwnershipChange(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbVehicleOwnershipChange] WHERE VehicleConditionFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", this.EntryID)));
        }

        #endregion Navigation Functions

        #region Data Access - Extending

        /// <summary>
        /// Static, so one assignment changes the procedure for every later ALL and Row* call in the
        /// process. Only this class can read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spVehicleCondition";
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

        public VehicleCondition() { }
    }
}
