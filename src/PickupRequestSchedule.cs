/*
 * Maps one row of dbo.tbPickupRequestSchedule, which ties a pickup request, a pickup schedule and
 * a sender address to a pickup date, plus audit and row-version columns. Parent records load
 * lazily through DTO queries keyed on the foreign-key properties and are cached in private fields.
 * Child pickup details are fetched on demand. Static methods build EXEC strings for the shared
 * select procedure, while the ToString family writes the row as key=value pairs that can nest
 * parent records.
 */
using System.Linq;
using System;
using System.Net.Http;
using System.Web.Mvc;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [Table("tbPickupRequestSchedule", Schema = "dbo")]
    public partial class PickupRequestSchedule 
    {
        /// <summary>
        /// While unset, the non-nullable fields are 0, false or DateTime.MinValue and the nullable
        /// ones are null. These defaults decide what the string builders include.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime _PickupDate;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private bool _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private long _SysRowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private string _SysRef;

        public string _ModelName { get { return "PRS"; } }
        public string _TableName { get { return "tbPickupRequestSchedule"; } }
        /// <summary>
        /// Selects all twelve mapped columns, qualified by table name, with no WHERE clause. Name
        /// is not among them.
        /// </summary>
        public string _SelectSQL { get { return @"SELECT tbPickupRequestSchedule.EntryID, tbPickupRequestSchedule.PickupRequestFK, tbPickupRequestSchedule.PickupDate, tbPickupRequestSchedule.PickupScheduleFK, tbPickupRequestSchedule.SenderFK, tbPickupRequestSchedule.CreatedBy, tbPickupRequestSchedule.CreatedOn, tbPickupRequestSchedule.UpdatedBy, tbPickupRequestSchedule.UpdatedOn, tbPickupRequestSchedule.IsDeleted, tbPickupRequestSchedule.SysRowVersion, tbPickupRequestSchedule.SysRef 
                                          FROM dbo.tbPickupRequestSchedule"; } }

        /// <summary>
        /// Collapses ", " to "," and drops every "?" and "&amp;", so the pairs run together, as in
        /// "EntryID=3PickupDate=...IsDeleted=FalseSysRowVersion=0". Parents are not expanded.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters(false).Replace(", ", ",").Replace("?", "").Replace("&", "");  }
        /// <summary>
        /// Includes parents by default and rewrites separators, so "?EntryID=3&amp;" becomes
        /// "EntryID:3$". The replacements act on the whole string, including nested parent output
        /// and any values that contain those characters.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace(", ", ",").Replace("?", "").Replace("~", "\\").Replace("&", "$").Replace("=", ":");  }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Writes "?" and then "Name=value&" for each included column. EntryID and the three
            // keys are left out below 1, audit columns when null, and SysRef when null or empty.
            // PickupDate, IsDeleted and SysRowVersion always appear, and dates use the current
            // culture's format. With withParents true, a set key is replaced by its parent's own
            // output, which reads the navigation property and may query.
            return "?"
                        + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&")
                        + (PickupRequestFK < 1 ? "" : withParents ? "PickupRequestPickupRequestFK=" + PickupRequestPickupRequestFK.ToStringUrlParameters(withParents) + "&" : "PickupRequestFK=" + PickupRequestFK.ToString() + "&")
                        + "PickupDate=" + PickupDate.ToString() + "&"
                        + (PickupScheduleFK < 1 ? "" : withParents ? "PickupSchedulePickupScheduleFK=" + PickupSchedulePickupScheduleFK.ToStringUrlParameters(withParents) + "&" : "PickupScheduleFK=" + PickupScheduleFK.ToString() + "&")
                        + (SenderFK < 1 ? "" : withParents ? "CourierCustomerAddressSenderFK=" + CourierCustomerAddressSenderFK.ToStringUrlParameters(withParents) + "&" : "SenderFK=" + SenderFK.ToString() + "&")
                        + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                        + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                        + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                        + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                        + "IsDeleted=" + IsDeleted.ToString() + "&"
                        + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                        + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                   + "";
        }

        /// <summary>
        /// Procedure name shared by every static builder here. Only this class can read or change
        /// it.
        /// </summary>
        private static string SysDataSP { get; set; } = "spLINQSelect";

        /// <summary>
        /// Like ToString, but any ", " inside the values is kept as it is.
        /// </summary>
        public string ToStringUrl()  { return ToStringUrlParameters(false).Replace("?", "").Replace("&", ""); }
        /// <summary>
        /// Throws Exception("Invalid filter") unless CRUD.IsFilterCondition accepts the filter,
        /// including the empty default. For EntryID 7 and the filter "IsDeleted = 0" it runs
        /// "SELECT * FROM tbPickupDetails WHERE PickupRequestScheduleFK = 7 And IsDeleted = 0".
        /// </summary>
        public virtual async System.Threading.Tasks.Task<ICollection<PickupDetails>> PickupDetailsPickupRequestScheduleFKs (string sqlFilter = "") { if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter"); return DTO.PickupDetails_X("SELECT * FROM tbPickupDetails WHERE PickupRequestScheduleFK = " + EntryID + (sqlFilter == "" ? "" : " And " + sqlFilter)); }



        #region //[ ParentRecord ]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int _PickupRequestFK;
        /// <summary>
        /// Cache for the parent request, filled on first access by the navigation property below.
        /// </summary>
        private PickupRequest _PickupRequestPickupRequestFK; 

        /// <summary>
        /// ForeignKey ties this navigation to PickupRequestFK. InverseProperty names the collection
        /// on PickupRequest that points back here.
        /// </summary>
        [ForeignKey("PickupRequestFK")]
        [InverseProperty("PickupRequestSchedulePickupRequestFKs")]
        public virtual PickupRequest PickupRequestPickupRequestFK
        {
            get { 
                // Queries only while the cache is empty and the key is at least 1. If no row
                // matches, the cache stays null and the next read queries again.
                if (_PickupRequestPickupRequestFK == null && PickupRequestFK >= 1)
                    _PickupRequestPickupRequestFK =  DTO.PickupRequest_X("SELECT * FROM tbPickupRequest WHERE EntryID = " + PickupRequestFK).FirstOrDefault();
                // The key is checked again on every read, so setting it below 1 hides a cached
                // parent. Changing it to another positive id keeps returning the record already
                // cached.
                return PickupRequestFK >= 1 ? _PickupRequestPickupRequestFK : null; 
            }
        }

        #endregion //{ ParentRecord }


        #region //[ ParentRecord ]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int _PickupScheduleFK;
        private PickupSchedule _PickupSchedulePickupScheduleFK; 

        [InverseProperty("PickupRequestSchedulePickupScheduleFKs")]
        [ForeignKey("PickupScheduleFK")]
        public virtual PickupSchedule PickupSchedulePickupScheduleFK
        {
            get { 
                // Same lazy pattern as the request parent, looking up tbPickupSchedule by
                // PickupScheduleFK.
                if (_PickupSchedulePickupScheduleFK == null && PickupScheduleFK >= 1)
                    _PickupSchedulePickupScheduleFK =  DTO.PickupSchedule_X("SELECT * FROM tbPickupSchedule WHERE EntryID = " + PickupScheduleFK).FirstOrDefault();
                return PickupScheduleFK >= 1 ? _PickupSchedulePickupScheduleFK : null; 
            }
        }

        #endregion //{ ParentRecord }


        #region //[ ParentRecord ]
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int _SenderFK;
        private CourierCustomerAddress _CourierCustomerAddressSenderFK; 

        [InverseProperty("PickupRequestScheduleSenderFKs")]
        [ForeignKey("SenderFK")]
        public virtual CourierCustomerAddress CourierCustomerAddressSenderFK
        {
            get { 
                // Same lazy pattern, looking up tbCourierCustomerAddress by SenderFK.
                if (_CourierCustomerAddressSenderFK == null && SenderFK >= 1)
                    _CourierCustomerAddressSenderFK =  DTO.CourierCustomerAddress_X("SELECT * FROM tbCourierCustomerAddress WHERE EntryID = " + SenderFK).FirstOrDefault();
                return SenderFK >= 1 ? _CourierCustomerAddressSenderFK : null; 
            }
        }

        #endregion //{ ParentRecord }


        #region //[ Methods ]
        public static string ALL(string search = "",  int pageNo = 1,  int pageSize = 25)
        {
            // Passes pageNo and pageSize unchanged as @RowStart and @RowEnd, formatted with the
            // invariant culture. The defaults give "@RowStart = 1, @RowEnd = 25". How these
            // numbers pick rows is left to the procedure.
            return "EXEC " + SysDataSP 
                + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", " 
                + " @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) 
                + ", @searchStr = " + Utils.valNull(search)
                + ", @RowStart = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @RowEnd = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @searchStr = " + Utils.valNull(search) + ", @RowStart = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @searchStr = " + Utils.valNull(search) + ", @RowEnd = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @searchStr = " + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ", @searchStr = " + Utils.valNull(search) + ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endregion //{ Methods }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime PickupDate { get { return _PickupDate; } set { _PickupDate = value; } }
        /// <summary>
        /// At 1 or above this key enables the parent lookup and appears in URL output; below 1 the
        /// parent reads as null.
        /// </summary>
        public int PickupRequestFK { get { return _PickupRequestFK; } set { _PickupRequestFK = value; } }
        public int PickupScheduleFK { get { return _PickupScheduleFK; } set { _PickupScheduleFK = value; } }
        public int SenderFK { get { return _SenderFK; } set { _SenderFK = value; } }
        /// <summary>
        /// Auto-property that neither _SelectSQL nor any string builder here reads.
        /// </summary>
        public string Name { get; set; }
    }
}
