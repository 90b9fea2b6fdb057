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

    #if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
    [Table("tbPropertyOwnershipChangeFrom", Schema = "dbo")]
    #endif
    public partial class PropertyOwnershipChangeFrom
    {
        #if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
        public int EntryID { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
        public int PropertyOwnershipChange { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
        public int OwnerFK { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
        public decimal? OwnershipInterestPercent { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
        public int? CreatedBy { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
        public DateTime? CreatedOn { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
        public int? UpdatedBy { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
        public DateTime? UpdatedOn { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
        public bool IsDeleted { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
        public long SysRowVersion { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
        public string SysRef { get; set; }
        #endif

        #if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
        private Customer _CustomerOwnerFK;
        #endif

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyOwnershipChangeFrom"/> class.
        /// </summary>
        #if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
        public PropertyOwnershipChangeFrom()
        {
        }
        #endif

        private static string _SysDataSP = "[dbo].[sdPropertyOwnershipChangeFrom]";

        /// <summary>
        /// Name of the model.
        /// </summary>
        #if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
        public string _ModelName { get { return "PropertyOwnershipChangeFrom"; } }
        #endif


        /// <summary>
        /// Name of the table.
        /// </summary>
        #if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
        public string _TableName { get { return "tbPropertyOwnershipChangeFrom"; } }
        #endif

        /// <summary>
        /// Select statement for the rows that are not deleted.
        /// </summary>
        #if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbPropertyOwnershipChangeFrom] WHERE (isnull(IsDeleted, 0) = 0)"; } }
        #endif
 
        /// <summary>
        /// ToString
        /// </summary>
        #if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("%26", "&").Replace("%3F", "?").Replace(";", "");
        }
        #endif

        /// <summary>
        /// ToStringJson
        /// </summary>
        #if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("%26", "&").Replace("%3F", "?").Replace("%27", "\'").Replace("%25", "%").Replace("\'null\'", "null");
        }
        #endif

		/// <summary>
		/// ToStringUrlParameters
		/// </summary>
		#if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
		public string ToStringUrlParameters(bool withParents = false)
		{
            return "?" + 
                "EntryID=" + ((this.EntryID >= 1) ? this.EntryID.ToString() : "") + ";" +
                "PropertyOwnershipChange=" + ((this.PropertyOwnershipChange >= 1) ? this.PropertyOwnershipChange.ToString() : "") + ";" +
                ((this.OwnerFK < 1) ? "" : (withParents ? "OwnerFK=$CustomerOwnerFK_" + this.CustomerOwnerFK.ToStringUrlParameters(withParents) + "$;" : "OwnerFK=" + this.OwnerFK.ToString() + ";")) +
                "OwnershipInterestPercent=" + ((this.OwnershipInterestPercent == null) ? "" : this.OwnershipInterestPercent.ToString()) + ";" +
                "CreatedBy=" + ((this.CreatedBy == null) ? "" : this.CreatedBy.ToString()) + ";" +
                "CreatedOn=" + ((this.CreatedOn == null) ? "" : this.CreatedOn.ToString()) + ";" +
                "UpdatedBy=" + ((this.UpdatedBy == null) ? "" : this.UpdatedBy.ToString()) + ";" +
                "UpdatedOn=" + ((this.UpdatedOn == null) ? "" : this.UpdatedOn.ToString()) + ";" +
                "IsDeleted=" + this.IsDeleted + ";" +
                "SysRowVersion=" + this.SysRowVersion + ";" +
                "SysRef=" + ((string.IsNullOrEmpty(this.SysRef)) ? "" : this.SysRef) + ";" +
                "%3F";
		}
		#endif
		
		/// <summary>
		/// ToStringUrl
		/// </summary>
		#if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
		public string ToStringUrl()
		{
            return this.ToStringUrlParameters().Replace("?", "").Replace("%3F", "").Replace(";", "");
		}
		#endif

        #if REPEAT // built in PropertyOwnershipChangeFrom.Mapped.cs
        [ForeignKey("OwnerFK")]
        [InverseProperty("PropertyOwnershipChangeFromOwnerFKs")]
        public virtual Customer CustomerOwnerFK
        {
            get
            {
                if (this.OwnerFK >= 1) return this._CustomerOwnerFK ?? (this._CustomerOwnerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.OwnerFK.ToString()).FirstOrDefault());
                return null;
            }
        }
        #endif

        /// <summary>
        /// SysDataSP is used to fetch the data from the database.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "{CALL " + PropertyOwnershipChangeFrom.SysDataSP + "(" +
                    "@parameterEntryIdUser = " + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                    "@parameterSessionId = '" + Utils.GetSessionValue(Sessions.SessionID) + "'," +
                    "@search = " + Utils.valNull(search) + "," +
                    "@pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + "," +
                    "@pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) + ")}";
        }
        
        public static string RowFirst(int id, string search = "")
        {
            return "{CALL " + PropertyOwnershipChangeFrom.SysDataSP + "(" +
                    "@parameterEntryIdUser = " + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                    "@parameterSessionId = '" + Utils.GetSessionValue(Sessions.SessionID) + "'," +
                    "@search = " + Utils.valNull(search) + "," +
                    "@first = " + id.ToString(CultureInfo.InvariantCulture) + ")}";
        }

        public static string RowLast(int id, string search = "")
        {
            return "{CALL " + PropertyOwnershipChangeFrom.SysDataSP + "(" +
                    "@parameterEntryIdUser = " + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                    "@parameterSessionId = '" + Utils.GetSessionValue(Sessions.SessionID) + "'," +
                    "@search = " + Utils.valNull(search) + "," +
                    "@last = " + id.ToString(CultureInfo.InvariantCulture) + ")}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "{CALL " + PropertyOwnershipChangeFrom.SysDataSP + "(" +
                    "@parameterEntryIdUser = " + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                    "@parameterSessionId = '" + Utils.GetSessionValue(Sessions.SessionID) + "'," +
                    "@search = " + Utils.valNull(search) + "," +
                    "@previous = " + id.ToString(CultureInfo.InvariantCulture) + ")}";
        }
        
        public static string RowNext(int id, string search = "")
        {
            return "{CALL " + PropertyOwnershipChangeFrom.SysDataSP + "(" +
                    "@parameterEntryIdUser = " + Utils.GetSessionValue(Sessions.UserEntryID) + "," +
                    "@parameterSessionId = '" + Utils.GetSessionValue(Sessions.SessionID) + "'," +
                    "@search = " + Utils.valNull(search) + "," +
                    "@next = " + id.ToString(CultureInfo.InvariantCulture) + ")}";
        }
	}
}
