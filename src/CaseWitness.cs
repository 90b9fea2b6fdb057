/*
 * Maps one row of dbo.tbCaseWitness, which links an entry to a judicial case and a witness, and
 * builds the command texts that list and page through such rows. The two parent properties load
 * their records on first read through DTO queries keyed on the foreign key values. They keep those
 * records in private fields. ToStringUrlParameters flattens every field into one string, which
 * ToString, ToStringJson and ToStringUrl rework by replacements. The static methods combine the
 * shared SysDataSP name with session values to build EXECUTE statements.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbCaseWitness", Schema="dbo")]
	public class CaseWitness
	{
	    public CaseWitness()
	    {
		}
	    
        /// <summary>
        /// The database fills this identity, so an unsaved object has 0, and ToStringUrlParameters
        /// writes that as an empty value.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity), Display(Name = "Id")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }

        [Display(Name="Judicial Case"), Required]
		[ForeignKey("JudicialCaseJudicialCaseFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int JudicialCaseFK { get; set; }
        
		[Display(Name="Witness"), Required]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int WitnessFK { get; set; }

        [ForeignKey("JudicialCaseFK")]
		[InverseProperty("CaseWitnessJudicialCaseFKs")]
        public virtual JudicialCase JudicialCaseJudicialCaseFK
        {
            // A key below 1 returns null without a query. Otherwise the first read runs the SELECT
            // for that EntryID and stores the first row, and later reads reuse it. If no row comes
            // back the field stays null, so the next read queries again.
            get
            {
				if (JudicialCaseFK >= 1)
				{
					return _judicialCaseJudicialCaseFK ?? (_judicialCaseJudicialCaseFK = DTO.JudicialCase_X("SELECT * FROM tbJudicialCase WHERE EntryID = " + JudicialCaseFK).FirstOrDefault());
				}
				else
				{
					return null;
				}
            }
        }
        private JudicialCase _judicialCaseJudicialCaseFK;

		[DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = ("{0:dd-MMM-yyyy}"), ApplyFormatInEditMode = true)]
        [Display(Name = "Date Started"), Required]
		public DateTime DateStarted { get; set; }
        
		[Display(Name = "Date Stopped")]
		[DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = ("{0:dd-MMM-yyyy}"), ApplyFormatInEditMode = true)]
        public DateTime? DateStopped { get; set; }

		/// <summary>
		/// AllowHtml lets MVC model binding accept markup here without request validation rejecting
		/// it.
		/// </summary>
		[MaxLength(2000)]
        [Display(Name = "Notes"), DataType(DataType.MultilineText), AllowHtml]
        public string Notes { get; set; }
        
		[Display(Name="Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }
        
		[Display(Name="Created On")]
		[DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = ("{0:dd-MMM-yyyy}"), ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        
		[Display(Name="Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }
        
		[Display(Name="Updated On")]
		[DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = ("{0:dd-MMM-yyyy}"), ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name="Deleted?"), Required]
		public bool IsDeleted { get; set; }

		/// <summary>
		/// HiddenInput makes editor templates render this value as a hidden field.
		/// </summary>
		[Display(Name="Sys Row Version"), HiddenInput]
		public long SysRowVersion { get; set; }

		[Display(Name="Sys Ref"), MaxLength(150)]
        public string SysRef { get; set; }
        
        [ForeignKey("WitnessFK")]
		[InverseProperty("CaseWitnessWitnessFKs")]
        public virtual Noncorporate NoncorporateWitnessFK
        {
            // Follows the same rule as the case property: no query below 1, one query on the first
            // read, and the cached witness after that.
            get
            {
				if (WitnessFK >= 1)
				{
					return _noncorporateWitnessFK ?? (_noncorporateWitnessFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + WitnessFK).FirstOrDefault());
				}
				else
				{
					return null;
				}
            }
        }
        private Noncorporate _noncorporateWitnessFK;

        public string _ModelName  {  get { return "CaseWitness"; } }
        public string _TableName { get { return "tbCaseWitness"; } }
        public string _SelectSQL { get { return "_CaseWitness"; } }
        /// <summary>
        /// With EntryID 7 the string starts "?&amp;CaseWitness.EntryID=7", which becomes ",
        /// EntryID=7". Every &amp; turns into a comma and a space, and every prefix and ? is
        /// removed, including any inside Notes or SysRef.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", ", ").Replace("CaseWitness.", "").Replace("?", "");
        }

        /// <summary>
        /// Unlike the others, this includes parents by default. It escapes double quotes with a
        /// backslash, single quotes as &amp;#39; and CRLF breaks as &amp;#13;.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("CaseWitness.", "").Replace("\"", "\\\"").Replace("'", "&#39;").Replace("\r\n", "&#13;");
        }

        /// <summary>
        /// Writes each field as &amp;CaseWitness.Name=value between a leading and a trailing ?,
        /// with nulls and empty strings as empty values. Foreign keys below 1 are left out. With
        /// withParents the key is replaced by the parent's own string, which reads the navigation
        /// property and so may run its query. Dates use the default DateTime conversion, so they
        /// follow the current culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
                + "&CaseWitness.EntryID=" + (EntryID < 1 ? "" : EntryID.ToString() + "")
				+ (JudicialCaseFK < 1 ? "" : "&CaseWitness.JudicialCaseFK=" + (!withParents ? JudicialCaseFK.ToString() + "" : JudicialCaseJudicialCaseFK.ToStringUrlParameters(withParents) + "&CaseWitness."))
				+ (WitnessFK < 1 ? "" : "&CaseWitness.WitnessFK=" + (!withParents ? WitnessFK.ToString() + "" : NoncorporateWitnessFK.ToStringUrlParameters(withParents) + "&CaseWitness."))
				+ "&CaseWitness.DateStarted=" + DateStarted + ""
				+ "&CaseWitness.DateStopped=" + (DateStopped.HasValue ? DateStopped + "" : "")
				+ "&CaseWitness.Notes=" + (string.IsNullOrEmpty(Notes) ? "" : Notes + "")
				+ "&CaseWitness.CreatedBy=" + (CreatedBy == null ? "" : CreatedBy + "")
				+ "&CaseWitness.CreatedOn=" + (CreatedOn == null ? "" : CreatedOn + "")
				+ "&CaseWitness.UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy + "")
				+ "&CaseWitness.UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn + "")
				+ "&CaseWitness.IsDeleted=" + IsDeleted + ""
				+ "&CaseWitness.SysRowVersion=" + SysRowVersion + ""
				+ "&CaseWitness.SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "")
				+ "?";
        }

        /// <summary>
        /// Keeps the &amp; separators but drops the prefix and every ?, giving
        /// "&amp;EntryID=7&amp;JudicialCaseFK=3" and so on.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("CaseWitness.", "").Replace("?", "");
        }

		/// <summary>
		/// This is static, so a value set here applies to every later ALL and Row call in the
		/// process.
		/// </summary>
		private static string _sysDataSP = "_CaseWitness";
		public static string SysDataSP
		{
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return @"
				EXECUTE " + SysDataSP + @" 
					 @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"
					,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @"
					,@Command = " + Utils.valNull(search) + @"
					,@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @"
					,@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Builds the same call as ALL without paging and passes id in a single navigation
		/// parameter.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return @"
				EXECUTE " + SysDataSP + @" 
					 @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"
					,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @"
					,@Command = " + Utils.valNull(search) + @"
					,@GoFirstRow = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowLast(int id, string search = "")
		{
			return @"
				EXECUTE " + SysDataSP + @" 
					 @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"
					,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @"
					,@Command = " + Utils.valNull(search) + @"
					,@GoLastRow = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowPrevious(int id, string search = "")
		{
			return @"
				EXECUTE " + SysDataSP + @" 
					 @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"
					,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @"
					,@Command = " + Utils.valNull(search) + @"
					,@GoPreviousRow = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		
		public static string RowNext(int id, string search = "")
		{
			return @"
				EXECUTE " + SysDataSP + @" 
					 @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + @"
					,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + @"
					,@Command = " + Utils.valNull(search) + @"
					,@GoNextRow = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
