/*
 * Maps one row of dbo.tbProjectReportCC, which holds three integer foreign keys plus audit and
 * version columns, and turns it into text. ToStringUrlParameters builds a brace-wrapped list of
 * key:value pairs. ToString, ToStringJson and ToStringUrl only strip or replace characters in that
 * output. The three navigation properties load the parent Project, Frequency and Noncorporate rows
 * through DTO queries on first use and keep them per instance. The static methods build EXEC text
 * for the search procedure, prefixed with the current session's user and session values.
 */
using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace ErpWeb.Services.Models
{
    [Table("tbProjectReportCC", Schema = "dbo")]
    public  class ProjectReportCC 
    {
        /// <summary>
        /// A value below 1 leaves EntryID out of the serialized text altogether.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// For all three keys, a value below 1 means no link: the navigation property returns null
        /// and the key is omitted from ToStringUrlParameters.
        /// </summary>
        public int ProjectFK { get; set; }
        public int ReportingFrequencyFK { get; set; }
        public int ReportTo { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Always written by ToStringUrlParameters, even when zero.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        /// <summary>
        /// Static and shared by ALL and every Row method; ProjectReportCC_Search declares its own
        /// copy with the same procedure name.
        /// </summary>
        private static string SysDataSP = "tbProjectReportCC_Search";

        public string _ModelName
        {
            get {  return "ProjectReportCC"; }
        }

        public string _TableName
        {
            get { return "tbProjectReportCC"; }
        }


        /// <summary>
        /// The text ends with a space, so anything appended stays separated from the procedure
        /// name.
        /// </summary>
        public string _SelectSQL
        {
            get { return "EXEC tbProjectReportCC_Select "; }
        }

        /// <summary>
        /// Drops braces and double quotes from ToStringUrlParameters(false), so
        /// {"EntryID":7,"ProjectFK":3,...} becomes EntryID:7,ProjectFK:3,... and SysRef is left
        /// unquoted.
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters(false)
                .Replace("{", "").Replace("}", "")
                .Replace("\"", "")
                ;
        }

        /// <summary>
        /// @"\n" is verbatim, so the replacement targets a literal backslash followed by n, not a
        /// line break; real line breaks matching Environment.NewLine are removed instead, and each
        /// single quote becomes "!!".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents)
                .Replace("{", "").Replace("}", "")
                .Replace("'", "!!")
                .Replace(@"\n", "<br />")
                .Replace(System.Environment.NewLine, "");
        }

        /// <summary>
        /// Each pair ends with a comma except SysRef, which is always last, so no trailing comma
        /// appears. With withParents, each present key is renamed and replaced by the parent
        /// object's own ToStringUrlParameters, nested recursively. Null audit fields are written as
        /// null. Dates use DateTime's default ToString without quotes.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Example with withParents false, EntryID 7, ProjectFK 3, other keys 0, audit fields
            // null, IsDeleted false, SysRowVersion 2 and SysRef null:
            // {"EntryID":7,"ProjectFK":3,"CreatedBy":null,"CreatedOn":null,"UpdatedBy":null,"UpdatedOn":null,"IsDeleted":false,"SysRowVersion":2,"SysRef":""}.
            return "{"
                + (EntryID < 1 ? "" : @"""EntryID"":" + this.EntryID +@",")
                + (ProjectFK < 1 ? "" : 
                      (withParents ? @"""ProjectProjectFK"":" + this.ProjectProjectFK.ToStringUrlParameters(withParents) + @"," :
                                     @"""ProjectFK"":" + this.ProjectFK +@",")
                  )
                + (ReportingFrequencyFK < 1 ? "" :
                      (withParents ? @"""FrequencyReportingFrequencyFK"":" + this.FrequencyReportingFrequencyFK.ToStringUrlParameters(withParents) + @"," :
                                     @"""ReportingFrequencyFK"":" + this.ReportingFrequencyFK +@",")
                  )
                + (ReportTo < 1 ? "" : 
                      (withParents ? @"""NoncorporateReportTo"":" + this.NoncorporateReportTo.ToStringUrlParameters(withParents) + @"," :
                                     @"""ReportTo"":" + this.ReportTo +@",")
                  )
                + ("" + (!CreatedBy.HasValue ? @"""CreatedBy"":null," : @"""CreatedBy"":" + this.CreatedBy + @",")
                )
                +("" + (!CreatedOn.HasValue ? @"""CreatedOn"":null," : @"""CreatedOn"":" + this.CreatedOn + @",")
                )
                + ("" + (!UpdatedBy.HasValue ? @"""UpdatedBy"":null," : @"""UpdatedBy"":" + this.UpdatedBy + @",")
                )
                + ("" + (!UpdatedOn.HasValue ? @"""UpdatedOn"":null," : @"""UpdatedOn"":" + this.UpdatedOn + @",")
                )
                + @"""IsDeleted"":" + this.IsDeleted.ToString().ToLower() + @","
                + @"""SysRowVersion"":" + this.SysRowVersion.ToString() + @","
                + (string.IsNullOrEmpty(this.SysRef) ? @"""SysRef"":""""" : @"""SysRef"":""" + this.SysRef + @"""")
          + "}"
              ;
        }

        /// <summary>
        /// Removing every comma runs the pairs together, as in "EntryID":7"ProjectFK":3. Commas
        /// inside SysRef or a date string are lost as well.
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false)
                .Replace("{", "").Replace("}", "")
                .Replace(",", "");
        }

        [InverseProperty("ProjectReportCCProjectFKs")]
        [ForeignKey("ProjectFK")]
        public virtual Project ProjectProjectFK {
            // On first access with ProjectFK of 1 or more, this runs the query and caches the
            // first row. Later reads reuse the cached Project even if ProjectFK has since changed.
            // If no row came back, the field stays null and the query runs again on the next read.
            get => ProjectFK >= 1  ? _ProjectProjectFK = _ProjectProjectFK ?? DTO.Project_X("SELECT * FROM tbProject WHERE EntryID=" + ProjectFK).FirstOrDefault() : null;
        }
        private Project _ProjectProjectFK = null;
                
        [ForeignKey("ReportingFrequencyFK")]
        [InverseProperty("ProjectReportCCReportingFrequencyFKs")]
        public virtual Frequency FrequencyReportingFrequencyFK {
            // Same load-once pattern as ProjectProjectFK, keyed on ReportingFrequencyFK against
            // tbFrequency.
            get => ReportingFrequencyFK >= 1  ? _FrequencyReportingFrequencyFK = _FrequencyReportingFrequencyFK ?? DTO.Frequency_X("SELECT * FROM tbFrequency WHERE EntryID=" + ReportingFrequencyFK).FirstOrDefault() : null;
        }
        private Frequency _FrequencyReportingFrequencyFK = null;
                
        [ForeignKey("ReportTo")]
        [InverseProperty("ProjectReportCCReportTos")]
        public virtual Noncorporate NoncorporateReportTo {
            // Same load-once pattern, keyed on ReportTo against tbNoncorporate.
            get => ReportTo >= 1  ? _NoncorporateReportTo = _NoncorporateReportTo ?? DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ReportTo).FirstOrDefault() : null;
        }
        private Noncorporate _NoncorporateReportTo = null;
                
        /// <summary>
        /// Produces EXEC tbProjectReportCC_Search sp_Search, N'&lt;user&gt;', N'&lt;session&gt;',
        /// &lt;search&gt;, &lt;pageNo&gt;, &lt;pageSize&gt;. Invariant culture keeps the numbers
        /// free of group separators, so pageNo 2 and pageSize 25 end the text with ", 2, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25 )
        {
                return @"EXEC "+ SysDataSP + @" sp_Search, N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+@"', N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'"
                                + @", " + ErpWeb.Services.MyCode.Utils.valNull(search)
                                + @", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @""
                                + @", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Uses the same prefix as ALL, but the last two arguments are the constant 1 and id, in
        /// the places where ALL puts pageNo and pageSize.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC "+ SysDataSP + @" sp_Search, N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+@"', N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'"
                                + @", " + ErpWeb.Services.MyCode.Utils.valNull(search)
                                + @", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Identical to RowFirst except that the constant is 3.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
                return @"EXEC "+ SysDataSP + @" sp_Search, N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+@"', N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'"
                                + @", " + ErpWeb.Services.MyCode.Utils.valNull(search)
                                + @", 3, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Identical to RowFirst except that the constant is 4.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
                return @"EXEC "+ SysDataSP + @" sp_Search, N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+@"', N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'"
                                + @", " + ErpWeb.Services.MyCode.Utils.valNull(search)
                                + @", 4, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Identical to RowFirst except that the constant is 5.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
                return @"EXEC "+ SysDataSP + @" sp_Search, N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+@"', N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'"
                                + @", " + ErpWeb.Services.MyCode.Utils.valNull(search)
                                + @", 5, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime? Created { get; set; }
        /// <summary>
        /// None of these columns appear in ToStringUrlParameters, so ToString, ToStringJson and
        /// ToStringUrl never show them.
        /// </summary>
        public DateTime? Modified { get; set; }
        public double ProjectLaborCost { get; set; }
        public double ProjectMaterielCost { get; set; }
        public double ProjectServicedCost { get; set; }
        public double ProjectGrandCost { get; set; }
        public double ResourcePriceSuppy { get; set; }
        public double ResourcePriceService { get; set; }
        public double ResourcePriceProduct { get; set; }
        public string Creator { get; set; }
        public int Flag { get; set; }
        public int ID { get; set; }
        public string Modifier { get; set; }
        public string Note { get; set; }
        public string ProjectCode { get; set; }
        public string ProjectName { get; set; }
        public string ResourceCategory { get; set; }
        public string ResourceCategoryName { get; set; }
        public string ResourceItem { get; set; }
        public string ResourceItemName { get; set; }
        public string ResourceItemType { get; set; }
        public string ResourceItemTypeName { get; set; }
        public int ResourceQuantityCount { get; set; }
        public int ResourceQuantityMonCount { get; set; }
        public int ResourceQuantityRest { get; set; }
        public string ResourceQuantityUtil { get; set; }
        public string ResourceType { get; set; }
        public string ResourceTypeName { get; set; }
    }
}
