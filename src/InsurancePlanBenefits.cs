/*
 * Maps one row of dbo.tbInsurancePlanBenefits, which links an insurance company, plan and benefit
 * to an optional corporate location, and turns that row into text for the web layer.
 * ToStringUrlParameters builds one marked string of all fields. ToString, ToStringJson and
 * ToStringUrl each derive their form from it by string replacement. When parents are requested, it
 * nests each parent's own string. Parent objects are fetched by SQL on first access and kept in
 * private fields. The static methods only build EXEC statements for the procedure named in the
 * shared SysDataSP, adding the session user and session ID to each call.
 */
using System.Linq;
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbInsurancePlanBenefits", Schema = "dbo")]
    public partial class InsurancePlanBenefits
    {
        #region generated Properties
        /// <summary>
        /// Identity key assigned by the database. The string builders treat a value below 1 as
        /// unsaved and write it as null.
        /// </summary>
        [Key][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][DatabaseGenerated(DatabaseGeneratedOption.Identity)][Display(Name = "Id")]
        public int EntryID { get; set; }
        
        /// <summary>
        /// This ForeignKey names the navigation property. The other two required keys get their
        /// link from the ForeignKey on their navigation property instead. For all three keys, a
        /// value below 1 counts as unset: the string builders skip it and the parent loader returns
        /// null.
        /// </summary>
        [Required][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][Display(Name = "Insurance Company")][ForeignKey("InsuranceCompanyInsuranceCompanyFK")]
        public int InsuranceCompanyFK { get; set; }
        
        [Required][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][Display(Name = "Insurance Plan")]
        public int InsurancePlanFK { get; set; }
        
        [Required][RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][Display(Name = "Insurance Benefits")]
        public int InsuranceBenefitsFK { get; set; }
        
        /// <summary>
        /// Optional key into tbCorporateLocation. Here "no location" means null, not a value below
        /// 1, and that is what the string builder and loader test for.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][Display(Name = "Benefit Location")]
        public int? BenefitLocation { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")][Display(Name = "Created On")][DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")][Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")][Display(Name = "Updated On")][DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
        
        [Required][Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// Rendered as a hidden form field, so its value posts back unchanged with edits.
        /// </summary>
        [System.Web.Mvc.HiddenInput][Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        
        [MaxLength(150)][Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        
        #endregion

        #region generated Table/SP Info
        public string _ModelName => "InsurancePlanBenefits";
        public string _TableName => "tbInsurancePlanBenefits";

        /// <summary>
        /// Shared select that lists rows with parent display text. LEFT OUTER JOIN keeps rows whose
        /// parent is missing, giving null text. In each parent pair the block comment hides the
        /// SysRef column, so the display column (company name, plan name, benefit type, location
        /// description) is what receives the _SysRef alias.
        /// </summary>
        public string _SelectSQL => @" ------
SELECT z.EntryID
    ,z.InsuranceCompanyFK
	,InsuranceCompanyInsuranceCompanyFK_InsuranceCompany.InsuranceCompanyName /*
	,InsuranceCompanyInsuranceCompanyFK_InsuranceCompany.[SysRef] */ [InsuranceCompanyInsuranceCompanyFK_InsuranceCompany_SysRef]
	,z.InsurancePlanFK
	,InsurancePlanInsurancePlanFK_InsurancePlan.PlanName /*
	,InsurancePlanInsurancePlanFK_InsurancePlan.[SysRef] */ [InsurancePlanInsurancePlanFK_InsurancePlan_SysRef]
	,z.InsuranceBenefitsFK
	,InsuranceBenefitsInsuranceBenefitsFK_InsuranceBenefits.BenefitType /*
	,InsuranceBenefitsInsuranceBenefitsFK_InsuranceBenefits.[SysRef] */ [InsuranceBenefitsInsuranceBenefitsFK_InsuranceBenefits_SysRef]
	,z.BenefitLocation
	,CorporateLocationBenefitLocation_CorporateLocation.LocationDescription /*
	,CorporateLocationBenefitLocation_CorporateLocation.[SysRef] */ [CorporateLocationBenefitLocation_CorporateLocation_SysRef]
	,z.CreatedBy
	,z.CreatedOn
	,z.UpdatedBy
	,z.UpdatedOn
	,z.IsDeleted
    ,z.[SysRowVersion]
    ,z.[SysRef]
FROM dbo.tbInsurancePlanBenefits z
LEFT OUTER JOIN dbo.tbInsuranceCompany InsuranceCompanyInsuranceCompanyFK_InsuranceCompany ON ( z.InsuranceCompanyFK = InsuranceCompanyInsuranceCompanyFK_InsuranceCompany.EntryID)
LEFT OUTER JOIN dbo.tbInsurancePlan InsurancePlanInsurancePlanFK_InsurancePlan ON ( z.InsurancePlanFK = InsurancePlanInsurancePlanFK_InsurancePlan.EntryID)
LEFT OUTER JOIN dbo.tbInsuranceBenefits InsuranceBenefitsInsuranceBenefitsFK_InsuranceBenefits ON ( z.InsuranceBenefitsFK = InsuranceBenefitsInsuranceBenefitsFK_InsuranceBenefits.EntryID)
LEFT OUTER JOIN dbo.tbCorporateLocation CorporateLocationBenefitLocation_CorporateLocation ON ( z.BenefitLocation = CorporateLocationBenefitLocation_CorporateLocation.EntryID)
";
        #endregion

        public override string ToString()
        {
            // Each & becomes a comma separator, the separator right after the opening marker is
            // dropped, and %27 is removed. For EntryID 5 and InsuranceCompanyFK 2 the result
            // starts None*EntryID=5, InsuranceCompanyFK=2. Both None* and *None markers stay in
            // the result.
            string ret = ToStringUrlParameters(false).Replace("&", ", ").Replace("None*, ", "None*").Replace("%27", "");
            return ret;
        }

        /// <summary>
        /// For JSON (Kendo MVC Grid Inline) POSTs
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Order matters here: %27null%27 must become a bare null before the remaining %27
            // marks turn into escaped quotes, otherwise null values would come out quoted. Only
            // the opening None* marker is removed; *None stays at the end.
            string ret = ToStringUrlParameters(withParents).Replace("&", ", ").Replace("None*, ", "None*").Replace("None*", "").Replace("%27null%27", "null").Replace("%27", "\\\"");
            return ret;
        }

        /// <summary>
        /// For URL POSTs
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every field is written as &Name=value followed by %27, bracketed by None* and *None
            // for the callers' replacements. An EntryID below 1 and null audit fields become
            // %27null%27. Keys below 1 and a null BenefitLocation are left out entirely. IsDeleted
            // gets no %27, and an empty SysRef becomes ''. With withParents true, each set key is
            // replaced by its parent's own string plus a closing brace. That triggers the parent
            // query, and the parent row must exist because its method is called on the result
            // directly.
            string ret = "None*"
                + (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "%27" : "&EntryID=%27null%27")
                + (InsuranceCompanyFK >= 1 ? !withParents ? "&InsuranceCompanyFK=" + this.InsuranceCompanyFK.ToString() + "%27" : "&InsuranceCompanyInsuranceCompanyFK=" + this.InsuranceCompanyInsuranceCompanyFK.ToStringUrlParameters(withParents) + "}" : "")
                + (InsurancePlanFK >= 1 ? !withParents ? "&InsurancePlanFK=" + this.InsurancePlanFK.ToString() + "%27" : "&InsurancePlanInsurancePlanFK=" + this.InsurancePlanInsurancePlanFK.ToStringUrlParameters(withParents) + "}" : "")
                + (InsuranceBenefitsFK >= 1 ? !withParents ? "&InsuranceBenefitsFK=" + this.InsuranceBenefitsFK.ToString() + "%27" : "&InsuranceBenefitsInsuranceBenefitsFK=" + this.InsuranceBenefitsInsuranceBenefitsFK.ToStringUrlParameters(withParents) + "}" : "")
                + (BenefitLocation.HasValue ? !withParents ? "&BenefitLocation=" + this.BenefitLocation.ToString() + "%27" : "&CorporateLocationBenefitLocation=" + this.CorporateLocationBenefitLocation.ToStringUrlParameters(withParents) + "}" : "")
                + (!CreatedBy.HasValue ? "&CreatedBy=%27null%27" : "&CreatedBy=" + this.CreatedBy.ToString() + "%27")
                + (!CreatedOn.HasValue ? "&CreatedOn=%27null%27" : "&CreatedOn=" + this.CreatedOn.ToString() + "%27")
                + (!UpdatedBy.HasValue ? "&UpdatedBy=%27null%27" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "%27")
                + (!UpdatedOn.HasValue ? "&UpdatedOn=%27null%27" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "%27")
                + "&IsDeleted=" + this.IsDeleted.ToString()
                + "&SysRowVersion=" + this.SysRowVersion.ToString() + "%27"
                + (string.IsNullOrEmpty(SysRef) ? "&SysRef=''" : "&SysRef=" + this.SysRef + "%27")
                + "*None"; return ret;
        }

        /// <summary>
        /// For URL GETs
        /// </summary>
        public string ToStringUrl()
        {
            // Markers and %27 are removed, so the result begins with an ampersand, as in
            // &EntryID=5&InsuranceCompanyFK=2. Null fields come through as the literal text null,
            // for example &CreatedBy=null.
            return this.ToStringUrlParameters(false).Replace("None*", "").Replace("*None", "").Replace("%27", "");
        }

        #region generated Parent Objects
        /// <summary>
        /// Per-instance caches for the parents loaded on demand below.
        /// </summary>
        private InsuranceCompany _InsuranceCompany;
        private InsurancePlan _InsurancePlan;
        private InsuranceBenefits _InsuranceBenefits;
        private CorporateLocation _CorporateLocation;

        [InverseProperty("InsurancePlanBenefitsInsuranceCompanyFKs")]
        [ForeignKey("InsuranceCompanyFK")]
        public virtual InsuranceCompany InsuranceCompanyInsuranceCompanyFK => (InsuranceCompanyFK < 1) ? null : _InsuranceCompany ?? (_InsuranceCompany = DTO.InsuranceCompany_X("SELECT * FROM tbInsuranceCompany WHERE EntryID=" + InsuranceCompanyFK.ToString()).FirstOrDefault());
        
        [InverseProperty("InsurancePlanBenefitsInsurancePlanFKs")]
        [ForeignKey("InsurancePlanFK")]
        public virtual InsurancePlan InsurancePlanInsurancePlanFK => (InsurancePlanFK < 1) ? null : _InsurancePlan ?? (_InsurancePlan = DTO.InsurancePlan_X("SELECT * FROM tbInsurancePlan WHERE EntryID=" + InsurancePlanFK.ToString()).FirstOrDefault());
        
        [InverseProperty("InsurancePlanBenefitsInsuranceBenefitsFKs")]
        [ForeignKey("InsuranceBenefitsFK")]
        public virtual InsuranceBenefits InsuranceBenefitsInsuranceBenefitsFK => (InsuranceBenefitsFK < 1) ? null : _InsuranceBenefits ?? (_InsuranceBenefits = DTO.InsuranceBenefits_X("SELECT * FROM tbInsuranceBenefits WHERE EntryID=" + InsuranceBenefitsFK.ToString()).FirstOrDefault());
        
        [InverseProperty("InsurancePlanBenefitsBenefitLocations")]
        [ForeignKey("BenefitLocation")]
        public virtual CorporateLocation CorporateLocationBenefitLocation => (!BenefitLocation.HasValue) ? null : _CorporateLocation ?? (_CorporateLocation = DTO.CorporateLocation_X("SELECT * FROM tbCorporateLocation WHERE EntryID=" + BenefitLocation.ToString()).FirstOrDefault());
        #endregion

        /// <summary>
        /// Stored procedure name shared by every caller. It is settable from outside but readable
        /// only inside this class, so reassigning it redirects ALL and every Row method at once.
        /// </summary>
        public static string SysDataSP { private get; set; } = "Tmp_InsurancePlanBenefits_Search";

        /// <summary>
        /// Builds the paged list call. Session values fall back to -1 when absent. A null search
        /// becomes an empty string, and its single quotes are doubled inside N'...', so O'Neil is
        /// sent as N'O''Neil'. Page numbers use the invariant culture so the text does not depend
        /// on the server culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " "
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") //UserEntryID may be CustomerEntryID
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) //to get more userInfo
                + ", @search=N'" + (search ?? "").Replace("'", "''") + "'"
                + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " "
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") //UserEntryID may be CustomerEntryID
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) //to get more userInfo
                + ", @search=N'" + (search ?? "").Replace("'", "''") + "'"
                + ", @pageNo=-1"
                + (", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " "
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") //UserEntryID may be CustomerEntryID
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) //to get more userInfo
                + ", @search=N'" + (search ?? "").Replace("'", "''") + "'"
                + ", @pageNo=-2"
                + (", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " "
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") //UserEntryID may be CustomerEntryID
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) //to get more userInfo
                + ", @search=N'" + (search ?? "").Replace("'", "''") + "'"
                + ", @pageNo=-3"
                + (", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " "
                + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") //UserEntryID may be CustomerEntryID
                + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")) //to get more userInfo
                + ", @search=N'" + (search ?? "").Replace("'", "''") + "'"
                + ", @pageNo=-4"
                + (", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }

}
