// ReSharper disable SuggestVarOrType_SimpleTypes
using System.Linq;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Maps one row of dbo.tbCaseDefendant, which links a defendant party to a judicial case over a
    /// start date and an optional stop date, with audit, soft-delete and row-version columns.
    /// ToStringUrlParameters is the core serializer, writing each set field as Name=value between
    /// tilde delimiters, and ToString, ToStringJson and ToStringUrl reshape that same string. When
    /// withParents is set, it reads the three parent properties, which load and cache each parent
    /// row on first access and nest that parent's own serialization. Child rows are fetched on
    /// demand, and the static ALL and Row methods only build EXEC text for the shared SysDataSP
    /// procedure without running it.
    /// </summary>
    [Table("tbCaseDefendant", Schema = "dbo")]
    public class CaseDefendant
    {
        #region Primitive Properties

        /// <summary>
        /// Identity key assigned by the database; ToStringUrlParameters leaves it out whenever it
        /// is below 1.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        public int EntryID { get; set; }


        /// <summary>
        /// Named by the JudicialCaseJudicialCaseFK navigation; when it is below 1, that navigation
        /// returns null without querying and the key is left out of the serialized string.
        /// </summary>
        [Required]
        [Display(Name = "Judicial Case")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("JudicialCaseJudicialCaseFK")]
        public int JudicialCaseFK { get; set; }


        /// <summary>
        /// Key of the CaseParty row acting as defendant; CasePartyDefendantFK returns null for
        /// values below 1.
        /// </summary>
        [Required]
        [Display(Name = "Defendant")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int DefendantFK { get; set; }


        /// <summary>
        /// Displayed and edited as a two-digit day, an abbreviated month name and a four-digit
        /// year, because ApplyFormatInEditMode is set.
        /// </summary>
        [DataType(DataType.Date)]
        [Required]
        [Display(Name = "Date Started")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime DateStarted { get; set; }


        /// <summary>
        /// A null value means no stop date, and ToStringUrlParameters then skips the field.
        /// </summary>
        [Display(Name = "Date Stopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DateStopped { get; set; }


        [Required]
        [Display(Name = "Lead Defendant?")]
        public bool IsLeadDefendant { get; set; }


        /// <summary>
        /// Unlike the two required keys, this one is tested with HasValue, so a value of 0 is still
        /// serialized and still triggers a parent lookup.
        /// </summary>
        [Display(Name = "Case Suspect")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CaseSuspectFK { get; set; }


        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }


        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? CreatedOn { get; set; }


        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }


        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? UpdatedOn { get; set; }


        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }


        /// <summary>
        /// HiddenInput keeps the row version in a hidden form field so it survives an edit round
        /// trip; it is always serialized.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }


        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        #endregion Primitive Properties

        #region MS Model Properties

        public string _ModelName => @"CaseDefendant";
        public string _TableName => @"CaseDefendants";
        /// <summary>
        /// Reads come from the view viwCaseDefendants rather than from the mapped table.
        /// </summary>
        public string _SelectSQL => @"SELECT * FROM viwCaseDefendants";

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"", "&quot;").Replace("~","").Replace("&","");
        }


        /// <summary>
        /// Defaults withParents to true, so each usable parent key is replaced by that parent's
        /// nested string, which reads the lazy parent properties and can query the database.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                   .Replace("\"", "&quot;")
                   .Replace("~", "")
                   .Replace("&", "&amp;")
                   .Replace("~", "")
                   .Replace("\"", "");
        }

        /// <summary>
        /// With EntryID 5, JudicialCaseFK 3 and withParents false, the output begins
        /// "~EntryID=5~JudicialCaseFK=3~". DateStarted, IsLeadDefendant, IsDeleted and
        /// SysRowVersion are always written, while keys below 1 and null values are skipped; dates
        /// and bools use their current-culture ToString.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            var returnString = new string[] {"~"
                // EntryID (number)	
				,(EntryID < 1) ? "" :  "EntryID=" + EntryID.ToString() + "~"

                // JudicialCaseFK (number)	
				,(JudicialCaseFK < 1) ? "" : (withParents ? "JudicialCase={" + JudicialCaseJudicialCaseFK.ToStringUrlParameters(withParents) + "};~" : "JudicialCaseFK=" + JudicialCaseFK.ToString() + "~")

                // DefendantFK (number)	
				,(DefendantFK < 1) ? "" : (withParents ? "CaseParty={" + CasePartyDefendantFK.ToStringUrlParameters(withParents) + "};~" : "DefendantFK=" + DefendantFK.ToString() + "~")	
 
                // DateStarted (date)	
				,"DateStarted=" + DateStarted.ToString() + "~"

                // DateStopped (date, nullable)	
				,(!DateStopped.HasValue ? "" : "DateStopped=" + DateStopped.ToString() + "~")

                // IsLeadDefendant (bool)	
				,"IsLeadDefendant=" + IsLeadDefendant.ToString() + "~"

                // CaseSuspectFK (number, nullable)	
				,(!CaseSuspectFK.HasValue ? "" : (withParents ? "CaseSuspect={" + CaseSuspectCaseSuspectFK.ToStringUrlParameters(withParents) + "};~" : "CaseSuspectFK=" + CaseSuspectFK.ToString() + "~"))

                // CreatedBy (number, nullable)	
				,(!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "~")

                // CreatedOn (date, nullable)	
				,(!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "~")

                // UpdatedBy (number, nullable)	
				,(!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "~")

                // UpdatedOn (date, nullable)	
				,(!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "~")

                // IsDeleted (bool)	
				,"IsDeleted=" + IsDeleted.ToString() + "~"

                // SysRowVersion (timestamp(8))	
				,"SysRowVersion=" + SysRowVersion.ToString() + "~"

                // SysRef (string)	
				,(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "~")
					
                , "~"}; 

            // Skipped fields contribute empty strings, so no gaps appear; the result always starts
            // with "~" and ends with "~~", because SysRowVersion's "~" is followed by the closing
            // "~".
            return string.Concat(returnString);

        }

        public string ToStringUrl()
        {
            // Trimming strips the outer tildes before the inner ones become separators, e.g.
            // "~EntryID=5~IsDeleted=False~~" becomes "EntryID=5&IsDeleted=False".
            return ToStringUrlParameters().Trim('~').Replace("~","&");
        }

        #region Parent Functions

        /// <summary>
        /// Per-instance caches for the three parents; each stays null until its property is first
        /// read with a usable key.
        /// </summary>
        private JudicialCase _JudicialCaseJudicialCaseFK;
        private CaseParty _CasePartyDefendantFK;
        private CaseSuspect _CaseSuspectCaseSuspectFK;

        [ForeignKey("JudicialCaseFK")]
        [InverseProperty("CaseDefendantJudicialCaseFKs")]
        public virtual JudicialCase JudicialCaseJudicialCaseFK
        {
            // When JudicialCaseFK is below 1, the getter returns null without a query. Otherwise
            // it stores the first row from DTO.JudicialCase_X for that EntryID and returns the
            // cached value on later reads, so only the first read queries.
            get { return JudicialCaseFK < 1 ? null : _JudicialCaseJudicialCaseFK ?? (_JudicialCaseJudicialCaseFK = DTO.JudicialCase_X("SELECT * FROM tbJudicialCase WHERE EntryID=" + JudicialCaseFK.ToString()).FirstOrDefault()); }
        }
        [ForeignKey("DefendantFK")]
        [InverseProperty("CaseDefendantDefendantFKs")]
        public virtual CaseParty CasePartyDefendantFK
        {
            get { return DefendantFK < 1 ? null : _CasePartyDefendantFK ?? (_CasePartyDefendantFK = DTO.CaseParty_X("SELECT * FROM tbCaseParty WHERE EntryID=" + DefendantFK.ToString()).FirstOrDefault()); }
        }
        [ForeignKey("CaseSuspectFK")]
        [InverseProperty("CaseDefendantCaseSuspectFKs")]
        public virtual CaseSuspect CaseSuspectCaseSuspectFK
        {
            // Checks for null rather than for values below 1, matching how ToStringUrlParameters
            // treats this key.
            get { return CaseSuspectFK == null ? null : _CaseSuspectCaseSuspectFK ?? (_CaseSuspectCaseSuspectFK = DTO.CaseSuspect_X("SELECT * FROM tbCaseSuspect WHERE EntryID=" + CaseSuspectFK.ToString()).FirstOrDefault()); }
        }

        #endregion Parent Functions

        #region Child Functions
        public virtual async Task<ICollection<DefendantCounsel>> DefendantCounselCaseDefendantFKs(string sqlFilter = "")
        {
            // EntryID is passed as the @EntryID SqlParameter. A non-empty sqlFilter is appended as
            // " AND (filter)", so "IsDeleted=0" gives "... WHERE CaseDefendantFK = @EntryID AND
            // (IsDeleted=0)".
            return DTO.DefendantCounsel(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbDefendantCounsel] WHERE CaseDefendantFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }
        public virtual async Task<ICollection<FilingService>> FilingServiceDefendantServeds(string sqlFilter = "")
        {
            // Uses the same pattern, selecting FilingService rows whose DefendantServed column
            // equals this EntryID.
            return DTO.FilingService(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbFilingService] WHERE DefendantServed = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        #endregion Child Functions
        #endregion MS Model Properties

        #region MS Model Functions


        /// <summary>
        /// Static, so one procedure name is shared by every CaseDefendant and every request. The
        /// setter is public and the getter private, so outside code can change the name but not
        /// read it.
        /// </summary>
        private static string _sysDataSP = "rptSysData";

        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        public static string ALL(
            string search = "",
            int pageNo = 1, int pageSize = 25)
        {
            // Builds one quoted argument made of the user entry ID, then the session ID, then
            // "CaseDefendantALL~search~page~size". With pageNo 2 and pageSize 25, the argument
            // ends in "~2~25'", and the invariant culture keeps those digits independent of the
            // server culture.
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + Utils.GetSessionValue(Sessions.SessionID) + "CaseDefendant" + "ALL" + "~" + Utils.valNull(search) + "~" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "~" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        /// <summary>
        /// Uses the same layout as ALL, with the keyword FIRST and with id in place of the paging
        /// pair; RowLast, RowPrevious and RowNext differ only in their keyword.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + Utils.GetSessionValue(Sessions.SessionID) + "CaseDefendant" + "FIRST" + "~" + Utils.valNull(search) + "~" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + Utils.GetSessionValue(Sessions.SessionID) + "CaseDefendant" + "LAST" + "~" + Utils.valNull(search) + "~" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + Utils.GetSessionValue(Sessions.SessionID) + "CaseDefendant" + "PREVIOUS" + "~" + Utils.valNull(search) + "~" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + Utils.GetSessionValue(Sessions.SessionID) + "CaseDefendant" + "NEXT" + "~" + Utils.valNull(search) + "~" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }


        #endregion MS Model Functions

    }
}
