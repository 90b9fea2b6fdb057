/*
 * Maps one row of the dbo table tbProbateAssetsLifeInsurancePolicyDistribution and builds the text
 * sent to a stored procedure for listing, paging, stepping between rows and searching. Each
 * builder joins pieces from OTWB.B with the procedure name in SysDataSP, the session user and
 * session IDs, and the caller's arguments. The entity's SysDataSP is static, so one assignment
 * changes the procedure for every later caller, while the search class keeps its own copy per
 * instance. The serializers all start from ToStringUrlParameters, and with withParents set they
 * load and nest the two parent records through the lazy navigation properties.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
    //============================================================
    [Table("tbProbateAssetsLifeInsurancePolicyDistribution", Schema = "dbo")]
    public class ProbateAssetsLifeInsurancePolicyDistribution
    {
        #region Properties

        /// <summary>
        /// Values below 1 count as unsaved: ToStringUrlParameters then writes the fixed "no id"
        /// piece instead of the number.
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// A value below 1 means no parent: the matching navigation property returns null without a
        /// query, and serialization leaves the field out.
        /// </summary>
        public int ProbateAssetsLifeInsurancePolicyFK { get; set; }
        public int ProbateRelativesFK { get; set; }
        /// <summary>
        /// ToStringUrlParameters treats any amount below 1, such as 0.50, the same as zero and
        /// writes the fixed piece instead of the value.
        /// </summary>
        public decimal AmountDue { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }

        #endregion Properties

        /// <summary>
        /// Static, so it is set once per application domain and shared by all requests and threads.
        /// </summary>
        static string SP = OTWB.B(1396354);
        /// <summary>
        /// The public setter redirects ALL and the four Row methods for every caller, and the value
        /// stays until it is set again.
        /// </summary>
        public static string SysDataSP { private get { return SP; } set { SP = value; } }

        /// <summary>
        /// The session IDs, search text, page number and page size follow the procedure name in a
        /// fixed order. The numbers are formatted with the invariant culture, so their text does
        /// not depend on the thread's culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext build the same prefix as ALL up to the search
        /// text. They send no paging, and differ only in the piece placed before the id.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(16427) + Utils.valNull(search) + OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Each of these three returns a fixed string on every call and reads no instance state.
        /// </summary>
        public string _ModelName { get { return OTWB.B(1395738); } }
        public string _TableName { get { return OTWB.B(1395827); } }
        public string _SelectSQL { get { return OTWB.B(1395920); } }
        /// <summary>
        /// Uses ToStringUrlParameters without parents. The Replace calls run in order, so each
        /// works on the output of the one before it, and the last one removes its piece entirely.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(6461), "");
        }
        /// <summary>
        /// Unlike ToString, this passes withParents through, with a default of true. Parent records
        /// are therefore loaded and nested, which can run one DTO query per parent not already
        /// cached.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(OTWB.B(10112), OTWB.B(4394)).Replace(OTWB.B(15062), OTWB.B(8419)).Replace(OTWB.B(3788), OTWB.B(11900)).Replace(OTWB.B(15067), OTWB.B(3604)).Replace(OTWB.B(15074), OTWB.B(15079));
        }
        /// <summary>
        /// Each field adds either a fixed absent piece or a key piece, its value and a closing
        /// piece. With withParents, each foreign key is replaced by the parent's own
        /// ToStringUrlParameters, so the recursion goes up the chain. If a parent lookup finds no
        /// row, that call is made on null and throws NullReferenceException. AmountDue and the
        /// dates are concatenated with the current culture's formatting.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return OTWB.B(8419) + ((EntryID < 1) ? OTWB.B(15109) : OTWB.B(15084) + EntryID + OTWB.B(6461)) + ((ProbateAssetsLifeInsurancePolicyFK < 1) ? "" : (withParents) ? OTWB.B(1396131) + ProbateAssetsLifeInsurancePolicyProbateAssetsLifeInsurancePolicyFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(1396052) + ProbateAssetsLifeInsurancePolicyFK + OTWB.B(6461)) + ((ProbateRelativesFK < 1) ? "" : (withParents) ? OTWB.B(1390834) + ProbateRelativesProbateRelativesFK.ToStringUrlParameters(withParents) + OTWB.B(3607) : OTWB.B(1390787) + ProbateRelativesFK + OTWB.B(6461)) + ((AmountDue < 1) ? OTWB.B(288648) : OTWB.B(288619) + AmountDue + OTWB.B(6461)) + ((!CreatedBy.HasValue) ? OTWB.B(15897) : OTWB.B(15868) + CreatedBy + OTWB.B(6461)) + ((!CreatedOn.HasValue) ? OTWB.B(15957) : OTWB.B(15928) + CreatedOn + OTWB.B(6461)) + ((!UpdatedBy.HasValue) ? OTWB.B(16017) : OTWB.B(15988) + UpdatedBy + OTWB.B(6461)) + ((!UpdatedOn.HasValue) ? OTWB.B(16077) : OTWB.B(16048) + UpdatedOn + OTWB.B(6461)) + OTWB.B(16108) + IsDeleted + OTWB.B(16137) + SysRowVersion + OTWB.B(6461) + ((string.IsNullOrEmpty(SysRef)) ? OTWB.B(16199) : OTWB.B(16176) + SysRef + OTWB.B(6461)) + OTWB.B(16224);
        }
        /// <summary>
        /// Removes the opening piece, the closing piece and the OTWB.B(6461) piece from the
        /// parameter string.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(OTWB.B(8419), "").Replace(OTWB.B(16224), "").Replace(OTWB.B(6461), "");
        }

        #region Children

        /* Not needed since none of the children has a FK to relate to any parent */

        #endregion Children
        #region Parents

        //------------------------------------------------------------
        // 
        // ProbateAssetsLifeInsurancePolicyDistribution	(tbProbateAssetsLifeInsurancePolicyDistribution)
        // [ProbateAssetsLifeInsurancePolicyFK]  -->  [ProbateAssetsLifeInsurancePolicyDistributionProbateAssetsLifeInsurancePolicyFKs]
        // 
        //------------------------------------------------------------

        ProbateAssetsLifeInsurancePolicy ProbateAssetsLifeInsurancePolicyRecord = null;
        /// <summary>
        /// Builds the filter by appending the key to a fixed piece and caches the first row in
        /// ProbateAssetsLifeInsurancePolicyRecord. A lookup that finds nothing leaves the cache
        /// null, so the next access queries again. Changing the key after a successful load still
        /// returns the cached record.
        /// </summary>
        [ForeignKey("ProbateAssetsLifeInsurancePolicyFK"), InverseProperty("ProbateAssetsLifeInsurancePolicyDistributionProbateAssetsLifeInsurancePolicyFKs")]
        public virtual ProbateAssetsLifeInsurancePolicy ProbateAssetsLifeInsurancePolicyProbateAssetsLifeInsurancePolicyFK { get { return (ProbateAssetsLifeInsurancePolicyFK < 1) ? null : (ProbateAssetsLifeInsurancePolicyRecord == null) ? ProbateAssetsLifeInsurancePolicyRecord = DTO.ProbateAssetsLifeInsurancePolicy_X(OTWB.B(1396210) + ProbateAssetsLifeInsurancePolicyFK).FirstOrDefault() : ProbateAssetsLifeInsurancePolicyRecord; } }

        //------------------------------------------------------------
        // 
        // ProbateAssetsLifeInsurancePolicyDistribution	(tbProbateAssetsLifeInsurancePolicyDistribution)
        // [ProbateRelativesFK]  -->  [ProbateAssetsLifeInsurancePolicyDistributionProbateRelativesFKs]
        // 
        //------------------------------------------------------------

        ProbateRelatives ProbateRelativesRecord = null;
        /// <summary>
        /// Works like the policy parent: a key below 1 gives null, otherwise one
        /// DTO.ProbateRelatives_X lookup is cached in ProbateRelativesRecord.
        /// </summary>
        [ForeignKey("ProbateRelativesFK"), InverseProperty("ProbateAssetsLifeInsurancePolicyDistributionProbateRelativesFKs")]
        public virtual ProbateRelatives ProbateRelativesProbateRelativesFK { get { return (ProbateRelativesFK < 1) ? null : (ProbateRelativesRecord == null) ? ProbateRelativesRecord = DTO.ProbateRelatives_X(OTWB.B(1391011) + ProbateRelativesFK).FirstOrDefault() : ProbateRelativesRecord; } }

        #endregion Parents

    }
    //============================================================
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ProbateAssetsLifeInsurancePolicyDistribution_Search
    {
        #region Properties

        /// <summary>
        /// Each _1/_2 pair is sent as two separate criteria, and Search adds only the ones that
        /// have a value.
        /// </summary>
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ProbateAssetsLifeInsurancePolicyFK_1 { get; set; }
        public int? ProbateAssetsLifeInsurancePolicyFK_2 { get; set; }
        public int? ProbateRelativesFK_1 { get; set; }
        public int? ProbateRelativesFK_2 { get; set; }
        public decimal? AmountDue_1 { get; set; }
        public decimal? AmountDue_2 { get; set; }

        #endregion Properties

        #region Properties_SP

        /// <summary>
        /// This is an instance field, so setting it affects only this search object. The class's
        /// Bind Exclude stops MVC model binding from filling SysDataSP from request data.
        /// </summary>
        string SP = OTWB.B(1396354);
        public string SysDataSP { private get { return SP; } set { SP = value; } }

        #endregion Properties_SP

        #region ToString

        /// <summary>
        /// Sends no search text or paging. When every criterion is null, only the procedure name
        /// and the session IDs go out. The values use current-culture ToString, so AmountDue_1 =
        /// 1.5 becomes "1,5" under a culture that uses a comma for decimals.
        /// </summary>
        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + ((!EntryID_1.HasValue) ? "" : OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) + ((!EntryID_2.HasValue) ? "" : OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) + ((!ProbateAssetsLifeInsurancePolicyFK_1.HasValue) ? "" : OTWB.B(1396455) + Utils.valNull(ProbateAssetsLifeInsurancePolicyFK_1.ToString(), true)) + ((!ProbateAssetsLifeInsurancePolicyFK_2.HasValue) ? "" : OTWB.B(1396540) + Utils.valNull(ProbateAssetsLifeInsurancePolicyFK_2.ToString(), true)) + ((!ProbateRelativesFK_1.HasValue) ? "" : OTWB.B(1391351) + Utils.valNull(ProbateRelativesFK_1.ToString(), true)) + ((!ProbateRelativesFK_2.HasValue) ? "" : OTWB.B(1391404) + Utils.valNull(ProbateRelativesFK_2.ToString(), true)) + ((!AmountDue_1.HasValue) ? "" : OTWB.B(289111) + Utils.valNull(AmountDue_1.ToString(), true)) + ((!AmountDue_2.HasValue) ? "" : OTWB.B(289146) + Utils.valNull(AmountDue_2.ToString(), true));
        }

        #endregion ToString
    }
}
