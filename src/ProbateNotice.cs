/*
 * Maps one row of tbProbateNotice to an entity and renders it as JSON-like text for URLs and
 * scripts. It lazily loads its three parent rows by id and builds exec command strings for one
 * shared stored procedure that serves paged lists and record-to-record navigation. All text output
 * comes from ToStringUrlParameters, and ToString, ToStringJson and ToStringUrl only post-process
 * it. With withParents set, rendering reads the navigation properties, which query on first access
 * and cache the result. The procedure name is one static field shared by every instance and by the
 * static builders, so setting it changes all later commands process-wide.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbProbateNotice", Schema = "dbo")]
    public class ProbateNotice
    {        
        public ProbateNotice()
        {
        }

        public int EntryID { get; set; }
        public int ProbateFK { get; set; }
        public DateTime DatePublished { get; set; }
        public int NewsPaperFK { get; set; }
        public int ProbateAttachmentFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        private static string sysDataSP = "_Galviria_Data_PROBATE_NOTICE";

        /// <summary>
        /// The setter is public and the getter private, so outside code can change the procedure
        /// name but cannot read it back.
        /// </summary>
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        public string _ModelName => "ProbateNotice";
        public string _TableName => "tbProbateNotice";
        public string _SelectSQL => SysDataSP;

        public override string ToString()
        {
            // Turns double quotes into single quotes, drops "fld_" and removes every space,
            // including spaces inside values such as the date text; "EntryID" :5 becomes
            // 'EntryID':5.
            return this.ToStringUrlParameters(withParents: false).Replace(@"""", "\'").Replace("fld_", "").Replace(" ", "") + "";
        }

        public string ToStringJson(bool withParents = true)
        {
            // Backslashes are escaped before backticks and "${", so the escapes added for those
            // are not doubled; the result can sit inside a JavaScript template literal. Spaces are
            // kept here.
            return (this.ToStringUrlParameters(withParents).Replace(@"""", "\'").Replace("fld_", "") + "").Replace(@"\", @"\\").Replace(@"`", @"\`").Replace(@"${", @"$\{");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every fragment ends in a comma, so the text always closes with ",}"; an EntryID
            // below 1 leaves just that comma.
            string s = "{";
            s += (EntryID < 1 ? "" : "\"EntryID\" :" + EntryID).ToString() + ",";
            // A key below 1 is left out entirely, comma included. With withParents and a loaded
            // parent, the parent's own rendering is nested, recursing with the same flag;
            // otherwise ProbateFK 7 gives "ProbateFK" :7,.
            s += (ProbateFK < 1 ? "" : withParents && ProbateProbateFK != null ? "\"ProbateFK\" : " + ProbateProbateFK.ToStringUrlParameters(withParents) + "," : "\"ProbateFK\" :" + ProbateFK + ",").ToString();
            // DateTime.ToString() without a format uses the current culture, so the date text
            // varies with the server's culture.
            s += "\"DatePublished\":" + "\"" + DatePublished.ToString() + "\",";
            s += (NewsPaperFK < 1 ? "" : withParents && NewsPaperNewsPaperFK != null ? "\"NewsPaperFK\" : " + NewsPaperNewsPaperFK.ToStringUrlParameters(withParents) + "," : "\"NewsPaperFK\" :" + NewsPaperFK + ",").ToString();
            s += (ProbateAttachmentFK < 1 ? "" : withParents && ProbateAttachmentProbateAttachmentFK != null ? "\"ProbateAttachmentFK\" : " + ProbateAttachmentProbateAttachmentFK.ToStringUrlParameters(withParents) + "," : "\"ProbateAttachmentFK\" :" + ProbateAttachmentFK + ",").ToString();
            // A null audit value renders as an unquoted null; otherwise the value is quoted, even
            // the integer ids.
            s += (!this.CreatedBy.HasValue ? "\"CreatedBy\" : null" : "\"CreatedBy\" : \"" + this.CreatedBy.ToString() + "\"") + ",";
            s += (!this.CreatedOn.HasValue ? "\"CreatedOn\" : null" : "\"CreatedOn\" : \"" + this.CreatedOn.ToString() + "\"") + ",";
            s += (!this.UpdatedBy.HasValue ? "\"UpdatedBy\" : null" : "\"UpdatedBy\" : \"" + this.UpdatedBy.ToString() + "\"") + ",";
            s += (!this.UpdatedOn.HasValue ? "\"UpdatedOn\" : null" : "\"UpdatedOn\" : \"" + this.UpdatedOn.ToString() + "\"") + ",";
            // Lower-cased so the value reads as true or false.
            s += "\"IsDeleted\":" + this.IsDeleted.ToString().ToLower() + ",";
            s += "\"SysRowVersion\":" + this.SysRowVersion.ToString() + ",";
            // Omitted when null or empty, but the trailing comma is still added.
            s += "" + (string.IsNullOrEmpty(this.SysRef) ? "" : "\"SysRef\" : \"" + this.SysRef + "\"") + ",";
            s += "}";
            return s;
        }

        public string ToStringUrl()
        {
            // Removes the braces and all spaces, leaving comma-separated pairs with their quotes.
            return this.ToStringUrlParameters(withParents: false).Replace("{", "").Replace("}", "").Replace(" ", "") + "";
        }

        #region Relationships / Navigation ... Including LookUp Relationships
        [ForeignKey("ProbateFK")]
        [InverseProperty("ProbateNoticeProbateFKs")]
        public virtual Probate ProbateProbateFK
        {
            // An id below 1 returns null without a query. The first read loads the non-deleted row
            // and caches it. If no row matches, the cache stays null and every later read queries
            // again. Changing ProbateFK after a load keeps the old cached parent.
            get { if (ProbateFK >= 1) { if (probate == null) { probate = DTO.Probate_X($"SELECT * FROM tbProbate WHERE IsDeleted = 0 AND EntryID = {this.ProbateFK.ToString()}").FirstOrDefault(); return probate; } else return probate; } else return null; }
        }
        Probate probate;

        [ForeignKey("NewsPaperFK")]
        [InverseProperty("ProbateNoticeNewsPaperFKs")]
        public virtual NewsPaper NewsPaperNewsPaperFK
        {
            // Uses the same lazy, cached load as the Probate parent, keyed on NewsPaperFK.
            get { if (NewsPaperFK >= 1) { if (newsPaper == null) { newsPaper = DTO.NewsPaper_X($"SELECT * FROM tbNewsPaper WHERE IsDeleted = 0 AND EntryID = {this.NewsPaperFK.ToString()}").FirstOrDefault(); return newsPaper; } else return newsPaper; } else return null; }
        }
        NewsPaper newsPaper;

        [ForeignKey("ProbateAttachmentFK")]
        [InverseProperty("ProbateNoticeProbateAttachmentFKs")]
        public virtual ProbateAttachment ProbateAttachmentProbateAttachmentFK
        {
            // Uses the same lazy, cached load, keyed on ProbateAttachmentFK.
            get { if (ProbateAttachmentFK >= 1) { if (probateAttachment == null) { probateAttachment = DTO.ProbateAttachment_X($"SELECT * FROM tbProbateAttachment WHERE IsDeleted = 0 AND EntryID = {this.ProbateAttachmentFK.ToString()}").FirstOrDefault(); return probateAttachment; } else return probateAttachment; } else return null; }
        }
        ProbateAttachment probateAttachment;

        #endregion //Relationships

        #region SPs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Argument order is mode, session user id, session id, search passed through
            // Utils.valNull, then page number and size. Page 2 of 25 ends the command with
            // ",2,25"; the invariant culture keeps the digits plain.
            return @"exec " + SysDataSP + @" 'ALL','" + Utils.GetSessionValue(Sessions.UserEntryID) + @"','" + Utils.GetSessionValue(Sessions.SessionID) + @"'," + Utils.valNull(search) + "," + pageNo.ToString(CultureInfo.InvariantCulture) + "," + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext differ only in the mode keyword and pass id
        /// last as the reference row.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" 'FIRST','" + Utils.GetSessionValue(Sessions.UserEntryID) + @"','" + Utils.GetSessionValue(Sessions.SessionID) + @"'," + Utils.valNull(search) + @"," + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" 'LAST','" + Utils.GetSessionValue(Sessions.UserEntryID) + @"','" + Utils.GetSessionValue(Sessions.SessionID) + @"'," + Utils.valNull(search) + @"," + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" 'PREVIOUS','" + Utils.GetSessionValue(Sessions.UserEntryID) + @"','" + Utils.GetSessionValue(Sessions.SessionID) + @"'," + Utils.valNull(search) + @"," + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return @"exec " + SysDataSP + @" 'NEXT','" + Utils.GetSessionValue(Sessions.UserEntryID) + @"','" + Utils.GetSessionValue(Sessions.SessionID) + @"'," + Utils.valNull(search) + @"," + id.ToString(CultureInfo.InvariantCulture);
        }
    }
        #endregion

}
