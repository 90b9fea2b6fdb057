/*
 * Maps a row of the dbo.tbResourceType table and builds SQL text and query-string forms from it.
 * ToStringUrlParameters is the single source for every string form: ToString, ToStringJson and
 * ToStringUrl each take its output and strip or convert its &amp; and null=null markers in their
 * own way. The static builders return exec statements for the procedure held in the shared
 * SysDataSP. Each statement starts with the session user id and the session id.
 * MeetingResourceResourceTypeFKs runs a joined SELECT through MyCode.SQL for rows whose
 * ResourceTypeFK equals this EntryID.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbResourceType", Schema = "dbo")]
    public partial class ResourceType
    {

        public ResourceType()
        {
        }


        /// <summary>
        /// Static, so one assignment changes the procedure name for every ResourceType builder; the
        /// private getter lets callers set it but only this class read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spSysData";

        public string _ModelName
        {
            get { return "ResourceType"; }
        }

        public string _TableName
        {
            get { return "tbResourceType"; }
        }

        /// <summary>
        /// Names spSysData directly rather than reading SysDataSP, so changing SysDataSP leaves
        /// this text unchanged.
        /// </summary>
        public string _SelectSQL
        {
            get { return "exec spSysData 'ALL', '1', '1'"; }
        }

        /// <summary>
        /// Example: EntryID 5, ResourceTypeName Room, IsDeleted false, SysRowVersion 7 and no audit
        /// values give
        /// null=null&amp;EntryID=5&amp;ResourceTypeName=Room&amp;IsDeleted=False&amp;SysRowVersion=7
        /// once every &amp;amp; marker is dropped; null=null stays because no &amp; precedes it.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&null=null", "").Replace("amp;null=null", "null=null").Replace("&amp;", "");
        }

        /// <summary>
        /// Turns each &amp;amp; marker into a plain &amp;, so the same example comes out with runs
        /// such as &amp;&amp;&amp;IsDeleted between fields.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&null=null", "").Replace("amp;null=null", "null=null").Replace("&nbsp;", " ").Replace("&amp;", "&").Replace("&quot;", "%22");
        }

        /// <summary>
        /// EntryID appears only when at least 1, text fields only when non-empty and nullable
        /// fields only when set, while IsDeleted and SysRowVersion are always written. Values go in
        /// unescaped, with dates in current-culture format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
             + "null=null"
             + ((EntryID >= 1) ? ("&EntryID=" + EntryID.ToString() + "&amp;") : "")
             + ((string.IsNullOrEmpty(ResourceTypeName)) ? "" : ("&ResourceTypeName=" + ResourceTypeName + "&amp;"))
             + ((!CreatedBy.HasValue)      ? "" : ("&CreatedBy="      + CreatedBy.ToString()      + "&amp;"))
             + ((!CreatedOn.HasValue)      ? "" : ("&CreatedOn="      + CreatedOn.ToString()      + "&amp;"))
             + ((!UpdatedBy.HasValue)      ? "" : ("&UpdatedBy="      + UpdatedBy.ToString()      + "&amp;"))
             + ((!UpdatedOn.HasValue)      ? "" : ("&UpdatedOn="      + UpdatedOn.ToString()      + "&amp;"))
             + "&amp;"
             + "&IsDeleted="           + IsDeleted.ToString()
             + "&amp;&amp;&amp;"
             + "&SysRowVersion="       + SysRowVersion.ToString()
             + "&amp;&amp;&amp;&amp;&amp;&amp;&amp;&amp;&amp;"
             + "";
        }

        /// <summary>
        /// Removes null=null, then runs of three &amp;amp; markers, then single ones, so the
        /// example becomes
        /// &amp;EntryID=5&amp;ResourceTypeName=Room&amp;IsDeleted=False&amp;SysRowVersion=7 with a
        /// leading &amp;.
        /// </summary>
        public string ToStringUrl()
        {
            return ""
             + (ToStringUrlParameters(false).Replace("null=null", "").Replace("&amp;&amp;&amp;", "").Replace("&amp;", ""))
             + "";
        }




        public virtual async Task<ICollection<MeetingResource>> MeetingResourceResourceTypeFKs(string sqlFilter = "")
        {
            // The key condition always comes first. EntryID 3 with filter x = 1 gives WHERE
            // tbMeetingResource.ResourceTypeFK = 3 AND (x = 1), so the later emptiness check
            // always keeps the clause.
            sqlFilter = " WHERE tbMeetingResource.ResourceTypeFK = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ((string.IsNullOrEmpty(sqlFilter)) ? "" : (" AND (" + sqlFilter + ")"));
            var list = (List<MeetingResource>)MyCode.SQL.SelectTypeList((new MeetingResource()).GetType(),
                "SELECT tbMeetingResource.* FROM tbMeetingResource" +
                " INNER JOIN tbResourceType ON tbResourceType.EntryID = tbMeetingResource.ResourceTypeFK" +
                ((string.IsNullOrEmpty(sqlFilter)) ? "" : sqlFilter) + "",
                this.GetType());
            return list;
        }

        /// <summary>
        /// pageNo and pageSize are written in invariant culture as the fourth and fifth arguments;
        /// the session values go inside single quotes unchanged.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', "
                + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The four row builders differ only in the fourth argument, here -1, elsewhere 1, -2 or 2,
        /// and pass the row id where ALL passes the page size.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', "
                + Utils.valNull(search) + ", -1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', "
                + Utils.valNull(search) + ", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', "
                + Utils.valNull(search) + ", -2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', "
                + Utils.valNull(search) + ", 2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }





        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string ResourceTypeName { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        // Columns BusinessLogic.ContractAwardee-PhaseType.cs reads on ResourceType.
        public int Iid { get; set; }
        public bool IsPopup { get; set; }
        public string MailerBaseUrl { get; set; }
        public string RequestUrl { get; set; }
        public string TestAppReplAt { get; set; }
        public string TestAppUrl { get; set; }
    }
}
