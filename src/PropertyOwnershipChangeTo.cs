/*
 * Entity mapped by data annotations to dbo.tbPropertyOwnershipChangeTo, holding one owner row: an
 * owner foreign key, an ownership percentage, audit fields, a soft-delete flag and a row version.
 * ToStringUrlParameters builds a "?Name=value;...%3F" string, which ToString, ToStringJson and
 * ToStringUrl each reshape with plain text replacements. The owning Customer is loaded on first
 * read by a SQL query and then cached on the instance. The static builders return {CALL ...} text
 * for the procedure held in the shared static SysDataSP, for paged listing and
 * first/last/previous/next navigation, and pass the current session's user and session ids.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Web;
    using System;

    [Table("tbPropertyOwnershipChangeTo", Schema = "dbo")]
    public class PropertyOwnershipChangeTo
    {
        public int EntryID { get; set; }

        public int PropertyOwnershipChange { get; set; }

        public int OwnerFK { get; set; }

        public decimal? OwnershipInterestPercent { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        /// <summary>
        /// Backing cache for CustomerOwnerFK. Nothing here clears it, so after a customer has been
        /// read, a later change to OwnerFK still returns the earlier customer.
        /// </summary>
        private Customer _CustomerOwnerFK;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyOwnershipChangeTo"/> class.
        /// </summary>
        public PropertyOwnershipChangeTo()
        {
        }

        /// <summary>
        /// Static, so one value is shared by every instance. Setting SysDataSP redirects all later
        /// ALL and Row* calls in the process.
        /// </summary>
        private static string _SysDataSP = "[dbo].[sdPropertyOwnershipChangeTo]";

        /// <summary>
        /// Name of the model.
        /// </summary>
        public string _ModelName { get { return "PropertyOwnershipChangeTo"; } }


        /// <summary>
        /// Name of the table.
        /// </summary>
        public string _TableName { get { return "tbPropertyOwnershipChangeTo"; } }

        /// <summary>
        /// Select statement for the rows that are not deleted.
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbPropertyOwnershipChangeTo] WHERE (isnull(IsDeleted, 0) = 0)"; } }
 
        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            // Turns "%3F" back into "?" and removes every ";". For example, "?EntryID=7;...%3F"
            // becomes "?EntryID=7...?".
            return this.ToStringUrlParameters().Replace("%26", "&").Replace("%3F", "?").Replace(";", "");
        }

        /// <summary>
        /// ToStringJson
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // withParents defaults to true here, so the owner customer is embedded and may be
            // loaded from the database. Semicolons are kept, and a quoted 'null' becomes a bare
            // null.
            return this.ToStringUrlParameters(withParents).Replace("%26", "&").Replace("%3F", "?").Replace("%27", "\'").Replace("%25", "%").Replace("\'null\'", "null");
        }

		/// <summary>
		/// ToStringUrlParameters
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
            // If a value is absent, its name is still written but the ";" is left off. For
            // example, EntryID 0 with PropertyOwnershipChange 3 gives
            // "?EntryID=PropertyOwnershipChange=3;". An OwnerFK below 1 drops the whole pair. With
            // withParents set, the owner is wrapped as "$CustomerOwnerFK_...$;", which requires
            // the customer lookup to return a row. Dates and the percentage use the current
            // culture, and IsDeleted is written as True or False.
            return "?" + 
                "EntryID=" + ((this.EntryID < 1) ? "" : this.EntryID.ToString() + ";") +
                "PropertyOwnershipChange=" + ((this.PropertyOwnershipChange >= 1) ? this.PropertyOwnershipChange.ToString() + ";" : "") +
                ((this.OwnerFK < 1) ? "" : (withParents ? "OwnerFK=$CustomerOwnerFK_" + this.CustomerOwnerFK.ToStringUrlParameters(withParents) + "$;" : "OwnerFK=" + this.OwnerFK.ToString() + ";")) +
                "OwnershipInterestPercent=" + ((this.OwnershipInterestPercent == null) ? "" : this.OwnershipInterestPercent.ToString() + ";") +
                "CreatedBy=" + ((this.CreatedBy == null) ? "" : this.CreatedBy.ToString() + ";") +
                "CreatedOn=" + ((this.CreatedOn == null) ? "" : this.CreatedOn.ToString() + ";") +
                "UpdatedBy=" + ((this.UpdatedBy == null) ? "" : this.UpdatedBy.ToString() + ";") +
                "UpdatedOn=" + ((this.UpdatedOn == null) ? "" : this.UpdatedOn.ToString() + ";") +
                "IsDeleted=" + this.IsDeleted + ";" +
                "SysRowVersion=" + this.SysRowVersion + ";" +
                "SysRef=" + ((string.IsNullOrEmpty(this.SysRef)) ? "" : this.SysRef + ";") +
                "%3F";
		}
		
		/// <summary>
		/// ToStringUrl
		/// </summary>
		public string ToStringUrl()
		{
            // Removes every "?", "%3F" and ";". Because of this, a "?" inside SysRef is removed as
            // well.
            return this.ToStringUrlParameters().Replace("?", "").Replace("%3F", "").Replace(";", "");
		}

        [ForeignKey("OwnerFK")]
        [InverseProperty("PropertyOwnershipChangeToOwnerFKs")]
        public virtual Customer CustomerOwnerFK
        {
            get
            {
                // The lookup runs only when OwnerFK is at least 1 and takes the first tbCustomer
                // row with that EntryID. If no row is found, the cache stays null and the next
                // read queries again.
                if (this.OwnerFK >= 1) return this._CustomerOwnerFK ?? (this._CustomerOwnerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.OwnerFK.ToString()).FirstOrDefault());
                return null;
            }
        }

        /// <summary>
        /// SysDataSP is used to fetch the data from the database.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Paged listing with defaults of page 1 and 25 rows; the page numbers are written in
        /// InvariantCulture. The session id goes through SingleQuotesExceptNull, while the user id
        /// is inserted as returned.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "{CALL " + PropertyOwnershipChangeTo.SysDataSP + "(" +
                    "@parameterEntryIdUser = " + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                    "@parameterSessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                    "@search = " + Utils.valNull(search) + "," +
                    "@pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + "," +
                    "@pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) + ")}";
        }
        
        public static string RowFirst(int id, string search = "")
        {
            return "{CALL " + PropertyOwnershipChangeTo.SysDataSP + "(" +
                    "@parameterEntryIdUser = " + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                    "@parameterSessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                    "@search = " + Utils.valNull(search) + "," +
                    "@first = " + id.ToString(CultureInfo.InvariantCulture) + ")}";
        }

        public static string RowLast(int id, string search = "")
        {
            return "{CALL " + PropertyOwnershipChangeTo.SysDataSP + "(" +
                    "@parameterEntryIdUser = " + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                    "@parameterSessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                    "@search = " + Utils.valNull(search) + "," +
                    "@last = " + id.ToString(CultureInfo.InvariantCulture) + ")}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "{CALL " + PropertyOwnershipChangeTo.SysDataSP + "(" +
                    "@parameterEntryIdUser = " + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                    "@parameterSessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                    "@search = " + Utils.valNull(search) + "," +
                    "@previous = " + id.ToString(CultureInfo.InvariantCulture) + ")}";
        }
        
        public static string RowNext(int id, string search = "")
        {
            return "{CALL " + PropertyOwnershipChangeTo.SysDataSP + "(" +
                    "@parameterEntryIdUser = " + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                    "@parameterSessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "," +
                    "@search = " + Utils.valNull(search) + "," +
                    "@next = " + id.ToString(CultureInfo.InvariantCulture) + ")}";
        }
	}
}
