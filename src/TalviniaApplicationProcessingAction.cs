/*
 * Maps one row of dbo.tbTalviniaApplicationProcessingAction to a class and builds text from it for
 * URLs, JSON-like strings and stored-procedure calls. ToStringUrlParameters writes each set field
 * as a comma-prefixed name=value pair, and ToString, ToStringJson and ToStringUrl each rewrite
 * that one string with their own replacements. The parent properties load a related row on first
 * access through a DTO call and keep it in a private field. The static methods build EXEC strings
 * from the shared SysDataSP name, values from the user's session and the paging or navigation
 * arguments.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Diagnostics.Contracts;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	[Table("tbTalviniaApplicationProcessingAction", Schema = "dbo")]
	public partial class TalviniaApplicationProcessingAction
	{
		public TalviniaApplicationProcessingAction()
		{
		}

		
		/// <summary>
		/// The database assigns the identity value, so a new unsaved object has 0, and
		/// ToStringUrlParameters leaves the field out while it is below 1.
		/// </summary>
		[Key]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }

		[Required]
		[Display(Name = "Processing Action")]
		[ForeignKey("ProcessingActionProcessingActionFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int ProcessingActionFK { get; set; }

		/// <summary>
		/// This is a nullable key to another row of this same table, which
		/// TalviniaApplicationProcessingActionParentFK loads; null means the row has no parent.
		/// </summary>
		[Display(Name = "Parent")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ParentFK { get; set; }

		/// <summary>
		/// Key to a Department row, loaded through DepartmentActionBy.
		/// </summary>
		[Required]
		[Display(Name = "Action By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int ActionBy { get; set; }

		[Display(Name = "Action Required")]
		[MaxLength(500)]
		[DataType(DataType.MultilineText)]
		public string ActionRequired { get; set; }

		[Required]
		[Display(Name = "Expected Duration")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int ExpectedDuration { get; set; }

		/// <summary>
		/// Key to a Frequency row, loaded through FrequencyDurationUnit, which gives the unit for
		/// ExpectedDuration.
		/// </summary>
		[Required]
		[Display(Name = "Duration Unit")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int DurationUnit { get; set; }

		[Display(Name = "Sort Order")]
		[MaxLength(10)]
		public string SortOrder { get; set; }

		[Required]
		[Display(Name = "Required?")]
		public bool IsRequired { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public Nullable<DateTime> CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? UpdatedOn { get; set; }

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

		/// <summary>
		/// These expression-bodied properties are rebuilt on every read and are not mapped as
		/// stored values.
		/// </summary>
		public string _ModelName => "TalviniaApplicationProcessingAction";
		public string _TableName => "TalviniaApplication.[tbTalviniaApplicationProcessingAction]";
		public string _SelectSQL => "SELECT EntryID, ProcessingActionFK, ActionBy, ActionRequired, ExpectedDuration, DurationUnit, SortOrder, IsRequired, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM tbTalviniaApplicationProcessingAction WHERE EntryID <> 0";

		#region Response

		/// <summary>
		/// Example: with EntryID=5, ProcessingActionFK=3, ActionBy=2, DurationUnit=1, IsRequired
		/// true and the rest unset, the result starts
		/// ",EntryID=5,ProcessingActionFK=3,ActionBy=2,DurationUnit=1,IsRequired=True". Double
		/// quotes become single quotes, ampersands become backticks and doubled commas collapse to
		/// one.
		/// </summary>
		public override string ToString()	// Uses Url Parameters, possibly classed up. Intended for Urls not code
		{
			return ToStringUrlParameters().Replace("\"", "'").Replace("&", "`").Replace(",,", ",");
		}

		/// <summary>
		/// With withParents true, each parent is written inside braces, and the inner string starts
		/// with a comma, so the "{," replacement removes it. The replacements run left to right, so
		/// the ampersand-to-backtick step comes before the later patterns are checked.
		/// </summary>
		public string ToStringJson(bool withParents = true)	// Uses Url Parameters, possibly classed up. Intended for Urls not code
		{
			return ToStringUrlParameters(withParents).Replace("\"", "'").Replace("&", "`").Replace("{,", "{").Replace("'=","':").Replace("&0&","&");
		}

		/// <summary>
		/// A field is skipped when it is null, empty, or an int key below 1. IsRequired, IsDeleted
		/// and SysRowVersion are always written. With withParents true, every present parent
		/// property is read, so each unloaded parent causes a database query. The ParentFK chain
		/// repeats this for every ancestor row.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)	// Uses Url Parameters, possibly classed up. Intended for Urls not code
		{
			return "" 
			 + (EntryID<1 ? "" : ",EntryID=" + EntryID + "")
			 + (ProcessingActionFK<1 ? "" : (withParents?",ProcessingActionProcessingActionFK={":",ProcessingActionFK=") + (withParents? ProcessingActionProcessingActionFK.ToStringUrlParameters(withParents)+"}":ProcessingActionFK+""))
			 + (ParentFK==null ? "" : (withParents?",TalviniaApplicationProcessingActionParentFK={":",ParentFK=") + (withParents? TalviniaApplicationProcessingActionParentFK.ToStringUrlParameters(withParents)+"}":ParentFK+""))
			 + (ActionBy<1 ? "" : (withParents?",DepartmentActionBy={":",ActionBy=") + (withParents? DepartmentActionBy.ToStringUrlParameters(withParents)+"}":ActionBy+""))
			 + (string.IsNullOrEmpty(ActionRequired)?"":",ActionRequired='" + ActionRequired + "'")
			 + (ExpectedDuration<1 ? "" : ",ExpectedDuration=" + ExpectedDuration + "")
			 + (DurationUnit<1 ? "" : (withParents?",FrequencyDurationUnit={":",DurationUnit=") + (withParents? FrequencyDurationUnit.ToStringUrlParameters(withParents)+"}":DurationUnit+""))
			 + (string.IsNullOrEmpty(SortOrder)?"":",SortOrder='" + SortOrder + "'")
			 + ",IsRequired=" + IsRequired + ""
			 + (CreatedBy==null?"":",CreatedBy=" + CreatedBy + "")
			 + (CreatedOn==null?"":",CreatedOn=" + CreatedOn + "")
			 + (UpdatedBy==null?"":",UpdatedBy=" + UpdatedBy + "")
			 + (UpdatedOn==null?"":",UpdatedOn=" + UpdatedOn + "")
			 + ",IsDeleted=" + IsDeleted + ""
			 + ",SysRowVersion=" + SysRowVersion + ""
			 + (string.IsNullOrEmpty(SysRef)?"":",SysRef='" + SysRef + "'")
			 + "";
		}

		/// <summary>
		/// Every comma is removed, including commas inside quoted text values, and then "=&amp;"
		/// becomes "=0&amp;".
		/// </summary>
		public string ToStringUrl()	// Converts Url Parameters to standard Url field names
		{
			return ToStringUrlParameters().Replace(",","").Replace("=&","=0&")
			 ;
		}
		#endregion

		/* ======================================================= */


		#region ModelFKs: TalviniaApplicationProcessingTalviniaApplicationProcessingActionFKs, TalviniaApplicationProcessingActionParentFKs

		public virtual async Task<ICollection<TalviniaApplicationProcessing>> TalviniaApplicationProcessingTalviniaApplicationProcessingActionFKs( string sqlFilter = "")
		{
		   // sqlFilter is placed right before the condition with nothing between them, so any
		   // separator must be part of sqlFilter. Example: EntryID 12 and an empty filter give
		   // "EXEC SelData tbTalviniaApplicationProcessingAction.[EntryID]=12".
		   return await DTO.TalviniaApplicationProcessing( "EXEC SelData " 
				 + sqlFilter + "tbTalviniaApplicationProcessingAction.[EntryID]=" + EntryID); 
		}
		/// <summary>
		/// The condition compares the ParentFK column with this object's own ParentFK value, not
		/// with its EntryID.
		/// </summary>
		public virtual async Task<ICollection<TalviniaApplicationProcessingAction>> TalviniaApplicationProcessingActionParentFKs( string sqlFilter = "")
		{
		   return await DTO.TalviniaApplicationProcessingAction( "EXEC SelData " 
				 + sqlFilter + "tbTalviniaApplicationProcessingAction.[ParentFK]=" + ParentFK); 
		}
		#endregion

		/* ======================================================= */




		#region Parents

		private ProcessingAction gvarProcessingActionProcessingActionFK;
		/* ======================================================= */ 
		[ForeignKey("ProcessingActionFK"), InverseProperty("TalviniaApplicationProcessingActionProcessingActionFKs")]		
		public virtual ProcessingAction ProcessingActionProcessingActionFK
		{
			// A key below 1 returns null without a query. The cached object is reused on later
			// reads, and changing ProcessingActionFK afterwards does not clear it. If the query
			// finds no row, the field stays null and the next read queries again.
			get { 	if (ProcessingActionFK < 1)  return null;
					if ((gvarProcessingActionProcessingActionFK == null) && ProcessingActionFK >= 1) {
						gvarProcessingActionProcessingActionFK = DTO.ProcessingAction_X("EXEC SelData tbProcessingAction.EntryID=" + ProcessingActionFK).FirstOrDefault();				
					}
					return gvarProcessingActionProcessingActionFK;
			}
		}		
		/* ======================================================= */ 


		private TalviniaApplicationProcessingAction gvarTalviniaApplicationProcessingActionParentFK;
		/* ======================================================= */ 
		[ForeignKey("ParentFK"), InverseProperty("TalviniaApplicationProcessingActionParentFKs")]		
		public virtual TalviniaApplicationProcessingAction TalviniaApplicationProcessingActionParentFK
		{
			// This follows the same lazy-load pattern, keyed on the nullable ParentFK, and returns
			// another instance of this class.
			get { 	if (ParentFK == null)  return null;
					if ((gvarTalviniaApplicationProcessingActionParentFK == null) && ParentFK != null) {
						gvarTalviniaApplicationProcessingActionParentFK = DTO.TalviniaApplicationProcessingAction_X("EXEC SelData tbTalviniaApplicationProcessingAction.EntryID=" + ParentFK).FirstOrDefault();				
					}
					return gvarTalviniaApplicationProcessingActionParentFK;
			}
		}		
		/* ======================================================= */ 


		private Department gvarDepartmentActionBy;
		/* ======================================================= */ 
		[ForeignKey("ActionBy"), InverseProperty("TalviniaApplicationProcessingActionActionBys")]		
		public virtual Department DepartmentActionBy
		{
			// This follows the same lazy-load pattern for the Department row named by ActionBy.
			get { 	if (ActionBy < 1)  return null;
					if ((gvarDepartmentActionBy == null) && ActionBy >= 1) {
						gvarDepartmentActionBy = DTO.Department_X("EXEC SelData tbDepartment.EntryID=" + ActionBy).FirstOrDefault();				
					}
					return gvarDepartmentActionBy;
			}
		}		
		/* ======================================================= */ 


		private Frequency gvarFrequencyDurationUnit;
		/* ======================================================= */ 
		[ForeignKey("DurationUnit"), InverseProperty("TalviniaApplicationProcessingActionDurationUnits")]		
		public virtual Frequency FrequencyDurationUnit
		{
			// This follows the same lazy-load pattern for the Frequency row named by DurationUnit.
			get { 	if (DurationUnit < 1)  return null;
					if ((gvarFrequencyDurationUnit == null) && DurationUnit >= 1) {
						gvarFrequencyDurationUnit = DTO.Frequency_X("EXEC SelData tbFrequency.EntryID=" + DurationUnit).FirstOrDefault();				
					}
					return gvarFrequencyDurationUnit;
			}
		}		
		/* ======================================================= */ 


		#endregion

		/* ======================================================= */
		/* ======================================================= */

		public static string SysDataSP { private get; set; } = "UpdateSysData";

		/* ======================================================= */
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Example: pageNo 2 and pageSize 25 give "EXEC UpdateSysData <user>, <session>,
			// <search>, @Page=2, @PageSize=25". The user id, the quoted session id and the search
			// are positional, and the paging values are named. The numbers use the invariant
			// culture, so the text does not depend on the server's locale.
			return
				  "EXEC " + SysDataSP
				+ " " + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID))
				+ ", " + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)))
				+ ", " + (ErpWeb.Services.MyCode.Utils.valNull(search))
				+ ", @Page=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			// These take the same three positional arguments as ALL, followed by a single named
			// parameter @First that carries id.
			return
				  "EXEC " + SysDataSP
				+ " " + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID))
				+ ", " + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)))
				+ ", " + (ErpWeb.Services.MyCode.Utils.valNull(search))
				+ ", @First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			// This is identical to RowFirst except that id is passed as @Last.
			return
				  "EXEC " + SysDataSP
				+ " " + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID))
				+ ", " + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)))
				+ ", " + (ErpWeb.Services.MyCode.Utils.valNull(search))
				+ ", @Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			// This is identical to RowFirst except that id is passed as @Prev.
			return
				  "EXEC " + SysDataSP
				+ " " + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID))
				+ ", " + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)))
				+ ", " + (ErpWeb.Services.MyCode.Utils.valNull(search))
				+ ", @Prev=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			// This is identical to RowFirst except that id is passed as @Next. The same shared
			// SysDataSP value is used, so setting it anywhere changes the procedure named by all
			// these builders.
			return
				  "EXEC " + SysDataSP
				+ " " + (ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID))
				+ ", " + (ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)))
				+ ", " + (ErpWeb.Services.MyCode.Utils.valNull(search))
				+ ", @Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
