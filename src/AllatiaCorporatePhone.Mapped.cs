using System.Linq;
using System;
using System.Web.Mvc;
using System.Net.Http;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    [Table("tbAllatiaCorporatePhone", Schema = "dbo")]
    public partial class AllatiaCorporatePhone
    {
        public AllatiaCorporatePhone() { }

        public string _ModelName { get { return "AllatiaCorporatePhone"; } }
        public string _TableName { get { return "tbAllatiaCorporatePhone"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbAllatiaCorporatePhone]"; } }

        #region "Class Properties"

        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity), Display(Name = "Id"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "Id"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Required()]
        public int Id { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Required(), Display(Name = "Allatia Account Corporate Id")]
        public int AllatiaAccountCorporateId { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Required(), Display(Name = "Allatia Account Corporate"), ForeignKey("AllatiaAccountCorporateAllatiaAccountCorporateFK")]
        public int AllatiaAccountCorporateFK { get; set; }

        [Display(Name = "Corporate Phone"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? CorporatePhone { get; set; }

        [Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required(), Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version"), HiddenInput()]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref"), MaxLength(150)]
        public string SysRef { get; set; }

        #endregion

        #region "Optional Override To String Methods"

        #if REPEAT // built in AllatiaCorporatePhone.cs
        public override string ToString() { return ToStringUrlParameters().Replace("{", "(").Replace("}", ")").Replace("?", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("{", "(").Replace("}", ")").Replace("/", " ").Replace("\"", " ").Replace("<", " "); }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                    + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
                    + (Id < 1 ? "" : "Id=" + Id.ToString() + "&")
                    + (AllatiaAccountCorporateId < 1 ? "" : "AllatiaAccountCorporateId=" + AllatiaAccountCorporateId.ToString() + "&")
                    + (AllatiaAccountCorporateFK < 1 ? "" : withParents ? "AllatiaAccountCorporateAllatiaAccountCorporateFK=" + AllatiaAccountCorporateAllatiaAccountCorporateFK.ToStringUrlParameters(withParents) + "&" : "AllatiaAccountCorporateFK=" + AllatiaAccountCorporateFK.ToString() + "&")
                    + (CorporatePhone == null ? "" : "CorporatePhone=" + CorporatePhone.ToString() + "&")
                    + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                    + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                    + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                    + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                    + "IsDeleted="
                    + IsDeleted.ToString() + "&"
                    + "SysRowVersion="
                    + SysRowVersion.ToString() + "&"
                    + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                    + "";
        }
        #if REPEAT // built in AllatiaCorporatePhone.cs
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", ""); }
        #endif

        #endregion

        #region "Related Tables" 

        private AllatiaAccountCorporate _allatiaAccountCorporateAllatiaAccountCorporateFK;

        #if REPEAT // built in AllatiaCorporatePhone.cs
        [InverseProperty("AllatiaCorporatePhoneAllatiaAccountCorporateFKs"), ForeignKey("AllatiaAccountCorporateFK")]
        public virtual AllatiaAccountCorporate AllatiaAccountCorporateAllatiaAccountCorporateFK 
        {
            get
            {
                return (AllatiaAccountCorporateFK < 1 ? null : _allatiaAccountCorporateAllatiaAccountCorporateFK ??
                        (_allatiaAccountCorporateAllatiaAccountCorporateFK = DTO.AllatiaAccountCorporate_X("SELECT * FROM tbAllatiaAccountCorporate WHERE tbAllatiaAccountCorporate.[EntryID]=" + AllatiaAccountCorporateFK.ToString()).FirstOrDefault()));
            }
        }
        #endif
        
        #endregion

        #region "Additional Class Method(s)"

        private static string _SysDataSP = "myDataCorporatePhone";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                                    ", @SID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
                                    ", @Search=" + Utils.valNull(search) +
                                    ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                                    ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                                    ", @SID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
                                    ", @Search=" + Utils.valNull(search) +
                                    ", @FirstId=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                                    ", @SID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
                                    ", @Search=" + Utils.valNull(search) +
                                    ", @LastId=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                                    ", @SID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
                                    ", @Search=" + Utils.valNull(search) +
                                    ", @PreviousId=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
                                    ", @SID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
                                    ", @Search=" + Utils.valNull(search) +
                                    ", @NextId=" + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion

    }
}
