/*
 * Maps one row of dbo.tbPlotOwnershipByRelatives, which links a plot, an ownership change and an
 * owning customer, and builds SQL text for reading such rows. The three foreign keys are exposed
 * as lazily loaded parent objects. ToString, ToStringUrl and ToStringJson all derive from one
 * key=value string. The static members build Exec calls to one shared, settable procedure name
 * that is validated each time a command is built, always sending the session's user and session
 * IDs first.
 */
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbPlotOwnershipByRelatives", Schema = "dbo")]
    public partial class PlotOwnershipByRelatives
    {
        #region Properties

        /// <summary>
        /// DataMember marks each column for data-contract serialization. The properties follow the
        /// column order that _SelectSQL selects.
        /// </summary>
        [DataMember]
        public int EntryID { get; set; }
        [DataMember]
        public int PlotOwnershipChangeFK { get; set; }
        [DataMember]
        public int PlotFK { get; set; }
        [DataMember]
        public int Owner { get; set; }
        [DataMember]
        public string Notes { get; set; }
        [DataMember]
        public int? CreatedBy { get; set; }
        [DataMember]
        public System.DateTime? CreatedOn { get; set; }
        [DataMember]
        public int? UpdatedBy { get; set; }
        [DataMember]
        public System.DateTime? UpdatedOn { get; set; }
        [DataMember]
        public bool IsDeleted { get; set; }
        [DataMember]
        public long SysRowVersion { get; set; }
        [DataMember]
        public string SysRef { get; set; } 

        /// <summary>
        /// These back the navigation properties below. Each stays null until a lookup finds a row,
        /// so a missing parent is queried again on every read.
        /// </summary>
        private PlotOwnershipChange _PlotOwnershipChangePlotOwnershipChangeFK;
        private Plot _PlotPlotFK;
        private Customer _CustomerOwner;

        /// <summary>
        /// _ModelName and _TableName are fixed literals, not derived from the class name or the
        /// Table attribute, so a rename has to update all of them.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "PlotOwnershipByRelatives";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbPlotOwnershipByRelatives";
            }
        }

        /// <summary>
        /// Every column is listed and qualified by the table name. The text ends with a space after
        /// the table, so a Where clause can be appended directly.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return 
                "Select " +
                "tbPlotOwnershipByRelatives.EntryID, " +
                "tbPlotOwnershipByRelatives.PlotOwnershipChangeFK, " +
                "tbPlotOwnershipByRelatives.PlotFK, " +
                "tbPlotOwnershipByRelatives.Owner, " +
                "tbPlotOwnershipByRelatives.Notes, " +
                "tbPlotOwnershipByRelatives.CreatedBy, " +
                "tbPlotOwnershipByRelatives.CreatedOn, " +
                "tbPlotOwnershipByRelatives.UpdatedBy, " +
                "tbPlotOwnershipByRelatives.UpdatedOn, " +
                "tbPlotOwnershipByRelatives.IsDeleted, " +
                "tbPlotOwnershipByRelatives.SysRowVersion, " +
                "tbPlotOwnershipByRelatives.SysRef " +
                "From tbPlotOwnershipByRelatives ";
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Strips braces and every '&amp;', so fields run together, as in
        /// EntryID=5PlotOwnershipChangeFK=2PlotFK=3Notes=CreatedBy=... ToStringUrl returns the same
        /// text.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }

        /// <summary>
        /// Drops all braces, trims the final '&amp;', then turns '=' into a key/value separator and
        /// '&amp;' into a field separator, quoting every value. For example,
        /// EntryID=5&amp;Notes=&amp; becomes {"EntryID":"5","Notes":""}. Parent strings lose their
        /// braces too and flatten into the same object.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return "{\"" + ToStringUrlParameters(withParents).Replace("{","").Replace("}","").TrimEnd('&').Replace("=", "\":\"").Replace("&", "\",\"") + "\"}";
        }

        /// <summary>
        /// An EntryID below 1 still writes an empty EntryID=, but a key below 1 omits its field
        /// entirely. With withParents, each key becomes the parent's own parameter string plus '~',
        /// which reads the navigation property and may run a query. Null fields print empty, dates
        /// use the current culture's default format, and SysRef gets its '&amp;' only when it has a
        /// value.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "{"
                + "EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "&" : "&") 
                + (PlotOwnershipChangeFK < 1 ? "" : (withParents ? "PlotOwnershipChange=" + PlotOwnershipChangePlotOwnershipChangeFK.ToStringUrlParameters(withParents) + "~&" : "PlotOwnershipChangeFK=" + PlotOwnershipChangeFK.ToString() + "&"))
                + (PlotFK < 1 ? "" : (withParents ? "PlotPlotFK=" + PlotPlotFK.ToStringUrlParameters(withParents) + "~&" : "PlotFK=" + PlotFK.ToString() + "&"))
                + (Owner < 1 ? "" : (withParents ? "CustomerOwner=" + CustomerOwner.ToStringUrlParameters(withParents) + "~&" : "Owner=" + Owner.ToString() + "&"))
                + (string.IsNullOrEmpty(Notes) ? "Notes=&" : "Notes=" + Notes + "&")
                + (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy + "&")
                + (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn + "&")
                + (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy + "&")
                + (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn + "&")
                + "IsDeleted=" + IsDeleted + "&"
                + "SysRowVersion=" + SysRowVersion + "&"
                + "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "&")
                + "}";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// For a key of 1 or more, takes the first row that DTO.PlotOwnershipChange_X returns for a
        /// select by EntryID and caches it. A key below 1 gives null without a query. ForeignKey
        /// and InverseProperty tie it to PlotOwnershipChangeFK and to the matching collection on
        /// the parent type.
        /// </summary>
        [InverseProperty("PlotOwnershipByRelativesPlotOwnershipChangeFKs")]
        [ForeignKey("PlotOwnershipChangeFK")]
        public virtual PlotOwnershipChange PlotOwnershipChangePlotOwnershipChangeFK
        {
            get
            {
                return PlotOwnershipChangeFK >= 1 ?
                  _PlotOwnershipChangePlotOwnershipChangeFK ?? (_PlotOwnershipChangePlotOwnershipChangeFK = DTO.PlotOwnershipChange_X("SELECT * FROM tbPlotOwnershipChange WHERE EntryID=" + PlotOwnershipChangeFK.ToString()).FirstOrDefault())
                    : null;
            }
        }

        /// <summary>
        /// Uses the same pattern, keyed by PlotFK against tbPlot.
        /// </summary>
        [InverseProperty("PlotOwnershipByRelativesPlotFKs")]
        [ForeignKey("PlotFK")]
        public virtual Plot PlotPlotFK
        {
            get
            {
                return PlotFK >= 1 ?
                  _PlotPlotFK ?? (_PlotPlotFK = DTO.Plot_X("SELECT * FROM tbPlot WHERE EntryID=" + PlotFK.ToString()).FirstOrDefault())
                    : null;
            }
        }

        /// <summary>
        /// Uses the same pattern, keyed by Owner against tbCustomer.
        /// </summary>
        [InverseProperty("PlotOwnershipByRelativesOwners")]
        [ForeignKey("Owner")]
        public virtual Customer CustomerOwner
        {
            get
            {
                return Owner >= 1 ?
                  _CustomerOwner ?? (_CustomerOwner = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + Owner.ToString()).FirstOrDefault())
                    : null;
            }
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// The field is static, so one value is shared by every caller in the process. Setting
        /// SysDataSP changes the procedure that ALL and every Row method call from then on.
        /// </summary>
        private static string _SysDataSP = "_E09A_PlotOwnershipByRelatives_";

        public static string SysDataSP
        {
            private get { return CheckProcedureName(_SysDataSP); }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Applies the same check as the search classes: one to four bracketed or plain identifier
        /// parts, with null or empty passed through. Any other name throws from the private getter.
        /// </summary>
        private static string CheckProcedureName(string name)
        {
            if (string.IsNullOrEmpty(name) || System.Text.RegularExpressions.Regex.IsMatch(name,
                @"^(?:\[[^\]]+\]|[\p{L}_@#][\p{L}\p{N}_@#$]*)(?:\.(?:\[[^\]]+\]|[\p{L}_@#][\p{L}\p{N}_@#$]*)){0,3}\z"))
                return name;
            throw new System.ArgumentException("Invalid stored procedure name.", "SysDataSP");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return " Exec " + SysDataSP +
                " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
                ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ""
            ;
        }

        public static string RowFirst(int id, string search = "")
        {
            return " Exec " + SysDataSP +
                " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
                ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ""
            ;
        }

        /// <summary>
        /// For equal arguments, the command text is identical to that of RowFirst, RowPrevious and
        /// RowNext.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return " Exec " + SysDataSP +
                " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
                ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ""
            ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return " Exec " + SysDataSP +
                " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
                ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ""
            ;
        }

        public static string RowNext(int id, string search = "")
        {
            return " Exec " + SysDataSP +
                " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
                ", @search = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ""
            ;
        }

        #endregion
    }
}
