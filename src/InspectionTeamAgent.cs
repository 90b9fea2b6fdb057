using System.Linq;
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in InspectionTeamAgent.Mapped.cs
    [Table("tbInspectionTeamAgent", Schema = "dbo")]
    #endif
    public partial class InspectionTeamAgent    // A.K.A. InspectionTeamAgentModel
    {
        #if REPEAT // built in InspectionTeamAgent.Mapped.cs
        public string _ModelName      { get { return "Services.Models.InspectionTeamAgentModel"; } }
        public string _TableName      { get { return "tbInspectionTeamAgent"; } }
        public string _SelectSQL      { get { return "tbInspectionTeamAgents.* "; } }
        #endif

        public override string ToString()
        {
            // Strips every ampersand after normalising, so fields run together with no separator,
            // e.g. "?EntryID=5&InspectionFK=7&" becomes "?EntryID=5InspectionFK=7".
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("?&", "?").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)   // For use when serializing this Model object to a JSON string
        {
            // Escapes quotes and angle brackets as HTML entities so the text can sit inside a JSON
            // string or markup; the "<null>" markers come out as "&lt;null&gt;".
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("?&", "?").Replace("\"", "&quot;").Replace(">", "&gt;").Replace("<", "&lt;");
        }

        /// <summary>
        /// Builds a query-string style description of the record. With withParents true, each
        /// linked record with a key of 1 or more is expanded in place under a prefix such as
        /// "InspectionInspectionFK.", which loads that record from the database. A missing SysRef
        /// adds no ampersand of its own, so the string always ends with one or two ampersands.
        /// </summary>
        #if REPEAT // built in InspectionTeamAgent.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID >= 1 ? "EntryID=" + EntryID + "&" : "") +
                (InspectionFK < 1 ? "" : withParents ? "InspectionInspectionFK." + InspectionInspectionFK.ToStringUrlParameters(withParents) + "&" : "InspectionFK=" + InspectionFK + "&") +
                (CustomerFK < 1 ? "" : withParents ? "CustomerCustomerFK." + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : "CustomerFK=" + CustomerFK + "&") +
                (!DateStarted.HasValue ? "DateStarted=<null>&" : "DateStarted=" + DateStarted + "&") +
                (!DateEnded.HasValue ? "DateEnded=<null>&" : "DateEnded=" + DateEnded + "&") +
                "IsTeamLeader=" + IsTeamLeader + "&" +
                (!CreatedBy.HasValue ? "CreatedBy=<null>&" : "CreatedBy=" + CreatedBy + "&") +
                (!CreatedOn.HasValue ? "CreatedOn=<null>&" : "CreatedOn=" + CreatedOn + "&") +
                (!UpdatedBy.HasValue ? "UpdatedBy=<null>&" : "UpdatedBy=" + UpdatedBy + "&") +
                (!UpdatedOn.HasValue ? "UpdatedOn=<null>&" : "UpdatedOn=" + UpdatedOn + "&") +
                "IsDeleted=" + IsDeleted + "&" +
                "SysRowVersion=" + SysRowVersion + "&" +
                (string.IsNullOrEmpty(SysRef) ? "SysRef=<null>" : "SysRef=" + SysRef + "&") + "&";
        }
        #endif
        public string ToStringUrl()
        {
            // Removes "?" and "&", so "?EntryID=5&IsDeleted=False&" turns into
            // "EntryID=5IsDeleted=False".
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        /// <summary>
        /// Loads the inspection on first access and caches it in the backing field; a key below 1
        /// gives null without a query. Indexing [0] throws when the query returns no rows, and the
        /// cache is kept even if InspectionFK changes later.
        /// </summary>
        #if REPEAT // built in InspectionTeamAgent.Mapped.cs
        [InverseProperty("InspectionTeamAgentInspectionFKs")]
        [ForeignKey("InspectionFK")]
        public virtual Inspection InspectionInspectionFK { get { return InspectionFK < 1 ? null : _InspectionInspectionFK ?? (_InspectionInspectionFK = DTO.Inspection_X(Inspection.cSelectSql + InspectionFK).FirstOrDefault()); } }
        private Inspection _InspectionInspectionFK;
        #endif

        /// <summary>
        /// Same lazy load and cache as the inspection, keyed on CustomerFK; an empty result throws
        /// on [0].
        /// </summary>
        #if REPEAT // built in InspectionTeamAgent.Mapped.cs
        [InverseProperty("InspectionTeamAgentCustomerFKs")]
        [ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK { get { return CustomerFK < 1 ? null : _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X(Customer.cSelectSql + CustomerFK).FirstOrDefault()); } }
        private Customer _CustomerCustomerFK;
        #endif

        /// <summary>
        /// Builds the argument list for the data stored procedure, scoped to the current session
        /// user. Page numbers are written with the invariant culture so the digits never pick up
        /// culture-specific formatting.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                "SysDataSP = " + SysDataSP +
                ", UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ",\r\n\tSearch = " + Utils.valNull(search) +
                ", PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Each of the four row-stepping builders passes the current record id under its own
        /// parameter name, which tells the procedure which way to move within the filtered set.
        /// </summary>
        #if REPEAT // built in InspectionTeamAgent.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return
                "SysDataSP = " + SysDataSP +
                ", UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ",\r\n\tSearch = " + Utils.valNull(search) +
                ", RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in InspectionTeamAgent.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return
                "SysDataSP = " + SysDataSP +
                ", UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ",\r\n\tSearch = " + Utils.valNull(search) +
                ", RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in InspectionTeamAgent.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return
                "SysDataSP = " + SysDataSP +
                ", UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ",\r\n\tSearch = " + Utils.valNull(search) +
                ", RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in InspectionTeamAgent.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return
                "SysDataSP = " + SysDataSP +
                ", UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ",\r\n\tSearch = " + Utils.valNull(search) +
                ", RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        public string AgentCompanyName { get; set; }
        public string AgentName { get; set; }
        public string DelegateIDNumber { get; set; }
        public DateTime ExpiryDate { get; set; }
        public int Id { get; set; }
        public int InspectionInformationId { get; set; }
        public string PermitName { get; set; }
        public DateTime? PermitValidityTime { get; set; }
        public string TheBusinessAddress { get; set; }
        public string AgentContactPhone { get; set; }
        public string CompanyRemark { get; set; }
    }
    public partial class InspectionTeamAgent_Search
    {
        public InspectionTeamAgent_Search() { }
        /// <summary>
        /// Only filters that have a value are sent; a _2 value is sent under its own name and is
        /// most likely the upper bound of a range started by _1. Dates go through
        /// Utils.ToDateString, while ids and the flag go through valNull with the extra true
        /// argument.
        /// </summary>
        public string Search()
        {
            return
                "SysDataSP = " + SysDataSP +
                ", UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (!EntryID_1.HasValue ? "" : ",\r\n\tEntryID = " + Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : ", EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                (!InspectionFK_1.HasValue ? "" : ",\r\n\tInspectionFK = " + Utils.valNull(InspectionFK_1.ToString(), true)) +
                (!InspectionFK_2.HasValue ? "" : ", InspectionFK_2 = " + Utils.valNull(InspectionFK_2.ToString(), true)) +
                (!CustomerFK_1.HasValue ? "" : ",\r\n\tCustomerFK = " + Utils.valNull(CustomerFK_1.ToString(), true)) +
                (!CustomerFK_2.HasValue ? "" : ", CustomerFK_2 = " + Utils.valNull(CustomerFK_2.ToString(), true)) +
                (!DateStarted_1.HasValue ? "" : ",\r\n\tDateStarted = " + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
                (!DateStarted_2.HasValue ? "" : ", DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
                (!DateEnded_1.HasValue ? "" : ",\r\n\tDateEnded = " + Utils.valNull(Utils.ToDateString(DateEnded_1))) +
                (!DateEnded_2.HasValue ? "" : ", DateEnded_2 = " + Utils.valNull(Utils.ToDateString(DateEnded_2))) +
                (!IsTeamLeader_1.HasValue ? "" : ",\r\n\tIsTeamLeader = " + Utils.valNull(IsTeamLeader_1.ToString(), true))
                ;
        }
    }
}
