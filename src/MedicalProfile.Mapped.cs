using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	[Table(name: "tbMedicalProfile", Schema = "dbo")]
    public partial class MedicalProfile
    {
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }

		[Required]
		[Display(Name = "Noncorporate")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("NoncorporateNoncorporateFK")]
		public int NoncorporateFK { get; set; }

		[Display(Name = "Medical Item")]
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int MedicalItemFK { get; set; }
		[Display(Name = "Entry Date")]
		[Required]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime EntryDate { get; set; }

		[MaxLength(800)]
		[Display(Name = "Notes")]
		[Required]		[DataType(DataType.MultilineText)]
		public string Notes { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }
		[Display(Name = "Created On")]
        		[DataType(DataType.Date)]
        		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }
		[Display(Name = "Updated On")]
        		[DataType(DataType.Date)]
        		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }
		[HiddenInput()]
        		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

        public string _ModelName { get { return "MedicalProfile"; } }
        public string _TableName { get { return "tbMedicalProfile"; } }
        #if REPEAT // built in MedicalProfile.cs
        public string _SelectSQL { get { return "spTbForPhyProfHttp"; } }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&a=", "").Replace("MedicalProfile?", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&a=", "").Replace("MedicalProfile?", "").Replace("&apos;", "'").Replace("/&quot;", ": \"").Replace("&quot;", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "/MedicalProfile" +
				(EntryID < 1 ? "?a=0" : "?EntryID=" + EntryID.ToString() + "&") +
				 (NoncorporateFK < 1 ? "" : withParents ? "&NoncorporateNoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "/" : "&NoncorporateFK=" + NoncorporateFK.ToString() + "&") +
				 (MedicalItemFK < 1 ? "" : withParents ? "&MedicalItemMedicalItemFK=" + MedicalItemMedicalItemFK.ToStringUrlParameters(withParents) + "/" : "&MedicalItemFK=" + MedicalItemFK.ToString() + "&") +
				"&EntryDate=" + EntryDate.ToString() + "&"+
				(string.IsNullOrEmpty(Notes) ? "&Notes" : "&Notes=" + Notes + "&") +
				(CreatedBy == null ? "&CreatedBy" : "&CreatedBy=" + CreatedBy.ToString() + "&") +
				(CreatedOn == null ? "&CreatedOn" : "&CreatedOn=" + CreatedOn.ToString() + "&") +
				(UpdatedBy == null ? "&UpdatedBy" : "&UpdatedBy=" + UpdatedBy.ToString() + "&") +
				(UpdatedOn == null ? "&UpdatedOn" : "&UpdatedOn=" + UpdatedOn.ToString() + "&") +
				"&IsDeleted=" + IsDeleted.ToString() + "&" +
				"&SysRowVersion=" + SysRowVersion.ToString() + "&"+
				(string.IsNullOrEmpty(SysRef) ? "&SysRef" : "&SysRef=" + SysRef + "&") +
				"";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("/MedicalProfile?", "").Replace("/", "").Replace("&", "");
        }

        private Noncorporate _NoncorporateNoncorporateFK;
        private MedicalItem _MedicalItemMedicalItemFK;

        #if REPEAT // built in MedicalProfile.cs
        [ForeignKey("NoncorporateFK")]
		[InverseProperty("MedicalProfileNoncorporateFKs")]
		public virtual Noncorporate NoncorporateNoncorporateFK { get { return NoncorporateFK < 1 ? null :	_NoncorporateNoncorporateFK ?? (_NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + NoncorporateFK.ToString()).FirstOrDefault()); } }
        #endif


        #if REPEAT // built in MedicalProfile.cs
        [ForeignKey("MedicalItemFK")]
		[InverseProperty("MedicalProfileMedicalItemFKs")]
		public virtual MedicalItem MedicalItemMedicalItemFK { get { return MedicalItemFK < 1 ? null :	_MedicalItemMedicalItemFK ?? (_MedicalItemMedicalItemFK = DTO.MedicalItem_X("SELECT * FROM tbMedicalItem WHERE EntryID=" + MedicalItemFK.ToString()).FirstOrDefault()); } }
        #endif


        public static string SysDataSP { private get; set; } = "MedicalProfileLMTAX";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return
                "EXEC " + SysDataSP + " '_All'" +
                ", @SysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ", @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
                ", @Search = " + Utils.valNull(search) +
                ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP + " '_First'" +
                ", @SysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ", @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
                ", @Search = " + Utils.valNull(search) +
                ", @key_EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP + " '_Last'" +
                ", @SysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ", @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
                ", @Search = " + Utils.valNull(search) +
                ", @key_EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP + " '_Previous'" +
                ", @SysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ", @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
                ", @Search = " + Utils.valNull(search) +
                ", @key_EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return
                "EXEC " + SysDataSP + " '_Next'" +
                ", @SysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") +
                ", @SysSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
                ", @Search = " + Utils.valNull(search) +
                ", @key_EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
