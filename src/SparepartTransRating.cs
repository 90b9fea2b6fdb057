/*
 * Maps one row of the rating table to an object, writes its column values as URL-style &name=value
 * text, loads its three parent rows on first access, and builds the text of EXEC commands for
 * stored procedures named by the prefix in SysDataSP. That prefix is static, so one assignment
 * changes the commands built by every caller afterwards. ToString, ToStringJson and ToStringUrl
 * all rework the output of ToStringUrlParameters, which calls the parent properties when parents
 * are requested. The command builders only return text; running it is left to the caller.
 */
namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlClient;
	using System.Globalization;
	using ErpWeb.Services.MyCode;


	/// <summary>
	///  
	///  Entity Class "SparepartTransRating"
	/// 
	///  Table: "dbo.tbSparepartTransRating"
	///  Primary Key: "EntryID"
	/// Available Entity.Fields: 
	/// 
	///  * EntryID :   Type =  int
	///  
	///  
	///  * SparepartTransFK :   Type =  int
	///  Foreign Key to Sparepart.tbSparepartTrans
	///  
	///  * SparepartTransRatingItemFK :   Type =  int
	///  Foreign Key to Sparepart.tbSparepartTransRatingItem
	///  
	///  * Rating :   Type =  int
	///  
	///  
	///  * CreatedBy :   Type =  int?
	///  
	///  
	///  * CreatedOn :   Type =  DateTime?
	///  
	///  
	///  * UpdatedBy :   Type =  int?
	///  
	///  
	///  * UpdatedOn :   Type =  DateTime?
	///  
	///  
	///  * IsDeleted :   Type =  bool
	///  
	///  
	///  * SysRowVersion :   Type =  long
	///  
	///  
	///  * SysRef :   Type =  string
	///  
	///  
	///  * RatedBy :   Type =  int
	///  Foreign Key to GJ.tbChatUser
	///  
	/// </summary>
	///
	[Table("tbSparepartTransRating", Schema = "dbo")]
	public partial class SparepartTransRating 
	{
		
		/// <summary>
		/// This and the two fields below cache the parents read through the navigation properties;
		/// once filled, a field is returned even if its key changes later, since nothing here
		/// clears it.
		/// </summary>
		private Models.SparepartTrans _SparepartTransSparepartTransFK;
		private Models.SparepartTransRatingItem _SparepartTransRatingItemSparepartTransRatingItemFK;
		private Models.ChatUser _ChatUserRatedBy;
		
		public SparepartTransRating()
		{
		



			
		}
		
		
		public string _ModelName
		{
			get
			{
				return "SparepartTransRating";
			}
		}
		
		
		
		public string _TableName
		{
			get
			{
				return "dbo.tbSparepartTransRating";
			}
		}
		
		
		
		/// <summary>
		/// Selects all twelve columns with no WHERE clause, so rows with IsDeleted set are included
		/// unless the caller adds its own filter.
		/// </summary>
		public string _SelectSQL
		{
			get
			{
				return "SELECT [dbo].[tbSparepartTransRating].[EntryID], [dbo].[tbSparepartTransRating].[SparepartTransFK], [dbo].[tbSparepartTransRating].[SparepartTransRatingItemFK], [dbo].[tbSparepartTransRating].[Rating], [dbo].[tbSparepartTransRating].[CreatedBy], [dbo].[tbSparepartTransRating].[CreatedOn], [dbo].[tbSparepartTransRating].[UpdatedBy], [dbo].[tbSparepartTransRating].[UpdatedOn], [dbo].[tbSparepartTransRating].[IsDeleted], [dbo].[tbSparepartTransRating].[SysRowVersion], [dbo].[tbSparepartTransRating].[SysRef], [dbo].[tbSparepartTransRating].[RatedBy]  FROM  [dbo].[tbSparepartTransRating]";
			}
		}
		
		
		
		public override string ToString()
		{			
		    // Uses the form without parents and percent-encodes & as %26 and ? as %3F, so the text
		    // can be one URL parameter value; double quotes are removed, not encoded.
		    return this.ToStringUrlParameters(false).Replace("&", "%26").Replace("?", "%3F").Replace("\"", "");	        
		}
				
		
		public string ToStringJson(bool withParents = true)
		{			
		    // Defaults to including parents, which queries each parent whose key is set, and,
		    // unlike ToString, also encodes braces and double quotes.
		    return this.ToStringUrlParameters(withParents)
						.Replace("&", "%26")
						.Replace("?", "%3F")
						.Replace("{", "%7B")
						.Replace("}", "%7D")
						.Replace("\"", "%22");	        
		}
		
		
		
		public string ToStringUrlParameters(bool withParents = false)
		{			

			// Appends &name=value per column: int columns only when 1 or more, nullable ones only
			// when set, SysRef only when non-empty, and IsDeleted and SysRowVersion always. With
			// withParents, a set foreign key is replaced by the parent's own parameter text plus
			// &. Example: EntryID 5, Rating 4 and everything else unset gives
			// &EntryID=5&Rating=4&IsDeleted=False&SysRowVersion=0, while a Rating of 0 would be
			// left out.
			return 
				""
				+ (  this.EntryID >= 1 ? "&EntryID=" + this.EntryID.ToString() + "": ""  )
				+ ( this.SparepartTransFK >= 1 ? (!withParents ? "&SparepartTransFK=" + this.SparepartTransFK.ToString() + "" : "" + SparepartTransSparepartTransFK.ToStringUrlParameters(withParents) + "&")  : ""  )
				+ ( this.SparepartTransRatingItemFK >= 1 ? (!withParents ? "&SparepartTransRatingItemFK=" + this.SparepartTransRatingItemFK.ToString() + "" : "" + SparepartTransRatingItemSparepartTransRatingItemFK.ToStringUrlParameters(withParents) + "&")  : ""  )
				+ (  this.Rating >= 1 ? "&Rating=" + this.Rating.ToString() + "": ""  )
				+ ( this.CreatedBy != null ? "&CreatedBy=" + this.CreatedBy.ToString() + "": ""  )
				+ ( this.CreatedOn != null ? "&CreatedOn=" + this.CreatedOn.ToString() + "": ""  )
				+ ( this.UpdatedBy != null ? "&UpdatedBy=" + this.UpdatedBy.ToString() + "": ""  )
				+ ( this.UpdatedOn != null ? "&UpdatedOn=" + this.UpdatedOn.ToString() + "": ""  )
				+ "&IsDeleted=" + this.IsDeleted.ToString()
				+ "&SysRowVersion=" + this.SysRowVersion.ToString()
				+ "" 
				+ ( string.IsNullOrEmpty(this.SysRef)  ? "" : "&SysRef=" + this.SysRef + "")
				+ ( this.RatedBy >= 1 ? (!withParents ? "&RatedBy=" + this.RatedBy.ToString() + "" : "" + ChatUserRatedBy.ToStringUrlParameters(withParents) + "&")  : ""  )				
			
			
				+ "" 
				; 
		}
		
		public string ToStringUrl()
		{			

			// Removes every ~, & and ?, so names and values run together: the example above
			// becomes EntryID=5Rating=4IsDeleted=FalseSysRowVersion=0.
			return ToStringUrlParameters()
                .Replace("~", "")
                .Replace("&", "")
                .Replace("?", "");				
		}
		
		
		
		
		
		/// <summary>
		/// Each command builder appends a procedure suffix such as AllWithParents directly to this
		/// text, so it must end exactly where the suffix starts.
		/// </summary>
		private static string _SysDataSP = 
			"Sparepart.SparepartTransRating_USP_";
		
		

		
		/// <summary>
		///    Parent SparepartTransRating SparepartTransFK -> Sparepart.SparepartTrans
		///    SparepartTransRating.SparepartTransFK -> SparepartTrans.EntryID
		/// </summary>
		[ForeignKey("SparepartTransFK")]
		[InverseProperty("SparepartTransRatingSparepartTransFKs")]
		public virtual Models.SparepartTrans SparepartTransSparepartTransFK
		{
			get			
			{
				// A key below 1 means there is no parent, so no query runs.
				if (this.SparepartTransFK < 1)
				{
					return null;	
				}
				
				if(_SparepartTransSparepartTransFK != null)
				{
					return _SparepartTransSparepartTransFK;
				}
				

				// Keeps the first match of a lookup by EntryID; if none is found the cache stays
				// null and the next read queries again. The two properties below work the same way
				// with their own keys.
				_SparepartTransSparepartTransFK = 
					Models.DTO.SparepartTrans_X("SELECT * FROM tbSparepartTrans WHERE EntryID = " + this.SparepartTransFK.ToString() ).FirstOrDefault();
				return _SparepartTransSparepartTransFK;
			}			
		}
		
		/// <summary>
		///    Parent SparepartTransRating SparepartTransRatingItemFK -> Sparepart.SparepartTransRatingItem
		///    SparepartTransRating.SparepartTransRatingItemFK -> SparepartTransRatingItem.EntryID
		/// </summary>
		[ForeignKey("SparepartTransRatingItemFK")]
		[InverseProperty("SparepartTransRatingSparepartTransRatingItemFKs")]
		public virtual Models.SparepartTransRatingItem SparepartTransRatingItemSparepartTransRatingItemFK
		{
			get			
			{
				if (this.SparepartTransRatingItemFK < 1)
				{
					return null;	
				}
				
				if(_SparepartTransRatingItemSparepartTransRatingItemFK != null)
				{
					return _SparepartTransRatingItemSparepartTransRatingItemFK;
				}
				

				_SparepartTransRatingItemSparepartTransRatingItemFK = 
					Models.DTO.SparepartTransRatingItem_X("SELECT * FROM tbSparepartTransRatingItem WHERE EntryID = " + this.SparepartTransRatingItemFK.ToString() ).FirstOrDefault();
				return _SparepartTransRatingItemSparepartTransRatingItemFK;
			}			
		}
		/// <summary>
		///    Parent SparepartTransRating RatedBy -> GJ.ChatUser
		///    SparepartTransRating.RatedBy -> ChatUser.EntryID
		/// </summary>
		[ForeignKey("RatedBy")]
		[InverseProperty("SparepartTransRatingRatedBys")]
		public virtual Models.ChatUser ChatUserRatedBy
		{
			get			
			{
				if (this.RatedBy < 1)
				{
					return null;	
				}
				
				if(_ChatUserRatedBy != null)
				{
					return _ChatUserRatedBy;
				}
				

				_ChatUserRatedBy = 
					Models.DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID = " + this.RatedBy.ToString() ).FirstOrDefault();
				return _ChatUserRatedBy;
			}			
		}
		
		/// <summary>
		/// Public setter but private getter: callers can retarget the prefix for all instances and
		/// builders but cannot read it back.
		/// </summary>
		public static string SysDataSP
		{
			private get
			{
				return _SysDataSP;
			}
			set
			{
				_SysDataSP = value;
			}
		}


		/// <summary>
		/// Arguments are positional: the session's UserEntryID value, the session ID through
		/// SingleQuotesExceptNull, search through valNull, then page number and page size in
		/// invariant culture, so their order must match the procedure's parameters. The defaults
		/// request page 1 with 25 rows.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC " + SysDataSP + "AllWithParents " 
				      + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
					  + ", "
						 + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
							+ ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
							+ ", " + pageNo.ToString(CultureInfo.InvariantCulture)
							+ ", " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// RowLast, RowPrevious and RowNext below have the same shape with another suffix; the
		/// record id follows the search text as the last argument.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "RowFirstWithParents " 
				      + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
					  + ", "
						 + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
							+ ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
							 + ", " + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "RowLastWithParents " 
				      + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
					  + ", "
						 + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
							+ ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
							 + ", " + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "RowPreviousWithParents " 
				      + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
					  + ", "
						 + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
							+ ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
							 + ", " + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + "RowNextWithParents " 
				      + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
					  + ", "
						 + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
							+ ", " + ErpWeb.Services.MyCode.Utils.valNull(search)
							 + ", " + id.ToString(CultureInfo.InvariantCulture);
		}
		
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Written by ToStringUrlParameters even when 0, as is IsDeleted.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int RatedBy { get; set; }
		public int Rating { get; set; }
		/// <summary>
		/// A value below 1 in this key, SparepartTransRatingItemFK or RatedBy means no parent: the
		/// navigation property returns null and ToStringUrlParameters omits the key.
		/// </summary>
		public int SparepartTransFK { get; set; }
		public int SparepartTransRatingItemFK { get; set; }
	}
}
