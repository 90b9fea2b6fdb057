using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbBusinessRule", Schema = "dbo")]

    public partial class BusinessRule
    {
        /// <summary>
        /// Static, so one value is shared by every BusinessRule and every request in the process.
        /// Setting it changes the procedure named by all later ALL and Row* strings.
        /// </summary>
        private static string _SysDataSP = "spSysTableBusinessRule";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        [Display(Name = "Id")]
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; } // EntryID (Primary key)

        [MaxLength(250)]
        [DataType(DataType.MultilineText)]
        [Required]
        [Display(Name = "Rulename")]
        public string Rulename { get; set; } // Rulename (length: 250)

        [Required]
        [Display(Name = "Why Needed")]
        [MaxLength(500)]
        [DataType(DataType.MultilineText)]
        public string WhyNeeded { get; set; } // WhyNeeded (length: 500)

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; } // CreatedBy

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; } // CreatedOn

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; } // UpdatedBy
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; } // UpdatedOn

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; } // IsDeleted

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ACL Role")]

        [ForeignKey("ACLRoleACLRoleFK")]
        public int? ACLRoleFK { get; set; } // ACLRoleFK

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; } // SysRef (length: 150)


        public string _ModelName { get { return "BusinessRule"; } }
        public string _TableName { get { return "tbBusinessRule"; } }
        public string _SelectSQL { get { return "BusinessRule_X($SQLFilter)"; } }

        private ACLRole _ACLRoleFK;

        /// <summary>
        /// For EntryID 5 with everything else unset this gives
        /// "&amp;EntryID=5&amp;IsDeleted=False&amp;SysRowVersion=0&amp;_Rule=GET{}".
        /// </summary>
        #if REPEAT // built in BusinessRule.cs
        public override string ToString() { return ToStringUrlParameters().Replace("%27", "=").Replace("%26", "&").Replace("&amp;", ""); }
        #endif
        /// <summary>
        /// withParents defaults to true here, so a set ACLRoleFK triggers the role lookup through
        /// ACLRoleACLRoleFK.
        /// </summary>
        #if REPEAT // built in BusinessRule.cs
        public string ToStringJson(bool withParents=true) { return ToStringUrlParameters(withParents).Replace("%27", "=").Replace("%26", "&").Replace("\"%27", "\":\"").Replace("%27%26\"",",\"").Replace("&amp;", "");}
        #endif

        /// <summary>
        /// Builds "&amp;Name%27value&amp;" pairs, with "%27" between key and value, and ends with
        /// "_Rule=GET{}". It leaves out an EntryID below 1, null or empty strings and null
        /// nullables. IsDeleted and SysRowVersion are always written. With withParents, the role's
        /// own parameter string follows "ACLRoleFK" in place of the id.
        /// </summary>
        #if REPEAT // built in BusinessRule.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "&"
                + (EntryID < 1 ? "" : "EntryID%27" + EntryID.ToString() + "&")
                + (string.IsNullOrEmpty(Rulename) ? "" : "Rulename%27" + Rulename + "&")
                + (string.IsNullOrEmpty(WhyNeeded) ? "" : "WhyNeeded%27" + WhyNeeded + "&")
                + (!CreatedBy.HasValue ? "" : "CreatedBy%27" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "" : "CreatedOn%27" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy%27" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn%27" + UpdatedOn.ToString() + "&")
                + "IsDeleted%27" + IsDeleted.ToString() + "&"
                + "SysRowVersion%27" + SysRowVersion.ToString() + "&"
                + (!ACLRoleFK.HasValue ? "" 
                    : (withParents? ("ACLRoleFK" + ACLRoleACLRoleFK.ToStringUrlParameters(withParents) + "&") :("ACLRoleFK%27" + ACLRoleFK.ToString() + "&")))
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef%27" + SysRef + "&")

            + "_Rule=GET{}";
        }
        #endif
        /// <summary>
        /// Strips every "&amp;", every "%27" and the rule suffix, so the same example becomes
        /// "EntryID5IsDeletedFalseSysRowVersion0".
        /// </summary>
        #if REPEAT // built in BusinessRule.cs
        public string ToStringUrl() { return ToStringUrlParameters().Replace("&","").Replace("_Rule=GET{}", "").Replace("%27",""); }
        #endif


        [ForeignKey("ACLRoleFK")]
        [InverseProperty("BusinessRuleACLRoleFKs")]
        public virtual ACLRole ACLRoleACLRoleFK
        {
            get
            {
                // With no key there is no lookup. Once loaded, the role is held in _ACLRoleFK and
                // returned without another query.
                if (!ACLRoleFK.HasValue) return null;
                else if (_ACLRoleFK != null) return _ACLRoleFK;
                // Queries by the role's EntryID and keeps the first row returned.
                _ACLRoleFK = DTO.ACLRole_X("&EntryID%27" + ACLRoleFK.ToString()).FirstOrDefault();
                return _ACLRoleFK;
            }
        }

        public async virtual Task<ICollection<BusinessRuleOverride>> BusinessRuleOverrideBusinessRuleFKs(string sqlFilter="")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // sqlFilter must not be null, because Trim is called on it. A non-blank filter gets
            // "where " prepended unless it already starts with "where" in any case, so
            // "IsDeleted=0" becomes "where IsDeleted=0".
            if(sqlFilter.Trim()!="" && !sqlFilter.Trim().ToLower().StartsWith("where"))sqlFilter = "where " + sqlFilter;
            // The filter is appended straight after the EntryID value. The cast throws if DTO
            // returns something other than a List.
            return await DTO.BusinessRuleOverride("&EntryID%27"+ EntryID.ToString()+sqlFilter);
        }


        /// <summary>
        /// Numbers use the invariant culture so the digits do not depend on the server locale.
        /// </summary>
        #if REPEAT // built in BusinessRule.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "&SP%27" + SysDataSP
                + "&UserEntryID%27" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID%27" + MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + "&Search%27" + MyCode.Utils.valNull(search)
                + "&PageNo%27" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "&PageSize%27" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// The Row* builders share ALL's prefix without paging. They differ only in the final
        /// IdFirst, IdLast, IdPrevious or IdNext key.
        /// </summary>
        #if REPEAT // built in BusinessRule.cs
        public static string RowFirst(int id, string search = "")
        {
            return "&SP%27" + SysDataSP
                + "&UserEntryID%27" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID%27" + MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + "&Search%27" + MyCode.Utils.valNull(search)
                + "&IdFirst%27" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in BusinessRule.cs
        public static string RowLast(int id, string search = "")
        {
            return "&SP%27" + SysDataSP
                + "&UserEntryID%27" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID%27" + MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + "&Search%27" + MyCode.Utils.valNull(search)
                + "&IdLast%27" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        public static string RowPrevious(int id, string search = "")
        {
            return
                 "&SP%27" + SysDataSP
                + "&UserEntryID%27" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID%27" + MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + "&Search%27" + MyCode.Utils.valNull(search)
                + "&IdPrevious%27" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search= "")
        {
            return
                 "&SP%27" + SysDataSP
                + "&UserEntryID%27" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + "&SessionID%27" + MyCode.Utils.GetSessionValue(Sessions.SessionID)
                + "&Search%27" + MyCode.Utils.valNull(search)
                + "&IdNext%27" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

}
