using System.Linq;
using System;
using System.Globalization;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ProbateAssetsBankAccountsDistribution.TextAndNavigation.cs
    [Table("tbProbateAssetsBankAccountsDistribution", Schema = "dbo")]
    #endif
    public partial class ProbateAssetsBankAccountsDistribution
    {

        #region Constructors

        public ProbateAssetsBankAccountsDistribution()
        {

        }

        #endregion Constructors

        #region Members

        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Display(Name = "Probate Assets Bank Accounts")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        [ForeignKey("ProbateAssetsBankAccountsProbateAssetsBankAccountsFK")]
        public int ProbateAssetsBankAccountsFK { get; set; }

        [Display(Name = "Probate Relatives")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int ProbateRelativesFK { get; set; }

        [Display(Name = "Amount Due")]
        [Required]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal AmountDue { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        private ProbateAssetsBankAccounts _ProbateAssetsBankAccountsProbateAssetsBankAccountsFK;
        private ProbateRelatives _ProbateRelativesProbateRelativesFK;

        #if REPEAT // built in ProbateAssetsBankAccountsDistribution.TextAndNavigation.cs
        public string _ModelName { get { return "ProbateAssetsBankAccountsDistribution"; } }
        public string _TableName { get { return "dbo.tbProbateAssetsBankAccountsDistribution"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbProbateAssetsBankAccountsDistribution] AS self "; } }
        #endif

        #if REPEAT // built in ProbateAssetsBankAccountsDistribution.TextAndNavigation.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"", "'").Replace(",}", "}").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "'").Replace(",}", "}").Replace(":{", ": {").Replace("&", ", ").Replace("? ", "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            string retVal = "?"
                + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                + (ProbateAssetsBankAccountsFK < 1 ? "" : withParents ? "ProbateAssetsBankAccountsProbateAssetsBankAccountsFK=" + ProbateAssetsBankAccountsProbateAssetsBankAccountsFK.ToStringUrlParameters(withParents) + "&" : "ProbateAssetsBankAccountsFK=" + ProbateAssetsBankAccountsFK.ToString() + "&")
                + (ProbateRelativesFK < 1 ? "" : withParents ? "ProbateRelativesProbateRelativesFK=" + ProbateRelativesProbateRelativesFK.ToStringUrlParameters(withParents) + "&" : "ProbateRelativesFK=" + ProbateRelativesFK.ToString() + "&")
                + (AmountDue == 0 ? "" : "AmountDue=" + AmountDue.ToString() + "&")
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (String.IsNullOrEmpty(SysRef) ? "" : "SysRef=\"" + SysRef + "&")
                + ""
                ;
            return retVal;
        }
        #endif
        public string ToStringUrl()
        {
            string retVal =
                "" + ToStringUrlParameters().Replace("?", "").Replace("&", "")
                ;
            return retVal;
        }
        #if REPEAT // built in ProbateAssetsBankAccountsDistribution.TextAndNavigation.cs
        [ForeignKey("ProbateAssetsBankAccountsFK")]
        [InverseProperty("ProbateAssetsBankAccountsDistributionProbateAssetsBankAccountsFKs")]
        public virtual ProbateAssetsBankAccounts ProbateAssetsBankAccountsProbateAssetsBankAccountsFK
        {
            get
            {
                return ProbateAssetsBankAccountsFK < 1 ? null : _ProbateAssetsBankAccountsProbateAssetsBankAccountsFK == null ? (_ProbateAssetsBankAccountsProbateAssetsBankAccountsFK = DTO.ProbateAssetsBankAccounts_X("SELECT * FROM tbProbateAssetsBankAccounts WHERE EntryID = " + ProbateAssetsBankAccountsFK.ToString()).FirstOrDefault()) : _ProbateAssetsBankAccountsProbateAssetsBankAccountsFK;
            }
        }
        [ForeignKey("ProbateRelativesFK")]
        [InverseProperty("ProbateAssetsBankAccountsDistributionProbateRelativesFKs")]
        public virtual ProbateRelatives ProbateRelativesProbateRelativesFK
        {
            get
            {
                return ProbateRelativesFK < 1 ? null : _ProbateRelativesProbateRelativesFK == null ? (_ProbateRelativesProbateRelativesFK = DTO.ProbateRelatives_X("SELECT * FROM tbProbateRelatives WHERE EntryID = " + ProbateRelativesFK.ToString()).FirstOrDefault()) : _ProbateRelativesProbateRelativesFK;
            }
        }
        #endif

        private static string _SysDataSP = "dbo.SysData";
        #if REPEAT // built in ProbateAssetsBankAccountsDistribution.TextAndNavigation.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #endregion Members

        #region Methods

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                "exec " + SysDataSP + " 0, '" +
                Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," +
                "1, @Search=" + Utils.valNull(search) + " " +
                ", @PageNo='" + pageNo.ToString(CultureInfo.InvariantCulture) + "'" +
                ", @PageSize='" + pageSize.ToString(CultureInfo.InvariantCulture) + "'"
            ;
        }
        public static string RowFirst(int id, string search = "")
        {
            return
                 "exec " + SysDataSP + " 0, '" +
                 Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," +
                 "2, @Search=" + Utils.valNull(search) + " " +
                 ", @CurrID=" + id.ToString(CultureInfo.InvariantCulture)
            ;
        }
        public static string RowLast(int id, string search = "")
        {
            return
                 "exec " + SysDataSP + " 0, '" +
                 Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," +
                 "3, @Search=" + Utils.valNull(search) + " " +
                 ", @CurrID=" + id.ToString(CultureInfo.InvariantCulture)
            ;
        }
        public static string RowPrevious(int id, string search = "")
        {
            return
                 "exec " + SysDataSP + " 0, '" +
                 Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," +
                 "4, @Search=" + Utils.valNull(search) + " " +
                 ", @CurrID=" + id.ToString(CultureInfo.InvariantCulture)
            ;
        }
        public static string RowNext(int id, string search = "")
        {
            return
                 "exec " + SysDataSP + " 0, '" +
                 Utils.GetSessionValue(Sessions.UserEntryID, "-1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," +
                 "5, @Search=" + Utils.valNull(search) + " " +
                 ", @CurrID=" + id.ToString(CultureInfo.InvariantCulture)
            ;
        }
        #endregion Methods

    }

}
