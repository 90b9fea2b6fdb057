/*
 * Maps a reminder email row and produces the text the rest of the program uses to find and load
 * it. ToStringUrlParameters writes the columns as a dotted key=value list, which ToString,
 * ToStringJson and ToStringUrl each reshape. The ChatUserChatUserFK getter fetches and caches the
 * linked ChatUser. The static ALL and Row* methods build exec statements for one stored procedure,
 * whose name sits in a static field shared by every caller, so setting SysDataSP changes what all
 * later calls run.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbReminderEmail", Schema="dbo")]
	public partial class ReminderEmail 
	{
    
		/// <summary>
		/// Gets the model's name.
		/// </summary>
		public string _ModelName { get { return "Email Reminder"; } }
    
		/// <summary>
		/// Gets the model's table name.
		/// </summary>
		public string _TableName { get { return "ReminderEmail"; } }
	
		/// <summary>
		/// Gets the model's SQL SELECT statement.
		/// </summary>
		public string _SelectSQL { get { return "General.SelectReminderEmail"; } }
	
		/// <summary>
		/// Generate the ToString() to represent all the columns of this model.
		/// </summary>
		public override string ToString()  {return ToStringUrlParameters().Replace("{","(" ).Replace("}",")" ).Replace("']'","" ); }
	
		/// <summary>
		/// Generate the JSON string to represent all the columns of this model.
		/// </summary>
		public string ToStringJson( bool withParents=true ) {return ToStringUrlParameters(withParents).Replace("{","(" ).Replace("}",")" ).Replace("'","\"" ).Replace("\"\"" ,"null" ).Replace("ChatUserChatUserFK." ,"ChatUserFK_" ); }
	
		/// <summary>
		/// Generate the URL Parameters on GET URL that links to this model.
		/// </summary>
		public string ToStringUrlParameters(bool withParents=false)  { return "{"
+ (this.EntryID < 1 ? "" : ".EntryID=" + this.EntryID.ToString() + "") 
+ (this.ChatUserFK < 1 ? "" : "" + (withParents==false ? ".ChatUserFK=" +  this.ChatUserFK.ToString() + "" : ".ChatUserChatUserFK=" + this.ChatUserChatUserFK.ToStringUrlParameters(withParents) + "") ) 
+ (string.IsNullOrEmpty(Emailaddress)  ? ".Emailaddress=" : ".Emailaddress=" + Emailaddress + "")
+ (!this.CreatedBy.HasValue ? "" : ".CreatedBy=" + this.CreatedBy.ToString() + "") 
+ (!this.CreatedOn.HasValue ? "" : ".CreatedOn=" + this.CreatedOn.ToString() + "") 
+ (!this.UpdatedBy.HasValue ? "" : ".UpdatedBy=" + this.UpdatedBy.ToString() + "") 
+ (!this.UpdatedOn.HasValue ? "" : ".UpdatedOn=" + this.UpdatedOn.ToString() + "") 
+ ".IsDeleted=" + this.IsDeleted + "" 
+ ".SysRowVersion=" + this.SysRowVersion + "" 
+ (string.IsNullOrEmpty(SysRef)  ? ".SysRef=" : ".SysRef=" + SysRef + "")
+ "}";
		}
	
		/// <summary>
		/// Generate the URL Parameters on GET URL that links to this model,
		/// without parentheses { } and root model name.
		/// </summary>
		public string ToStringUrl() { return this.ToStringUrlParameters(false).Replace("{","" ).Replace("}","" ).Replace("." ,"" ); }

		// Defines the One-To-Many relationships:	
		public virtual async Task<ICollection<BillReminderEmail>> BillReminderEmailReminderEmailFKs( string sqlFilter = "" ) { return await DataHelper.ObjectListAsync<BillReminderEmail>(null, "ReminderEmailFK", EntryID, sqlFilter); }

		// Defines the Many-To-One relationships:
		private ChatUser aChatUserChatUserFK;
		/// <summary>
		/// The linked ChatUser, found through the ChatUserFK column. ToStringUrlParameters(true)
		/// reads it, so serializing with parents may run a query.
		/// </summary>
		[ForeignKey("ChatUserFK")]
		[InverseProperty("ReminderEmailChatUserFKs")]
		public virtual ChatUser ChatUserChatUserFK        {
            // A ChatUserFK below 1 yields null without a query. Otherwise the first row for that
            // EntryID is stored in aChatUserChatUserFK and returned on later reads with no new
            // query. If no row comes back, the field stays null and the next read queries again.
            // For ChatUserFK=7 the SQL is SELECT * FROM tbChatUser WHERE EntryID = 7.
            get { return (ChatUserFK < 1 ? null : 
            	(this.aChatUserChatUserFK == null ? (this.aChatUserChatUserFK = DTO.ChatUser_X("SELECT * FROM tbChatUser WHERE EntryID = " +ChatUserFK.ToString()).FirstOrDefault()) : this.aChatUserChatUserFK  )
			); }
        }

		/// <summary>
		/// Specify the SQL Server parameter for the DTO to make a stored procedure call 
		/// with @" + SysDataSP + @" to retrieve a list of ReminderEmail
		/// </summary>
		private static string sysDataSP = DTO.SysDataSP;	
		/// <summary>
		/// Static, so one value serves every ReminderEmail and every caller. It starts as
		/// DTO.SysDataSP and is readable only inside the class, where the statement builders put it
		/// after the database prefix.
		/// </summary>
		public static string SysDataSP { private get { return sysDataSP; }  set { sysDataSP = value;  } }
		/// <summary>
		/// Wraps the name in brackets and doubles any closing bracket inside it, so Sp]x becomes
		/// [Sp]]x] and stays one identifier; null is treated as empty.
		/// </summary>
		private static string QuoteName(string name) { return "[" + (name ?? "").Replace("]", "]]") + "]"; }
		public static string ALL( string search = "", int pageNo=1, int pageSize=25)   
		{ return @" exec [ErpWeb.Services.dbo]." + QuoteName(SysDataSP) + @" @p_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL").ToString() + ", @p_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")).ToString() + @",@search=N" + Utils.valNull(search) + @", @pageNumber=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", @rowspPage=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + @""; }

		public static string RowFirst( int id , string search =  ""  ) { return @" exec [ErpWeb.Services.dbo]." + QuoteName(SysDataSP) + @" @p_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL").ToString() + ", @p_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")).ToString() + @",@search=N" + Utils.valNull(search) + @", @id=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }

		public static string RowLast( int id , string search =  ""  ) { return @" exec [ErpWeb.Services.dbo]." + QuoteName(SysDataSP) + @" @p_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL").ToString() + ", @p_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")).ToString() + @",@search=N" + Utils.valNull(search) + @",@_last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }

		public static string RowPrevious( int id , string search =  ""  ) { return @" exec [ErpWeb.Services.dbo]." + QuoteName(SysDataSP) + @" @p_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL").ToString() + ", @p_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")).ToString() + @",@search=N" + Utils.valNull(search) + @",@_previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }

		public static string RowNext( int id , string search =  ""  ) { return @" exec [ErpWeb.Services.dbo]." + QuoteName(SysDataSP) + @" @p_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL").ToString() + ", @p_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")).ToString() + @",@search=N" + Utils.valNull(search) + @",@_next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int ChatUserFK { get; set; }
		/// <summary>
		/// The nullable audit columns CreatedBy, CreatedOn, UpdatedBy and UpdatedOn are left out of
		/// ToStringUrlParameters when they have no value.
		/// </summary>
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// A null or empty address still writes the .Emailaddress= key with nothing after it;
		/// SysRef behaves the same way.
		/// </summary>
		public string Emailaddress { get; set; }
		/// <summary>
		/// Values below 1 are left out of ToStringUrlParameters. BillReminderEmailReminderEmailFKs
		/// matches this value against ReminderEmailFK.
		/// </summary>
		public int EntryID { get; set; }
		/// <summary>
		/// Unlike the nullable columns, IsDeleted and SysRowVersion are always written by
		/// ToStringUrlParameters.
		/// </summary>
		public bool IsDeleted { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
}
