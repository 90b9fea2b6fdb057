/*
 * Maps a row of dbo.tbCaseType, a self-referencing tree of case types, and supplies static
 * builders for stored-procedure calls that list or step through those rows. ALL and the Row*
 * methods build their calls around the shared SysDataSP name, the session's user and session IDs,
 * and a search string. The ToString family serialises the row's field values. Navigation members
 * load the parent case type, child case types and related judicial cases through DTO with SQL
 * keyed on EntryID.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{

		/// <summary>
		/// Entity Framework maps this class to table tbCaseType in schema dbo.
		/// </summary>
		[Table("tbCaseType", Schema = "dbo")]
	
		public class CaseType
		{
			public CaseType()
			{
				
			}
			/// <summary>
			/// Identity key that the database assigns. ToStringUrlParameters emits it only when it
			/// is 1 or more, so an unsaved row with 0 leaves it out.
			/// </summary>
			[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
			[Key]
			[Display(Name = "Id")]
			[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
			public int EntryID {get;set;}
			
			[MaxLength(250)]
			[DataType(DataType.MultilineText )]
			[Required]
			[Display(Name = "Case Type Name")]
			public string CaseTypeName {get;set;}
			
			/// <summary>
			/// Holds the EntryID of the parent row in the same table. ForeignKey names
			/// CaseTypeParentFK as the navigation it backs, and null means the row has no parent.
			/// </summary>
			[Display(Name = "Parent")]
			[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
		    [ForeignKey("CaseTypeParentFK")]
			public int? ParentFK {get;set;}
			
			[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
			[Display(Name = "Created By")]
			public int? CreatedBy {get;set;}
			[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString ="{0:dd-MMM-yyyy}")]
			[DataType(DataType.Date )]
			[Display(Name = "Created On")]
			public DateTime? CreatedOn {get;set;}
			
			[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
			[Display(Name = "Updated By")]
			public int? UpdatedBy {get;set;}
			[DataType(DataType.Date )]
			[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString ="{0:dd-MMM-yyyy}")]
			[Display(Name = "Updated On")]
			public DateTime? UpdatedOn {get;set;}
			[Display(Name = "Deleted?")]
			[Required]
			public bool IsDeleted {get;set;}
			/// <summary>
			/// HiddenInput lets the row version go through edit forms without being shown.
			/// </summary>
			[HiddenInput]
			[Display(Name = "Sys Row Version")]
			public long SysRowVersion {get;set;}
			
			[MaxLength(150)]
			[Display(Name = "Sys Ref")]
			public string SysRef {get;set;}

		/// <summary>
		/// Static, so every instance and every request share one value. Setting SysDataSP redirects
		/// all later ALL and Row* calls.
		/// </summary>
		static string _sysDataSP = "erp_case_type_test";
		
		public static string SysDataSP 
		{
		  set { _sysDataSP = value; }
		  private get { return _sysDataSP;}
		}

	
		public static string ALL(string search = "" , int pageNo=1, int pageSize=25)
		{		         
		  return "EXEC " + SysDataSP + " @UserID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
						  		  		  ", @SesID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
		  "  , @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
		  "  , @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)  + "" +
		  "  , @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)  + "";
		}

		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext build the same call and differ only in the
		/// final named parameter that carries id.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
						  		  		  ", @SesID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
									  ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
									  ", @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "") 
		{
			return "EXEC " + SysDataSP + " @UserID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
						  		  		  ", @SesID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
									  ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
			    					  ", @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
						  		  		  ", @SesID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
									  ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
			                          ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
						  		  		  ", @SesID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
									  ", @Search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + 
			                          ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Fixed names describing this model and its table.
		/// </summary>
		public string _ModelName        { get { return "CaseType"; } }
		public string _TableName        { get { return "tbCaseType"; } }
		public string _SelectSQL        { get { return "SELECT * FROM tbCaseType"; } }

				/// <summary>
				/// Removes "?", "&amp;" and "=" from the URL form, so EntryID 3 with IsDeleted
				/// false and SysRowVersion 7 becomes "EntryID3IsDeletedFalseSysRowVersion7".
				/// </summary>
				public override string ToString()
				{
					return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("=", "");
				}

				/// <summary>
				/// Parent expansion is on by default. "=" becomes ":" and "&amp;" becomes ",", so
				/// "?EntryID=3&amp;IsDeleted=False&amp;" turns into "EntryID:3,IsDeleted:False,".
				/// </summary>
				public string ToStringJson(bool withParents = true)
				{
					return ToStringUrlParameters(withParents).Replace("?", "").Replace("=", ":").Replace("&", ",");
				}
				/// <summary>
				/// Null, empty or unset optional fields are skipped, while IsDeleted and
				/// SysRowVersion are always written. Every pair ends with "&amp;", so the string
				/// ends with a trailing separator.
				/// </summary>
				public string ToStringUrlParameters(bool withParents = false)
				{
					return "?"
						+ ((EntryID >= 1) ? ("EntryID=" + EntryID.ToString() + "&") : "")
						+ ((string.IsNullOrEmpty(CaseTypeName))?"": ("CaseTypeName=" +  CaseTypeName + "&"))
						+ ((!ParentFK.HasValue) ?"":  (withParents ? "CaseTypeParentFK=" + CaseTypeParentFK.ToStringUrlParameters(withParents) + ",": "ParentFK=" + ParentFK.ToString() + "&"))
						+ ((!CreatedBy.HasValue) ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
						+ ((!CreatedOn.HasValue) ? "" : "CreatedOn=" + CreatedOn .ToString() + "&")
						+ ((!UpdatedBy.HasValue) ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
						+ ((!UpdatedOn.HasValue) ? "" : "UpdatedOn=" + UpdatedOn .ToString() + "&")
						+ "IsDeleted=" + IsDeleted.ToString() + "&"
						+ "SysRowVersion=" + SysRowVersion.ToString() + "&"
						+ ((string.IsNullOrEmpty(SysRef))?"": ("SysRef=" +  SysRef + "&"));
				}				

				/// <summary>
				/// Keeps "=" but removes "?" and "&amp;", so the pairs run together, as in
				/// "EntryID=3IsDeleted=False".
				/// </summary>
				public string ToStringUrl()
				{
					return ToStringUrlParameters().Replace("?", "").Replace("&", "");
				}

				/// <summary>
				/// Returns the direct children, meaning the rows whose ParentFK equals this
				/// EntryID.
				/// </summary>
				public virtual async Task<System.Collections.Generic.ICollection<CaseType>> CaseTypeParentFKs(string sqlFilter = "")
				{ 
					return DTO.CaseType_X("SELECT * FROM tbCaseType WHERE ParentFK=" + EntryID);
				}
				
				/// <summary>
				/// Returns the tbJudicialCase rows whose CaseTypeFK equals this EntryID.
				/// </summary>
				public virtual async Task<System.Collections.Generic.ICollection<JudicialCase>> JudicialCaseCaseTypeFKs(string sqlFilter = "")
				{ 
					return DTO.JudicialCase_X("SELECT * FROM tbJudicialCase WHERE CaseTypeFK=" + EntryID);
				}
				
				/// <summary>
				/// Holds the parent once it has been loaded, so later reads skip the query.
				/// </summary>
				private CaseType _CaseTypeParentFK;
				[ForeignKey("ParentFK")]
				[InverseProperty("CaseTypeParentFKs")]
				public virtual CaseType CaseTypeParentFK
				{
					get
					{
						// A null ParentFK returns null at once, without querying.
						if (ParentFK != null)
						{
							// Loads the first row whose EntryID equals ParentFK and stores it. If
							// no row matches, null is stored, so the next read queries again.
							return _CaseTypeParentFK ?? (_CaseTypeParentFK = DTO.CaseType_X("SELECT * FROM tbCaseType WHERE EntryID=" + ParentFK).FirstOrDefault());
						}
						
						return null;
					}
				}
		}
}
