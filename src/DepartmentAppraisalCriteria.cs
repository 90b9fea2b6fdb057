/*
 * Represents one row of department-level appraisal criteria and turns it into several delimited
 * text forms for transport or search. Its parent Department, Rank and AppraisalCriteria rows are
 * loaded lazily through DTO lookups keyed by the foreign-key values and cached per instance.
 * Static builders produce call text for the stored procedure named by SysDataSP, always prefixed
 * with the session user id and session id, for paged listing or moving to neighbouring rows. The
 * companion search class copies SysDataSP when it is constructed and builds the same kind of call,
 * adding a parameter only for each filter value that is set.
 */
using System.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Table: "dbo.tbDepartmentAppraisalCriteria"
    /// </summary>
	[Table("tbDepartmentAppraisalCriteria", Schema = "dbo")]
    public class DepartmentAppraisalCriteria
    {
        public string _ModelName     { get { return "DepartmentAppraisalCriteria";                        } }
        public string _TableName     { get { return AppraisalCriteria.SysDataSP;     } }
        public string _SelectSQL     { get { return new AppraisalCriteria()._SelectSQL; } }

        /// <summary>
        /// Static and settable, so a change affects every ALL and Row* string built afterwards and
        /// the default of each new search object. Search objects that already exist keep the value
        /// they copied when they were constructed.
        /// </summary>
        public static string SysDataSP { get; set; } = "spDepartmentAppraisalCriteria";

        public int EntryID { get; set; }
        /// <summary>
        /// Non-nullable, so a value below 1 stands for no parent: both the AppraisalCriteria getter
        /// and ToStringUrlParameters treat it as unset.
        /// </summary>
        public int AppraisalCriteriaFK { get; set; }
        public int? DepartmentFK { get; set; }
        public int? RankFK { get; set; }
        public DateTime? EffectiveDate { get; set; }
        public DateTime? LapsedDate { get; set; }
        /// <summary>
        /// For MaxScore and ExpectedPerformance, a value below 1 serializes as an empty value, so 0
        /// and unset look the same in the string forms.
        /// </summary>
        public int MaxScore { get; set; }
        public int ExpectedPerformance { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Written by ToStringUrlParameters even when it is 0, unlike the int fields above.
        /// </summary>
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        public override string ToString()
        {
            // Turns the query-string form into pipe-separated key~value pairs and then renames
            // "CreatedOn~" to "CreatedOn-". Example: "&MaxScore=10굁" becomes "|MaxScore~10굁".
            return ToStringUrlParameters().Replace("&", "|").Replace("=", "~").Replace("CreatedOn~", "CreatedOn-");
        }

        /// <summary>
        /// JSON object
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Defaults to withParents true, so parent rows are nested inside parentheses. The
            // "&bsol" replacement comes after "&" has been turned into "|", so its ampersand
            // survives in the result.
            return ToStringUrlParameters(withParents).Replace("&", "|").Replace("=", "~").Replace("\"", "굀").Replace("'", "굁").Replace("\\", "&bsol");
        }
        
        /// <summary>
        /// To URL Query string
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each scalar field emits "&Name=" followed by its value and a trailing marker, or
            // just "&Name=" when unset. Unset foreign keys are left out completely. With
            // withParents, a set key becomes "&<navigation name>=(...)" holding the parent's own
            // serialization, and reading it triggers the parent's lazy lookup. Dates use
            // DateTime.ToString in the current culture. Example: with EntryID 5 and DepartmentFK
            // null, the text starts "&EntryID=굀EntryID굀:5굁" and has no Department segment. The
            // closing "&FFF_FFF=FFF_FFF" is removed again by ToStringUrl.
            return
"&EntryID="                     + (EntryID < 1 ? "" : ("굀EntryID굀:"                     + EntryID.ToString()                                     +"굁"  ) ) +
(AppraisalCriteriaFK < 1 ? "" : withParents ? "&AppraisalCriteriaAppraisalCriteriaFK=(" + AppraisalCriteriaAppraisalCriteriaFK.ToStringUrlParameters(withParents) + ")" : "&AppraisalCriteriaFK=" + AppraisalCriteriaFK.ToString() + "굁")  +         
(!DepartmentFK.HasValue ? "" : withParents ? "&DepartmentDepartmentFK=(" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + ")" : "&DepartmentFK=" + DepartmentFK.ToString() + "굁")  +         
(!RankFK.HasValue ? "" : withParents ? "&RankRankFK=(" + RankRankFK.ToStringUrlParameters(withParents) + ")" : "&RankFK=" + RankFK.ToString() + "굁")  +         
(!EffectiveDate.HasValue ? "&EffectiveDate="   : "&EffectiveDate="   + EffectiveDate.ToString()                           +"굁"   )   +        
(!LapsedDate.HasValue ? "&LapsedDate="       : "&LapsedDate="       + LapsedDate.ToString()                               +"굁"   )   +        
(MaxScore < 1 ? "&MaxScore=" : "&MaxScore="              + MaxScore.ToString()                             +"굁"   )   +        
(ExpectedPerformance < 1 ? "&ExpectedPerformance=" : "&ExpectedPerformance="       + ExpectedPerformance.ToString()                      +"굁"   )   +        
(!CreatedBy.HasValue ? "&CreatedBy="       : "&CreatedBy="       + CreatedBy.ToString()                                +"굁"   )   + 
(!CreatedOn.HasValue ? "&CreatedOn="       : "굀CreatedOn굀:"       + CreatedOn.ToString()                                    +"굁"   )   +        
(!UpdatedBy.HasValue ? "&UpdatedBy="       : "&UpdatedBy="       + UpdatedBy.ToString()                                +"굁"   )   + 
(!UpdatedOn.HasValue ? "&UpdatedOn="       : "굀UpdatedOn굀:"       + UpdatedOn.ToString()                                    +"굁"   )   + 
"&IsDeleted=굀IsDeleted굀:"                 + IsDeleted.ToString()                                  + "굁"  +
"&SysRowVersion="               + SysRowVersion.ToString()      + "굁" +
(string.IsNullOrEmpty(SysRef)  ? "&SysRef="    : "굀SysRef굀:"    + SysRef  +"굁"  ) +
"&FFF_FFF=FFF_FFF";		
        }

        /// <summary>
        /// To string - only search querystring
        /// </summary>
        public string ToStringUrl()
        {
            // Uses the form without parents and removes every "&", the closing FFF_FFF pair and
            // the leading marker character, while the trailing marker stays. Example:
            // "&MaxScore=10굁" becomes "MaxScore=10굁".
            return
ToStringUrlParameters().Replace("&", "")
.Replace("FFF_FFF=FFF_FFF", "")
.Replace("굀", "");		
        }

        /// <summary>
        /// Returns null without a lookup when DepartmentFK has no value. Otherwise the first read
        /// queries DTO.Department_X and caches the result. A null result is not cached, so the next
        /// read queries again. A cached parent is kept even if DepartmentFK changes later.
        /// </summary>
        [InverseProperty("DepartmentAppraisalCriteriaDepartmentFKs")]
        [ForeignKey("DepartmentFK")]
        public virtual ErpWeb.Services.Models.Department DepartmentDepartmentFK
        {
            get
            {
                if (!DepartmentFK.HasValue) return null;
                if (_DepartmentDepartmentFK == null)
                {
                    _DepartmentDepartmentFK = DTO.Department_X("굀EntryId굀:" + DepartmentFK.ToString()).FirstOrDefault();
                }
                return _DepartmentDepartmentFK;
            }
        } private ErpWeb.Services.Models.Department _DepartmentDepartmentFK;

        /// <summary>
        /// Follows the same lazy pattern as the Department parent, keyed by RankFK and loaded
        /// through DTO.Rank_X.
        /// </summary>
        [InverseProperty("DepartmentAppraisalCriteriaRankFKs")]
        [ForeignKey("RankFK")]
        public virtual Rank RankRankFK
        {
            get
            {
                if (!RankFK.HasValue) return null;
                if (_RankRankFK == null)
                {
                    _RankRankFK = DTO.Rank_X("굀EntryId굀:" + RankFK.ToString()).FirstOrDefault();
                }
                return _RankRankFK;
            }
        } private ErpWeb.Services.Models.Rank _RankRankFK;

        /// <summary>
        /// Follows the same lazy pattern, except that because the key cannot be null, a value below
        /// 1 means no parent.
        /// </summary>
        [InverseProperty("DepartmentAppraisalCriteriaAppraisalCriteriaFKs")]
        [ForeignKey("AppraisalCriteriaFK")]
        public virtual ErpWeb.Services.Models.AppraisalCriteria AppraisalCriteriaAppraisalCriteriaFK
        {
            get
            {
                if (AppraisalCriteriaFK<1) return null;
                if (_AppraisalCriteriaAppraisalCriteriaFK == null)
                {
                    _AppraisalCriteriaAppraisalCriteriaFK = DTO.AppraisalCriteria_X("굀EntryId굀:" + AppraisalCriteriaFK.ToString()).FirstOrDefault();
                }
                return _AppraisalCriteriaAppraisalCriteriaFK;
            }
        } private ErpWeb.Services.Models.AppraisalCriteria _AppraisalCriteriaAppraisalCriteriaFK;

        /// <summary>
        /// Loads detail rows whose DepartmentAppraisalCriteriaFK equals this EntryID. sqlFilter is
        /// appended straight after the id, so it has to begin with its own connector. Example:
        /// EntryID 7 and " AND IsDeleted = 0" give "... = 7 AND IsDeleted = 0".
        /// </summary>
        public async virtual Task<System.Collections.Generic.ICollection<ErpWeb.Services.Models.AppraisalDetails>> AppraisalDetailsDepartmentAppraisalCriteriaFKs(string sqlFilter = "")
        {
            return await DTO.AppraisalDetails("SELECT * FROM [dbo].[tbAppraisalDetails] Where DepartmentAppraisalCriteriaFK  = "+ EntryID.ToString() + sqlFilter);
        }

        /// <summary>
        /// All
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25   )
        {
            // Builds call text for the procedure rather than running it. The user id comes from
            // the session with "0" as the default, the session id goes through
            // SingleQuotesExceptNull and the search goes through valNull. Paging numbers use the
            // invariant culture, so pageNo 2 and pageSize 25 always appear as "2" and "25".
            return
("    dbo." + SysDataSP + 
"  @sysUserEntryId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
", @sysSessionID    = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + 
", @Search         = " + MyCode.Utils.valNull(search) + 
", @pageNo         = " + pageNo.ToString(CultureInfo.InvariantCulture) + 
", @pageSize       = " + pageSize.ToString(CultureInfo.InvariantCulture));
        }
        
        /// <summary>
        /// First|Previous|Next|Last record in db table
        /// </summary>
        public static string RowFirst   (int id, string search = "") { return ("    dbo." + SysDataSP + "  @sysUserEntryId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @sysSessionID    = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search         = " + MyCode.Utils.valNull(search) + ", @FirstRowId    = " + id.ToString(CultureInfo.InvariantCulture)); }
        public static string RowLast    (int id, string search = "") { return ("    dbo." + SysDataSP + "  @sysUserEntryId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @sysSessionID    = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search         = " + MyCode.Utils.valNull(search) + ", @LastRowId     = " + id.ToString(CultureInfo.InvariantCulture)); }
        public static string RowPrevious(int id, string search = "") { return ("    dbo." + SysDataSP + "  @sysUserEntryId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @sysSessionID    = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search         = " + MyCode.Utils.valNull(search) + ", @PreviousRowId = " + id.ToString(CultureInfo.InvariantCulture)); }
        public static string RowNext    (int id, string search = "") { return ("    dbo." + SysDataSP + "  @sysUserEntryId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @sysSessionID    = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search         = " + MyCode.Utils.valNull(search) + ", @NextRowId     = " + id.ToString(CultureInfo.InvariantCulture)); }
    }
    /// <summary>
    /// Search class for DepartmentAppraisalCriteria
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DepartmentAppraisalCriteria_Search
    {
        public DepartmentAppraisalCriteria_Search() { }

        /// <summary>
        /// Set from the static value at construction. The Bind exclusion keeps MVC model binding
        /// from overwriting it with request data.
        /// </summary>
        public string SysDataSP { get; set; } = DepartmentAppraisalCriteria.SysDataSP;

        /// <summary>
        /// Each column has a _1 and a _2 value, passed as separate procedure parameters. A null
        /// value leaves that parameter out of the call entirely.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? AppraisalCriteriaFK_1 { get; set; }
        public int? AppraisalCriteriaFK_2 { get; set; }
        public int? DepartmentFK_1 { get; set; }
        public int? DepartmentFK_2 { get; set; }
        public int? RankFK_1 { get; set; }
        public int? RankFK_2 { get; set; }
        public DateTime? EffectiveDate_1 { get; set; }
        public DateTime? EffectiveDate_2 { get; set; }
        public DateTime? LapsedDate_1 { get; set; }
        public DateTime? LapsedDate_2 { get; set; }
        public int? MaxScore_1 { get; set; }
        public int? MaxScore_2 { get; set; }
        public int? ExpectedPerformance_1 { get; set; }
        public int? ExpectedPerformance_2 { get; set; }

        public string Search()
        {
            // Starts with the same session parameters as ALL, then appends ",@Name = value" only
            // for the filters that are set. Integers go through valNull with true, while dates are
            // first converted by ToDateString. Example: if only MaxScore_1 is set, the session
            // parameters are followed by a single ",@MaxScore_1 = ..." entry. The final empty
            // string adds nothing.
            return
                
"     dbo." + SysDataSP + 
"   @sysUserEntryId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
"  ,@sysSessionID    = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + 
(EntryID_1==null?"" : "  ,@EntryID_1 = "                + MyCode.Utils.valNull(EntryID_1.ToString(), true))  +
(EntryID_2==null?"" : "  ,@EntryID_2 = "                + MyCode.Utils.valNull(EntryID_2.ToString(), true))  +
(AppraisalCriteriaFK_1==null?"" : "  ,@AppraisalCriteriaFK_1 = "    + MyCode.Utils.valNull(AppraisalCriteriaFK_1.ToString(), true))  +
(AppraisalCriteriaFK_2==null?"" : "  ,@AppraisalCriteriaFK_2 = "    + MyCode.Utils.valNull(AppraisalCriteriaFK_2.ToString(), true))  +
(DepartmentFK_1==null?"" : "  ,@DepartmentFK_1 = "           + MyCode.Utils.valNull(DepartmentFK_1.ToString(), true))  +
(DepartmentFK_2==null?"" : "  ,@DepartmentFK_2 = "           + MyCode.Utils.valNull(DepartmentFK_2.ToString(), true))  +
(RankFK_1==null?"" : "  ,@RankFK_1 = "                 + MyCode.Utils.valNull(RankFK_1.ToString(), true))  +
(RankFK_2==null?"" : "  ,@RankFK_2 = "                 + MyCode.Utils.valNull(RankFK_2.ToString(), true))  +
(EffectiveDate_1==null?"" : "  ,@EffectiveDate_1 = "         + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EffectiveDate_1)))  +
(EffectiveDate_2==null?"" : "  ,@EffectiveDate_2 = "         + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EffectiveDate_2)))  +
(LapsedDate_1==null?"" : "  ,@LapsedDate_1 = "             + MyCode.Utils.valNull(MyCode.Utils.ToDateString(LapsedDate_1)))  +
(LapsedDate_2==null?"" : "  ,@LapsedDate_2 = "             + MyCode.Utils.valNull(MyCode.Utils.ToDateString(LapsedDate_2)))  +
(MaxScore_1==null?"" : "  ,@MaxScore_1 = "               + MyCode.Utils.valNull(MaxScore_1.ToString(), true))  +
(MaxScore_2==null?"" : "  ,@MaxScore_2 = "               + MyCode.Utils.valNull(MaxScore_2.ToString(), true))  +
(ExpectedPerformance_1==null?"" : "  ,@ExpectedPerformance_1 = "    + MyCode.Utils.valNull(ExpectedPerformance_1.ToString(), true))  +
(ExpectedPerformance_2==null?"" : "  ,@ExpectedPerformance_2 = "    + MyCode.Utils.valNull(ExpectedPerformance_2.ToString(), true))  +
"";
        }
    }
}
