/*
 * Represents one row of tbPlotOwnerShip, linking a plot to an owning customer with an interest
 * percentage, dates, approval and audit columns. ToStringUrlParameters builds a tagged key/value
 * string, and ToString, ToStringJson and ToStringUrl each rewrite that one string. Parent
 * navigation properties run a single-row query through DTO on first access and keep the result in
 * a private field. The child collection methods validate an optional filter before appending it to
 * a query on PlotOwnerShipFK. The static stored-procedure builders only return EXEC text; they
 * read the session user and session IDs and the SysDataSP procedure name at call time.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbPlotOwnerShip", Schema = "dbo")]
    public partial class PlotOwnerShip
    {
        private static string _someRandomValue = "task_id";

#pragma warning disable 1591

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _entryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _plotFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _ownerFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private decimal? _ownershipInterestPercent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime _registeredDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _transferDate;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _landFeeHeaderFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _filedByFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isApprovalComplete;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _createdBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _createdOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _updatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _updatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _sysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _sysRef;

#pragma warning restore 1591

        #region meta Properties

        /// <summary>
        /// Model Name: PlotOwnerShip
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "PlotOwnerShip";
            }
        }

        /// <summary>
        /// Table Name: tbPlotOwnerShip
        /// </summary>
        public string _TableName
        {
            get
            {
                return "tbPlotOwnerShip";
            }
        }

        /// <summary>
        /// Select SQL for this Model : SELECT tbPlotOwnerShip.* FROM tbPlotOwnerShip 
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT tbPlotOwnerShip.* FROM tbPlotOwnerShip ";
            }
        }

        /// <summary>
        /// Removes the prefix, renames the key and strips commas, so EntryID=5, PlotFK=3 starts as
        /// "&amp;id=5&amp;PlotFK=3&amp;..." and every comma is removed, including any inside a
        /// value's own text.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("EntryID=", "id=").Replace("PlotOwnerShip_X", "").Replace(",", "");
        }

        /// <summary>
        /// Model as JSON 
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
	        // Trace for EntryID=5, PlotFK=3: "PlotOwnerShip_X&EntryID=5,&PlotFK=3," becomes
	        // "&id=5,&PlotFK=3,", then "=" turns to ":" and "&" to ",", giving ",id:5,,PlotFK:3,".
	        // With withParents true (the default), nested parent strings get the same
	        // replacements.
	        return ToStringUrlParameters(withParents).Replace("EntryID=", "id=").Replace("PlotOwnerShip_X", "").
                Replace("=", ":").Replace("&", ",").Replace("PlotOwnerShip_PlotOwnerShipAttachments", "AttachmentList");
        }

        /// <summary>
        /// Starts with the "PlotOwnerShip_X" marker that the other serializers strip, then appends
        /// one "&amp;Name=value," segment per column. Keys below 1 and nullable columns without a
        /// value are left out, audit columns always appear, and RegisteredDate, the two flags and
        /// SysRowVersion are always written. Values use the current culture's ToString.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string s = "PlotOwnerShip_X";
            s += EntryID < 1 ? "" : "&EntryID" + "=" + EntryID.ToString() + ",";
            // With withParents the key is replaced by the parent's own serialized string, read
            // through the navigation property, which may query the database on first use.
            s += PlotFK < 1 ? "" : (withParents) ? "&PlotPlotFK" + "=" + PlotPlotFK.ToStringUrlParameters(withParents) + "," : "&PlotFK" + "=" + PlotFK.ToString() + ",";
            s += OwnerFK < 1 ? "" : (withParents) ? "&CustomerOwnerFK" + "=" + CustomerOwnerFK.ToStringUrlParameters(withParents) + "," : "&OwnerFK" + "=" + OwnerFK.ToString() + ",";
            s += !OwnershipInterestPercent.HasValue ? "" : "&OwnershipInterestPercent" + "=" + OwnershipInterestPercent.ToString() + ",";
            s += "&RegisteredDate" + "=" + RegisteredDate.ToString() + ",";
            s += !TransferDate.HasValue ? "" : "&TransferDate" + "=" + TransferDate.ToString() + ",";
            // For the nullable keys the test is HasValue, not "< 1", so a stored 0 is still
            // written.
            s += !LandFeeHeaderFK.HasValue ? "" : (withParents) ? "&LandFeeHeaderLandFeeHeaderFK" + "=" + LandFeeHeaderLandFeeHeaderFK.ToStringUrlParameters(withParents) + "," : "&LandFeeHeaderFK" + "=" + LandFeeHeaderFK.ToString() + ",";
            s += !FiledByFK.HasValue ? "" : (withParents) ? "&CustomerFiledByFK" + "=" + CustomerFiledByFK.ToStringUrlParameters(withParents) + "," : "&FiledByFK" + "=" + FiledByFK.ToString() + ",";
            s += "&IsApprovalComplete" + "=" + IsApprovalComplete.ToString() + ",";
            // Unlike the optional columns above, an empty audit column is written as the literal
            // text null, so the four audit keys are always present.
            s += !CreatedBy.HasValue ? "&CreatedBy" + "=" + "null," : "&CreatedBy" + "=" + CreatedBy.ToString() + ",";
            s += !CreatedOn.HasValue ? "&CreatedOn" + "=" + "null," : "&CreatedOn" + "=" + CreatedOn.ToString() + ",";
            s += !UpdatedBy.HasValue ? "&UpdatedBy" + "=" + "null," : "&UpdatedBy" + "=" + UpdatedBy.ToString() + ",";
            s += !UpdatedOn.HasValue ? "&UpdatedOn" + "=" + "null," : "&UpdatedOn" + "=" + UpdatedOn.ToString() + ",";
            s += "&IsDeleted" + "=" + IsDeleted.ToString() + ",";
            s += "&SysRowVersion" + "=" + SysRowVersion.ToString() + ",";
            // Both a null and an empty SysRef serialize as null, so the two cannot be told apart
            // in the output.
            s += string.IsNullOrEmpty(SysRef) ? "&SysRef" + "=" + "null," : "&SysRef" + "=" + SysRef + ",";
            s += "";
	        return s;
        }

        /// <summary>
        /// Same as ToString except that the key stays "EntryID=", e.g.
        /// "&amp;EntryID=5&amp;PlotFK=3&amp;OwnerFK=7&amp;...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("PlotOwnerShip_X", "").
                Replace(",", "");
        }

        /// <summary>
        /// Gets the DTO.PlotOwnerShipAttachment entities linked to this model through PlotOwnerShipAttachment.PlotOwnerShipFK . This is the FK Many-To-1 to PlotOwnerShip.
        /// </summary>
        public virtual async Task<ICollection<PlotOwnerShipAttachment>> PlotOwnerShipAttachmentPlotOwnerShipFKs(string sqlFilter = "")
        {
            // The filter must pass CRUD.IsFilterCondition or an exception is thrown before any
            // query text is built.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // For EntryID 5 and filter "X=1" the query is "... WHERE
            // tbPlotOwnerShipAttachment.PlotOwnerShipFK = 5 AND X=1"; an empty filter adds no AND
            // clause.
            return DTO.PlotOwnerShipAttachment_X("SELECT * FROM tbPlotOwnerShipAttachment WHERE tbPlotOwnerShipAttachment.PlotOwnerShipFK = " + EntryID.ToString() + ((string.IsNullOrEmpty(sqlFilter)) ? "" : " AND " + sqlFilter));
        }

        /// <summary>
        /// Gets the DTO.PlotOwnerShipProcessing entities linked to this model through PlotOwnerShipProcessing.PlotOwnerShipFK . This is the FK Many-To-1 to PlotOwnerShip.
        /// </summary>
        public virtual async Task<ICollection<PlotOwnerShipProcessing>> PlotOwnerShipProcessingPlotOwnerShipFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Same pattern as the attachment method, against tbPlotOwnerShipProcessing.
            return DTO.PlotOwnerShipProcessing_X("SELECT * FROM tbPlotOwnerShipProcessing WHERE tbPlotOwnerShipProcessing.PlotOwnerShipFK = " + EntryID.ToString() + ((string.IsNullOrEmpty(sqlFilter)) ? "" : " AND " + sqlFilter));
        }

        /// <summary>
        /// Gets the DTO.PlotOwnerShipProcessingException entities linked to this model through PlotOwnerShipProcessingException.PlotOwnerShipFK . This is the FK Many-To-1 to PlotOwnerShip.
        /// </summary>
        public virtual async Task<ICollection<PlotOwnerShipProcessingException>> PlotOwnerShipProcessingExceptionPlotOwnerShipFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // Same pattern again, against tbPlotOwnerShipProcessingException.
            return DTO.PlotOwnerShipProcessingException_X("SELECT * FROM tbPlotOwnerShipProcessingException WHERE tbPlotOwnerShipProcessingException.PlotOwnerShipFK = " + EntryID.ToString() + ((string.IsNullOrEmpty(sqlFilter)) ? "" : " AND " + sqlFilter));
        }

        /// <summary>
        /// Holds the Plot loaded by PlotPlotFK so later reads reuse it instead of querying again.
        /// </summary>
        Plot _plotPlotFK;
        [InverseProperty("PlotOwnerShipPlotFKs")]
        [ForeignKey("PlotFK")]
        public virtual Plot PlotPlotFK
        {
            get
            {
                // A key below 1 returns null without a query. Otherwise the first matching tbPlot
                // row is cached, but if no row is found the cache stays null and the next read
                // queries again.
                if (PlotFK < 1)
                    return null;
                else
                    return _plotPlotFK ?? (_plotPlotFK = DTO.Plot_X("SELECT * FROM tbPlot WHERE tbPlot.EntryID = " + PlotFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Cache for the owning customer loaded through OwnerFK.
        /// </summary>
        Customer _customerOwnerFK;
        [ForeignKey("OwnerFK")]
        [InverseProperty("PlotOwnerShipOwnerFKs")]
        public virtual Customer CustomerOwnerFK
        {
            get
            {
                // Same rule as the plot lookup: no query for a key below 1, and a missing row is
                // not cached.
                if (OwnerFK < 1)
                    return null;
                else
                    return _customerOwnerFK ?? (_customerOwnerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE tbCustomer.EntryID = " + OwnerFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Cache for the land fee header loaded through LandFeeHeaderFK.
        /// </summary>
        LandFeeHeader _landFeeHeaderLandFeeHeaderFK;
        [InverseProperty("PlotOwnerShipLandFeeHeaderFKs")]
        [ForeignKey("LandFeeHeaderFK")]
        public virtual LandFeeHeader LandFeeHeaderLandFeeHeaderFK
        {
            get
            {
                // Only null short-circuits here; unlike the int keys, a value of 0 still issues
                // the query.
                if (LandFeeHeaderFK == null)
                    return null;
                else
                    return _landFeeHeaderLandFeeHeaderFK ?? (_landFeeHeaderLandFeeHeaderFK = DTO.LandFeeHeader_X("SELECT * FROM tbLandFeeHeader WHERE tbLandFeeHeader.EntryID = " + LandFeeHeaderFK.ToString()).FirstOrDefault());
            }
        }

        /// <summary>
        /// Cache for the filing customer, kept apart from the owner cache because FiledByFK may
        /// name a different customer.
        /// </summary>
        Customer _customerFiledByFK;
        [InverseProperty("PlotOwnerShipFiledByFKs")]
        [ForeignKey("FiledByFK")]
        public virtual Customer CustomerFiledByFK
        {
            get
            {
                // Same null-only check as the land fee header, querying tbCustomer by FiledByFK.
                if (FiledByFK == null)
                    return null;
                else
                    return _customerFiledByFK ?? (_customerFiledByFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE tbCustomer.EntryID = " + FiledByFK.ToString()).FirstOrDefault());
            }
        }



        #endregion
#pragma warning restore 1591

        #region "Stored Procs"

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " @ModelName = 'PlotOwnerShip'," +
                " @whereClause = " + "'UserID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ",SessionID= " + Utils.GetSessionValue(Sessions.SessionID) +","+ Utils.valNull(search) + " '" +
                ", @loadChildren = 0, @loadParents = 0, @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share the same prefix as ALL and differ only
        /// in the final named parameter, which carries id for record navigation.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @ModelName = 'PlotOwnerShip'," +
                " @whereClause = " + "'UserID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ",SessionID= " + Utils.GetSessionValue(Sessions.SessionID) + "," + Utils.valNull(search) + " '" +
                ", @loadChildren = 0, @loadParents = 0, @First = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            // Ends with @Last = id.
            return "Exec " + SysDataSP + " @ModelName = 'PlotOwnerShip'," +
                " @whereClause = " + "'UserID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ",SessionID= " + Utils.GetSessionValue(Sessions.SessionID) + "," + Utils.valNull(search) + " '" +
                ", @loadChildren = 0, @loadParents = 0, @Last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            // Ends with @Previous = id.
            return "Exec " + SysDataSP + " @ModelName = 'PlotOwnerShip'," +
                " @whereClause = " + "'UserID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ",SessionID= " + Utils.GetSessionValue(Sessions.SessionID) + "," + Utils.valNull(search) + " '" +
                ", @loadChildren = 0, @loadParents = 0, @Previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            // Ends with @Next = id.
            return "Exec " + SysDataSP + " @ModelName = 'PlotOwnerShip'," +
                " @whereClause = " + "'UserID= " + Utils.GetSessionValue(Sessions.UserEntryID) + ",SessionID= " + Utils.GetSessionValue(Sessions.SessionID) + "," + Utils.valNull(search) + " '" +
                ", @loadChildren = 0, @loadParents = 0, @Next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Primary key; the serializers omit it when it is below 1, and the child queries use it as
        /// the PlotOwnerShipFK value.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Optional customer key read by CustomerFiledByFK; null means no filer and no lookup.
        /// </summary>
        public int? FiledByFK { get; set; }
        public bool IsApprovalComplete { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Optional key read by LandFeeHeaderLandFeeHeaderFK and serialized only when it has a
        /// value.
        /// </summary>
        public int? LandFeeHeaderFK { get; set; }
        /// <summary>
        /// Required customer key; values below 1 make CustomerOwnerFK return null and drop the key
        /// from the serialized string.
        /// </summary>
        public int OwnerFK { get; set; }
        /// <summary>
        /// Nullable, so the serializer omits it when unset rather than writing 0.
        /// </summary>
        public decimal? OwnershipInterestPercent { get; set; }
        /// <summary>
        /// Required plot key with the same below-1 rule as OwnerFK.
        /// </summary>
        public int PlotFK { get; set; }
        /// <summary>
        /// Non-nullable, so it is always serialized, even as DateTime.MinValue when never set.
        /// </summary>
        public DateTime RegisteredDate { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// Always serialized, with 0 when never set.
        /// </summary>
        public long SysRowVersion { get; set; }
        /// <summary>
        /// Serialized only when set.
        /// </summary>
        public DateTime? TransferDate { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
