using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbAllatiaSignatoryPhone", Schema = "dbo")]
    public partial class AllatiaSignatoryPhone
    {
		[Display(Name = "Id")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

		[Required, Display(Name = "Id"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int Id { get; set; }

		[Display(Name = "Allatia Account Signatory Id"), Required, RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int AllatiaAccountSignatoryId { get; set; }

		[Required, Display(Name = "Allatia Account Signatory"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), ForeignKey("AllatiaAccountSignatoryAllatiaAccountSignatoryFK")]
        public int AllatiaAccountSignatoryFK { get; set; }

		[Display(Name = "Signatory Phone"), DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true), DataType(DataType.Currency)]
        public decimal? SignatoryPhone { get; set; }

		[Display(Name = "Created By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

		[Display(Name = "Created On"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?"), Required]
        public bool IsDeleted { get; set; }

		[Display(Name = "Sys Row Version"), System.Web.Mvc.HiddenInput]
        public long SysRowVersion { get; set; }
		
		[Display(Name = "Sys Ref"), MaxLength(150)]
        public string SysRef { get; set; }
		
        private AllatiaAccountSignatory _AllatiaAccountSignatoryAllatiaAccountSignatoryFK;

		public AllatiaSignatoryPhone()
		{
		}

		public string _ModelName { get { return "AllatiaSignatoryPhone"; } }
        public string _TableName { get { return "tbAllatiaSignatoryPhone"; } }
        #if REPEAT // built in AllatiaSignatoryPhone.cs
        public string _SelectSQL { get { return "SELECT tbAllatiaSignatoryPhone.*, SysCode, tbAllatiaAccountSignatory.Status AS AllatiaAccountSignatoryFKStatus FROM tbAllatiaSignatoryPhone INNER JOIN tbAllatiaAccountSignatory ON tbAllatiaSignatoryPhone.AllatiaAccountSignatoryFK = tbAllatiaAccountSignatory.EntryID"; } }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("{", "{\r\n")
                .Replace("}", "\r\n}")
                .Replace("&", ",\r\n")
                .Replace("=", ":")
                .Replace("DateTime?:{null,\"3/7/2021 11:18:23 AM\"}", "DateTime?:\"3/7/2021 11:18:23 AM\"")
            ;
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            string ret = "{"
                + (EntryID < 1 ? "EntryID=&" : "EntryID=" + EntryID.ToString() + "&") // int
                + (Id < 1 ? "Id=&" : "Id=" + Id.ToString() + "&") // int
                + (AllatiaAccountSignatoryId < 1 ? "AllatiaAccountSignatoryId=&" : "AllatiaAccountSignatoryId=" + AllatiaAccountSignatoryId.ToString() + "&") // int
                + (AllatiaAccountSignatoryFK < 1 ? "" : (!withParents ? "AllatiaAccountSignatoryFK=" + AllatiaAccountSignatoryFK.ToString() + "&" : "AllatiaAccountSignatoryFK={" + AllatiaAccountSignatoryAllatiaAccountSignatoryFK.ToStringUrlParameters(withParents) + "}"))
                + (!SignatoryPhone.HasValue ? "SignatoryPhone=&" : "SignatoryPhone=" + SignatoryPhone.ToString() + "&") // decimal?
                + (!CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") // int?
                + (!CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") // DateTime?
                + (!UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") // int?
                + (!UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") // DateTime?
                + "IsDeleted=" + IsDeleted.ToString() // bool
                + "&SysRowVersion=" + SysRowVersion.ToString() + "&" // long
                + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&") //SysRef
                + "}"
                ;

            return ret;
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("&", "");
        }

		#if REPEAT // built in AllatiaSignatoryPhone.cs
		[ForeignKey("AllatiaAccountSignatoryFK"), InverseProperty("AllatiaSignatoryPhoneAllatiaAccountSignatoryFKs")]
        public virtual AllatiaAccountSignatory AllatiaAccountSignatoryAllatiaAccountSignatoryFK
        {
            get { return AllatiaAccountSignatoryFK < 1 ? null : _AllatiaAccountSignatoryAllatiaAccountSignatoryFK == null ? _AllatiaAccountSignatoryAllatiaAccountSignatoryFK = DTO.AllatiaAccountSignatory_X("SELECT * FROM tbAllatiaAccountSignatory WHERE EntryID=" + AllatiaAccountSignatoryFK).FirstOrDefault() : _AllatiaAccountSignatoryAllatiaAccountSignatoryFK; }
        }
		#endif

		static string sysDataSP = "AllatiaSignatoryPhone_S";
		public static string SysDataSP {
			private get {
				return sysDataSP;
			}
			set {
				sysDataSP = value;
			}
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXECUTE " + SysDataSP + " @UserEntryID = -1" + ",@UserSessionID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserSessionKey = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search = N" + MyCode.Utils.valNull(search) + ",@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXECUTE " + SysDataSP + " @UserEntryID = -1" + ",@UserSessionID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserSessionKey = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search = N" + MyCode.Utils.valNull(search) + ",@First = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXECUTE " + SysDataSP + " @UserEntryID = -1" + ",@UserSessionID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserSessionKey = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search = N" + MyCode.Utils.valNull(search) + ",@Last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXECUTE " + SysDataSP + " @UserEntryID = -1" + ",@UserSessionID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserSessionKey = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search = N" + MyCode.Utils.valNull(search) + ",@Previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXECUTE " + SysDataSP + " @UserEntryID = -1" + ",@UserSessionID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@UserSessionKey = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@Search = N" + MyCode.Utils.valNull(search) + ",@Next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
