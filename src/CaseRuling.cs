/*
 * Maps one row of dbo.tbCaseRuling: a ruling on a judicial case, optionally tied to a case filing,
 * given by a case judge, with created/updated audit fields and a deleted flag. Navigation
 * properties load their parent row through DTO query helpers the first time they are read, then
 * cache it. ToStringUrlParameters builds a query-string-like text, and ToString, ToStringJson and
 * ToStringUrl reshape it by plain text replacement. Static members build "Exec" text for the
 * procedure in SysDataSP for paging and first/last/previous/next row navigation, and the async
 * methods fetch child rows whose CaseRulingFK equals EntryID.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbCaseRuling", Schema = "dbo")]
    public class CaseRuling
    {
        /// <summary>
        /// Identity key filled by the database; an unsaved instance holds 0, which
        /// ToStringUrlParameters skips because it only writes values of 1 or more.
        /// </summary>
        private int _EntryID;
        [Display(Name = "Id")]
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }

        /// <summary>
        /// Required parent key; being a plain int, 0 stands for "not set", which makes
        /// JudicialCaseJudicialCaseFK return null without querying.
        /// </summary>
        private int _JudicialCaseFK;
        [Display(Name = "Judicial Case")]
        [ForeignKey("JudicialCaseJudicialCaseFK")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int JudicialCaseFK
        {
            get { return _JudicialCaseFK; }
            set { _JudicialCaseFK = value; }
        }

        /// <summary>
        /// Optional filing key; null means the ruling has no filing, so its navigation returns null
        /// and serialization leaves the field out.
        /// </summary>
        private int? _CaseFilingFK;
        [Display(Name = "Case Filing")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CaseFilingFK
        {
            get { return _CaseFilingFK; }
            set { _CaseFilingFK = value; }
        }

        private int _RulingBy;
        [Display(Name = "Ruling By")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int RulingBy
        {
            get { return _RulingBy; }
            set { _RulingBy = value; }
        }

        private bool _IsMajorityRuling;
        [Required]
        [Display(Name = "Majority Ruling?")]
        public bool IsMajorityRuling
        {
            get { return _IsMajorityRuling; }
            set { _IsMajorityRuling = value; }
        }

        private int? _CreatedBy;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        private DateTime? _CreatedOn;
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }

        private int? _UpdatedBy;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }

        private DateTime? _UpdatedOn;
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }

        private bool _IsDeleted;
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }

        /// <summary>
        /// Rendered as a hidden input so the value travels through edit forms, and it is always
        /// written by ToStringUrlParameters.
        /// </summary>
        private long _SysRowVersion;
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }

        /// <summary>
        /// Limited to 150 characters; a null or empty value is serialized as the bare zNull marker.
        /// </summary>
        private string _SysRef;
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef
        {
            get { return _SysRef; }
            set { _SysRef = value; }
        }

        private JudicialCase _JudicialCaseJudicialCaseFK;
        [InverseProperty("CaseRulingJudicialCaseFKs")]
        [ForeignKey("JudicialCaseFK")]
        public virtual JudicialCase JudicialCaseJudicialCaseFK
        {
            // A key below 1 returns null without a query; otherwise the first read runs a SELECT
            // on tbJudicialCase by EntryID and stores the first row. Later reads reuse that stored
            // row even if JudicialCaseFK has changed since. When no row matches, FirstOrDefault
            // leaves the cache null, so the next read queries again.
            get { return JudicialCaseFK < 1? null: _JudicialCaseJudicialCaseFK == null? (_JudicialCaseJudicialCaseFK = DTO.JudicialCase_X("SELECT * FROM tbJudicialCase WHERE EntryID=" + JudicialCaseFK).FirstOrDefault()): _JudicialCaseJudicialCaseFK; }
        }

        private CaseFiling _CaseFilingCaseFilingFK;
        [ForeignKey("CaseFilingFK")]
        [InverseProperty("CaseRulingCaseFilingFKs")]
        public virtual CaseFiling CaseFilingCaseFilingFK
        {
            // Only a null key skips the query; a key of 0 still runs the SELECT on tbCaseFiling,
            // and a found row is cached just like the judicial case.
            get { return CaseFilingFK == null ? null : _CaseFilingCaseFilingFK == null ? (_CaseFilingCaseFilingFK = DTO.CaseFiling_X("SELECT * FROM tbCaseFiling WHERE EntryID=" + CaseFilingFK).FirstOrDefault()) : _CaseFilingCaseFilingFK; }

        }

        private CaseJudge _CaseJudgeRulingBy;
        [ForeignKey("RulingBy")]
        [InverseProperty("CaseRulingRulingBys")]
        public virtual CaseJudge CaseJudgeRulingBy
        {
            // Same load-once cache as the judicial case, keyed by RulingBy and reading
            // tbCaseJudge.
            get { return RulingBy < 1? null: _CaseJudgeRulingBy == null? (_CaseJudgeRulingBy = DTO.CaseJudge_X("SELECT * FROM tbCaseJudge WHERE EntryID=" + RulingBy).FirstOrDefault()): _CaseJudgeRulingBy; }
        }

        public string _ModelName
        {
            get
            {
                return "CaseRuling";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbCaseRuling";
            }
        }

        public string _SelectSQL
        {
            get
            {
                // Columns are listed explicitly, in the same order as the properties.
                return "Select EntryID,JudicialCaseFK,CaseFilingFK,RulingBy,IsMajorityRuling,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef From tbCaseRuling";
            }
        }

        public override string ToString()
        {
            string lstr = ToStringUrlParameters();
            // Works on the output without parents, removes the "/tbCaseRuling?" prefix and every
            // "&", so pairs run together: EntryID 7 and JudicialCaseFK 3 give
            // "EntryID=7JudicialCaseFK=3RulingBy=...".
            return lstr.Replace("EntryID=", "EntryID=").Replace("/tbCaseRuling?", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            string lstr = ToStringUrlParameters(withParents);
            // Replaces the prefix with "{", turns "EntryID=" into "\"EntryID\":", "~" into a
            // quote, "zDate(" into "Date(" and "zNull," into "null,". All other name=value pairs
            // and "&" separators pass through unchanged.
            return lstr.Replace("EntryID=", "\"EntryID\":")
                .Replace("/tbCaseRuling?", "{")
                .Replace("~", "\"")
                .Replace("zDate(", "Date(")
                .Replace("zNull,", "null,"); // Hook for casting nulls properly (Ajax parms)
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
	    // Each present field becomes name=value&. Keys below 1 or null are dropped entirely, while
	    // other null fields emit the marker zNull with no name or "&". Booleans print as
	    // True/False and dates as "zDate(" plus the DateTime's default string. With withParents, a
	    // set key is replaced by "Parent:" plus that parent's own serialization. This reads the
	    // navigation property and so can query the database. It needs the parent row to exist,
	    // since a null navigation makes the nested call throw.
	    return "/tbCaseRuling?" 
		+ (EntryID < 1? "" : "EntryID=" +  EntryID.ToString() + "&")
		+ (JudicialCaseFK < 1? "" : withParents? "JudicialCaseJudicialCaseFK:" + JudicialCaseJudicialCaseFK.ToStringUrlParameters(withParents) + "&" : "JudicialCaseFK=" + JudicialCaseFK.ToString() + "&")
+ (CaseFilingFK == null ? "" : withParents ? "CaseFilingCaseFilingFK:" + CaseFilingCaseFilingFK.ToStringUrlParameters(withParents) + "&" : "CaseFilingFK=" + CaseFilingFK.ToString() + "&")
		+ (RulingBy < 1? "" : withParents? "CaseJudgeRulingBy:" + CaseJudgeRulingBy.ToStringUrlParameters(withParents) + "&" : "RulingBy=" + RulingBy.ToString() + "&")
		+ "IsMajorityRuling=" +  IsMajorityRuling + "&"
		+ (CreatedBy == null ? "zNull" : "CreatedBy=" +  CreatedBy + "&")
		+ (CreatedOn == null ? "zNull" : "CreatedOn=zDate(" +  CreatedOn + "&")
		+ (UpdatedBy == null ? "zNull" : "UpdatedBy=" +  UpdatedBy + "&")
		+ (UpdatedOn == null ? "zNull" : "UpdatedOn=zDate(" +  UpdatedOn + "&")
		+ "IsDeleted=" +  IsDeleted + "&"
		+ "SysRowVersion=" +  SysRowVersion + "&"
		+ (string.IsNullOrEmpty(SysRef)? "zNull" : "SysRef=" +  SysRef + "&")
		+ "";
        }

        public string ToStringUrl()
        {
	    // Same result as ToString: the parent-free serialization without its prefix and
	    // separators.
	    return ToStringUrlParameters().Replace("/tbCaseRuling?", "").Replace("&", "");
        }

        public async virtual Task<ICollection<CaseRulingAttachment>> CaseRulingAttachmentCaseRulingFKs(string sqlFilter = "")
        {
	    // Queries by this row's EntryID, so on an unsaved instance it asks for children of 0; the
	    // sqlFilter argument is not part of the query text.
	    return await DTO.CaseRulingAttachment("SELECT * FROM tbCaseRulingAttachment WHERE CaseRulingFK=" + EntryID);
        }

        public async virtual Task<ICollection<CaseRulingDetails>> CaseRulingDetailsCaseRulingFKs(string sqlFilter = "")
        {
	    return await DTO.CaseRulingDetails("SELECT * FROM tbCaseRulingDetails WHERE CaseRulingFK=" + EntryID);
        }

        /// <summary>
        /// Static, so one procedure name is shared by every instance and request; setting it
        /// redirects ALL and all Row* builders at once.
        /// </summary>
        private static string _SysDataSP = "App.Case_Ruling_X";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
	    // pageNo and pageSize use the invariant culture, so page 2 of 25 always gives
	    // ",@pageNo=2,@pageSize=25"; search goes through Utils.valNull.
	    return "Exec " + SysDataSP + " @sys_user_id=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@sys_session_id=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@search=" + Utils.valNull(search) + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
	    // RowFirst, RowLast, RowPrevious and RowNext share this prefix and differ only in the
	    // final named parameter (@first, @last, @previous, @next) carrying id, so the procedure
	    // picks the direction from which one is present.
	    return "Exec " + SysDataSP + " @sys_user_id=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@sys_session_id=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@search=" + Utils.valNull(search) + ",@first=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
	    return "Exec " + SysDataSP + " @sys_user_id=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@sys_session_id=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@search=" + Utils.valNull(search) + ",@last=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
	    return "Exec " + SysDataSP + " @sys_user_id=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@sys_session_id=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@search=" + Utils.valNull(search) + ",@previous=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
	    return "Exec " + SysDataSP + " @sys_user_id=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",@sys_session_id=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) + ",@search=" + Utils.valNull(search) + ",@next=" + id.ToString(CultureInfo.InvariantCulture);
        }

    }
}
