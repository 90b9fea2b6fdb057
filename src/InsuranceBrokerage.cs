/*
 * Maps the dbo.tbInsuranceBrokerage table to an entity whose attributes drive both the column and
 * key mapping and the MVC validation and display formats. ToStringUrlParameters is the base text
 * form; ToString, ToStringJson and ToStringUrl all reuse it or rewrite its "&Name=" markers. The
 * two parent properties lazily load the linked broker and plan-premium rows through DTO queries on
 * first read and cache them in private fields. The static methods produce EXEC strings for paged
 * listing and for first, last, previous and next row lookups. All of them go through the shared
 * SysDataSP procedure name and carry the session's user and session ids.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbInsuranceBrokerage", Schema = "dbo")]
    public partial class InsuranceBrokerage
    {

        /// <summary>
        /// Create a new instance of the InsuranceBrokerage entity class.
        /// </summary>
        public InsuranceBrokerage()
        {
        }

        #region EntryID

        /// <summary>
        /// Database column: [dbo].[tbInsuranceBrokerage].[EntryID], Data type: int.
        /// </summary>
        [Key()]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        #endregion

        #region InsuranceBrokerFK

        /// <summary>
        /// Database column: [dbo].[tbInsuranceBrokerage].[InsuranceBrokerFK], Data type: int.
        /// </summary>
        [Required()]
        [ForeignKey("InsuranceBrokerInsuranceBrokerFK")]
        [Display(Name = "Insurance Broker")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int InsuranceBrokerFK { get; set; }

        #endregion

        #region InsurancePlanPremiumFK

        /// <summary>
        /// Database column: [dbo].[tbInsuranceBrokerage].[InsurancePlanPremiumFK], Data type: int.
        /// </summary>
        [Required()]
        [Display(Name = "Insurance Plan Premium")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int InsurancePlanPremiumFK { get; set; }

        #endregion

        #region BrokerageRate

        /// <summary>
        /// Database column: [dbo].[tbInsuranceBrokerage].[BrokerageRate], Data type: decimal(6, 4).
        /// </summary>
        [Required()]
        [Display(Name = "Brokerage Rate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal BrokerageRate { get; set; }

        #endregion

        #region CreatedBy

        /// <summary>
        /// Database column: [dbo].[tbInsuranceBrokerage].[CreatedBy], Data type: int.
        /// </summary>
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        #endregion

        #region CreatedOn

        /// <summary>
        /// Database column: [dbo].[tbInsuranceBrokerage].[CreatedOn], Data type: datetime.
        /// </summary>
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        #endregion

        #region UpdatedBy

        /// <summary>
        /// Database column: [dbo].[tbInsuranceBrokerage].[UpdatedBy], Data type: int.
        /// </summary>
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        #endregion

        #region UpdatedOn

        /// <summary>
        /// Database column: [dbo].[tbInsuranceBrokerage].[UpdatedOn], Data type: datetime.
        /// </summary>
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        #endregion

        #region IsDeleted

        /// <summary>
        /// Database column: [dbo].[tbInsuranceBrokerage].[IsDeleted], Data type: bit.
        /// </summary>
        [Required()]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        #endregion

        #region SysRowVersion

        /// <summary>
        /// Database column: [dbo].[tbInsuranceBrokerage].[SysRowVersion], Data type: bigint.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        #endregion

        #region SysRef

        /// <summary>
        /// Database column: [dbo].[tbInsuranceBrokerage].[SysRef], Data type: varchar(150).
        /// </summary>
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        #endregion

        #region Metadata

        /// <summary>
        /// Database table: [dbo].[tbInsuranceBrokerage], Primary Key: [EntryID]
        /// </summary>
        public string _ModelName
        {
            get { return "InsuranceBrokerage"; }
        }

        public string _TableName
        {
            get { return "[dbo].[tbInsuranceBrokerage]"; }
        }

        public string _SelectSQL
        {
            // Lists every mapped column by name in declaration order and has no WHERE clause, so
            // rows with IsDeleted set are included; a new column has to be added here as well as
            // in ToStringUrlParameters.
            get { return "SELECT [EntryID], [InsuranceBrokerFK], [InsurancePlanPremiumFK], [BrokerageRate], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [dbo].[tbInsuranceBrokerage]"; }
        }

        public override string ToString()
        {
            // Passes false, so no parent segments are built and calling ToString never reads the
            // navigation properties or runs a query.
            return ToStringUrlParameters(false);
        }

        public string ToStringJson(bool withParents = true)
        {
            // Works purely by text substitution on the parameter string: each "&Name=" marker
            // becomes a quoted key followed by a colon, and for CreatedOn, UpdatedOn, IsDeleted,
            // SysRowVersion and SysRef the marker also opens a quote before the value. Unlike
            // ToString, withParents defaults to true here, so parent segments are included and the
            // lazy loads below may query the database.
            return ToStringUrlParameters(withParents)
                .Replace("&EntryID=", "\"EntryID\":")
                .Replace("&InsuranceBrokerFK=", "\"InsuranceBrokerFK\":")
                .Replace("&InsurancePlanPremiumFK=", "\"InsurancePlanPremiumFK\":")
                .Replace("&BrokerageRate=", "\"BrokerageRate\":")
                .Replace("&CreatedBy=", "\"CreatedBy\":")
                .Replace("&CreatedOn=", "\"CreatedOn\":\"")
                .Replace("&UpdatedBy=", "\"UpdatedBy\":")
                .Replace("&UpdatedOn=", "\"UpdatedOn\":\"")
                .Replace("&IsDeleted=", "\"IsDeleted\":\"")
                .Replace("&SysRowVersion=", "\"SysRowVersion\":\"")
                .Replace("&SysRef=", "\"SysRef\":\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1, such as an unsaved 0, still writes "&EntryID=" but with an empty
            // value, whereas a foreign key below 1 drops its whole segment. With withParents set,
            // a positive key writes "&InsuranceBrokerFK_X." followed by the parent's own parameter
            // string, read through the navigation property; if that lookup finds no row, the
            // nested call is made on null and throws. Nullable columns print "null", and a null or
            // empty SysRef prints nothing. Decimals and dates are concatenated with the current
            // culture. Example with EntryID 7, InsuranceBrokerFK 2, InsurancePlanPremiumFK 0 and
            // withParents false: "&EntryID=7&InsuranceBrokerFK=2&BrokerageRate=…", with no
            // plan-premium part.
            return "&EntryID=" + (EntryID < 1 ? "" : EntryID + "")
                + (InsuranceBrokerFK < 1 ? "" : withParents ? "&InsuranceBrokerFK_X." + this.InsuranceBrokerInsuranceBrokerFK.ToStringUrlParameters(withParents) + "" : "&InsuranceBrokerFK=" + InsuranceBrokerFK + "")
                + (InsurancePlanPremiumFK < 1 ? "" : withParents ? "&InsurancePlanPremiumFK_X." + this.InsurancePlanPremiumInsurancePlanPremiumFK.ToStringUrlParameters(withParents) + "" : "&InsurancePlanPremiumFK=" + InsurancePlanPremiumFK + "")
                + "&BrokerageRate=" + BrokerageRate + ""
                + "&CreatedBy=" + (!CreatedBy.HasValue ? "null" : CreatedBy + "")
                + "&CreatedOn=" + (!CreatedOn.HasValue ? "null" : CreatedOn + "")
                + "&UpdatedBy=" + (!UpdatedBy.HasValue ? "null" : UpdatedBy + "")
                + "&UpdatedOn=" + (!UpdatedOn.HasValue ? "null" : UpdatedOn + "")
                + "&IsDeleted=" + IsDeleted
                + "&SysRowVersion=" + SysRowVersion
                + "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "")
                + "";
        }

        public string ToStringUrl()
        {
            // Removes every marker and leaves the bare values run together with no separator, so
            // "&EntryID=7&InsuranceBrokerFK=2" becomes "72". It uses the default of false, so no
            // "_X." parent segments appear that these replacements would not match.
            return ToStringUrlParameters().Replace("&EntryID=", "")
                .Replace("&InsuranceBrokerFK=", "")
                .Replace("&InsurancePlanPremiumFK=", "")
                .Replace("&BrokerageRate=", "")
                .Replace("&CreatedBy=", "")
                .Replace("&CreatedOn=", "")
                .Replace("&UpdatedBy=", "")
                .Replace("&UpdatedOn=", "")
                .Replace("&IsDeleted=", "")
                .Replace("&SysRowVersion=", "")
                .Replace("&SysRef=", "");
        }

        #endregion


        #region Relationships

        /// <summary>
        /// These fields cache the loaded parents; once set, they are returned even if
        /// InsuranceBrokerFK or InsurancePlanPremiumFK changes afterwards.
        /// </summary>
        private InsuranceBroker _InsuranceBrokerInsuranceBrokerFK;
        private InsurancePlanPremium _InsurancePlanPremiumInsurancePlanPremiumFK;

        /// <summary>
        /// Data type [InsuranceBroker].
        /// </summary>
        [InverseProperty("InsuranceBrokerageInsuranceBrokerFKs")]
        [ForeignKey("InsuranceBrokerFK")]
        public virtual InsuranceBroker InsuranceBrokerInsuranceBrokerFK
        {
            get
            {
                // A key below 1 returns null without touching the cache or the database.
                if (this.InsuranceBrokerFK < 1 ){ return null; }
                {
                    InsuranceBroker _X = this._InsuranceBrokerInsuranceBrokerFK;
                    if (_X != null) { return _X; }
                    // The key is written into the query text as a number, and only the first
                    // matching row is kept. A null result leaves the cache empty, so each read of
                    // a missing parent runs the query again.
                    _InsuranceBrokerInsuranceBrokerFK = DTO.InsuranceBroker_X("SELECT * FROM tbInsuranceBroker WHERE EntryID = " + this.InsuranceBrokerFK).FirstOrDefault();
                    return _InsuranceBrokerInsuranceBrokerFK;
                }
            }
        }

        /// <summary>
        /// Data type [InsurancePlanPremium].
        /// </summary>
        [InverseProperty("InsuranceBrokerageInsurancePlanPremiumFKs")]
        [ForeignKey("InsurancePlanPremiumFK")]
        public virtual InsurancePlanPremium InsurancePlanPremiumInsurancePlanPremiumFK
        {
            get
            {
                // Same rule as the broker lookup: a key below 1 gives null with no query.
                if (this.InsurancePlanPremiumFK < 1 ){ return null; }
                {
                    InsurancePlanPremium _X = this._InsurancePlanPremiumInsurancePlanPremiumFK;
                    if (_X != null) { return _X; }
                    // Same caching as the broker parent: the first row is stored, and a miss is
                    // not cached, so it is retried on the next read.
                    _InsurancePlanPremiumInsurancePlanPremiumFK = DTO.InsurancePlanPremium_X("SELECT * FROM tbInsurancePlanPremium WHERE EntryID = " + this.InsurancePlanPremiumFK).FirstOrDefault();
                    return _InsurancePlanPremiumInsurancePlanPremiumFK;
                }
            }
        }

        #endregion

        #region SQL

        private static string _SysDataSP = "sp_Get_SysUser";
        public static string SysDataSP
        {
            // The value is static, so setting it changes the wrapper procedure for every later
            // call to these static methods in the process, not just for one entity.
            private get { return _SysDataSP; }set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The page number and size are written with the invariant culture, so their text does
            // not depend on the request's culture; the defaults of page 1, size 25 and an empty
            // search apply when callers omit them. Only search goes through valNull, while the
            // numbers are written in directly.
            return "EXEC " + SysDataSP + " [dbo].[spInsuranceBrokerage_All]" +
                 " @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                 " , @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                 " , @pSearch = " + Utils.valNull(search) +
                 " , @pPageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                 " , @pPageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                 "";

        }

        public static string RowFirst(int id, string search = "")
        {
            // RowFirst, RowLast, RowPrevious and RowNext build the same string shape, with search
            // and id passed as @pSearch and @pId, and differ only in the procedure they name.
            return "EXEC " + SysDataSP + " [dbo].[spInsuranceBrokerage_RowFirst]" +
                 " @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                 " , @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                 " , @pSearch = " + Utils.valNull(search) +
                 " , @pId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                 "";

        }

        public static string RowLast(int id, string search = "")
        {
            // Same parameters as RowFirst, with only the procedure changed to the RowLast variant.
            return "EXEC " + SysDataSP + " [dbo].[spInsuranceBrokerage_RowLast]" +
                 " @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                 " , @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                 " , @pSearch = " + Utils.valNull(search) +
                 " , @pId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                 "";

        }

        public static string RowPrevious(int id, string search = "")
        {
            // Same parameters again; id is passed as @pId alongside the search text for the
            // RowPrevious procedure.
            return "EXEC " + SysDataSP + " [dbo].[spInsuranceBrokerage_RowPrevious]" +
                 " @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                 " , @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                 " , @pSearch = " + Utils.valNull(search) +
                 " , @pId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                 "";

        }

        public static string RowNext(int id, string search = "")
        {
            // Same shape as the other row methods; changing one parameter name here without the
            // others would make these calls differ from the rest.
            return "EXEC " + SysDataSP + " [dbo].[spInsuranceBrokerage_RowNext]" +
                 " @pUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                 " , @pSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                 " , @pSearch = " + Utils.valNull(search) +
                 " , @pId = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                 "";

        }

        #endregion

    }
}
