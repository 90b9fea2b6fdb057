/*
 * Turns SQL result sets into typed lists of records for bank account restrictions, restriction
 * types, social media, bank charges, project teams, and sent chats with their attachments. Each
 * string-taking method gets a SqlDataReader from a Utils helper and passes it straight to the
 * reader overload of the same name. From then on the overload owns the reader: it disposes it,
 * walks each row once and builds one new record per row. Columns are looked up by name, so a query
 * must return every column its overload reads. A null reader gives null, while a reader with no
 * rows gives an empty list.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{				
/// <summary>
/// Each entity has three methods: an async one that runs SQL through Utils.V, a
/// synchronous _X one that runs it through Utils.W, and a reader overload that maps rows into
/// records. The first two differ only in how the reader is obtained.
/// </summary>
public static partial class  DTO {
	
/// <summary>
/// Maps each row of the reader into a CustomerBankAccountRestricted, in result-set order. Keys,
/// Notes, SysRef, IsDeleted and SysRowVersion are read with an explicit fallback argument (0, "" or
/// false). RestrictionEnded and the four Created/Updated audit fields go through the ...Null
/// helpers, which take no fallback.
/// </summary>
public static List<CustomerBankAccountRestricted> CustomerBankAccountRestricted( SqlDataReader rdr )
{
	// The using block disposes the reader when the method returns or a column read throws, so
	// callers must not touch the reader afterwards. A null reader is allowed here because using
	// skips disposal when the value is null.
	using (rdr) {
	// Null means no reader was produced, which is distinct from an empty list for a query that
	// matched no rows, so callers must handle both.
	if (rdr==null) return null ;
	var s = new List<CustomerBankAccountRestricted>() ;
	// Read advances one row per pass and returns false after the last row, so an empty result set
	// leaves s empty rather than null.
	while(rdr.Read()) {
	 var ba=new CustomerBankAccountRestricted() ;
	// The indexer throws IndexOutOfRangeException if the result set has no column named EntryID,
	// and the same holds for every column name read below.
	ba.EntryID=Utils.GetDBInt32( rdr[ "EntryID" ] ,0) ;
	ba.CustomerFK=Utils.GetDBInt32( rdr[ "CustomerFK" ] ,0) ;
	ba.RestrictionTypeFK=Utils.GetDBInt32( rdr[ "RestrictionTypeFK" ] ,0) ;
	// RestrictionStarted is read as a plain DateTime with no fallback argument, whereas
	// RestrictionEnded uses the nullable helper, so a record can carry a start without an end.
	ba.RestrictionStarted=Utils.GetDBDateTime( rdr[ "RestrictionStarted" ]) ;
	ba.RestrictionEnded=Utils.GetDBDateTimeNull( rdr[ "RestrictionEnded" ]) ;
	ba.Notes=Utils.GetDBString( rdr[ "Notes" ] ,"") ;
	ba.CreatedBy=Utils.GetDBInt32Null( rdr[ "CreatedBy" ]) ;
	ba.CreatedOn=Utils.GetDBDateTimeNull( rdr[ "CreatedOn" ]) ;
	ba.UpdatedBy=Utils.GetDBInt32Null( rdr[ "UpdatedBy" ]) ;
	ba.UpdatedOn=Utils.GetDBDateTimeNull( rdr[ "UpdatedOn" ]) ;
	ba.IsDeleted=Utils.GetDBBool( rdr[ "IsDeleted" ] ,false) ;
	// SysRowVersion is read as a 64-bit integer with 0 as the fallback argument, the same in every
	// mapper in this class.
	ba.SysRowVersion=Utils.GetDBInt64( rdr[ "SysRowVersion" ] ,0) ;
	ba.SysRef=Utils.GetDBString( rdr[ "SysRef" ] ,"") ;
	s.Add(ba);}
	return s ;
	 }
	}


/// <summary>
/// Awaits the reader from Utils.V, then maps it without further awaiting; the rows themselves are
/// fetched by blocking Read calls inside the reader overload.
/// </summary>
public async static Task<List<RestrictionType>> RestrictionType( string sql)
{
	var rdr= await Utils.V(sql) ;
	return RestrictionType(rdr) ;

}

/// <summary>
/// Blocks the calling thread while Utils.W runs the query, then shares the mapping code with the
/// async variant.
/// </summary>
public static List<RestrictionType> RestrictionType_X( string sql)
{
	var rdr= Utils.W(sql) ;
	return RestrictionType(rdr) ;

}


/// <summary>
/// The query must return RestrictionTypeName plus the audit columns CreatedBy through
/// SysRowVersion; this mapper reads no SysRef, so that column may be absent.
/// </summary>
public static List<RestrictionType> RestrictionType( SqlDataReader rdr )
{
	using (rdr) {
	if (rdr==null) return null ;
	var s = new List<RestrictionType>() ;
	while(rdr.Read()) {
	 var ba=new RestrictionType() ;
	ba.EntryID=Utils.GetDBInt32( rdr[ "EntryID" ] ,0) ;
	ba.RestrictionTypeName=Utils.GetDBString( rdr[ "RestrictionTypeName" ] ,"") ;
	ba.CreatedBy=Utils.GetDBInt32Null( rdr[ "CreatedBy" ]) ;
	ba.CreatedOn=Utils.GetDBDateTimeNull( rdr[ "CreatedOn" ]) ;
	ba.UpdatedBy=Utils.GetDBInt32Null( rdr[ "UpdatedBy" ]) ;
	ba.UpdatedOn=Utils.GetDBDateTimeNull( rdr[ "UpdatedOn" ]) ;
	ba.IsDeleted=Utils.GetDBBool( rdr[ "IsDeleted" ] ,false) ;
	ba.SysRowVersion=Utils.GetDBInt64( rdr[ "SysRowVersion" ] ,0) ;
	s.Add(ba);}
	return s ;
	 }
	}


/// <summary>
/// An exception thrown while awaiting Utils.V propagates before the mapper runs, so the caller then
/// gets neither a list nor null.
/// </summary>
public async static Task<List<SocialMedia>> SocialMedia( string sql)
{
	var rdr= await Utils.V(sql) ;
	return SocialMedia(rdr) ;

}

public static List<SocialMedia> SocialMedia_X( string sql)
{
	var rdr= Utils.W(sql) ;
	return SocialMedia(rdr) ;

}


/// <summary>
/// SocialMediaName and SocialMediaUrl are read with an empty-string fallback argument; like
/// RestrictionType, this mapper reads no SysRef column.
/// </summary>
public static List<SocialMedia> SocialMedia( SqlDataReader rdr )
{
	using (rdr) {
	if (rdr==null) return null ;
	var s = new List<SocialMedia>() ;
	while(rdr.Read()) {
	 var ba=new SocialMedia() ;
	ba.EntryID=Utils.GetDBInt32( rdr[ "EntryID" ] ,0) ;
	ba.SocialMediaName=Utils.GetDBString( rdr[ "SocialMediaName" ] ,"") ;
	ba.SocialMediaUrl=Utils.GetDBString( rdr[ "SocialMediaUrl" ] ,"") ;
	ba.CreatedBy=Utils.GetDBInt32Null( rdr[ "CreatedBy" ]) ;
	ba.CreatedOn=Utils.GetDBDateTimeNull( rdr[ "CreatedOn" ]) ;
	ba.UpdatedBy=Utils.GetDBInt32Null( rdr[ "UpdatedBy" ]) ;
	ba.UpdatedOn=Utils.GetDBDateTimeNull( rdr[ "UpdatedOn" ]) ;
	ba.IsDeleted=Utils.GetDBBool( rdr[ "IsDeleted" ] ,false) ;
	ba.SysRowVersion=Utils.GetDBInt64( rdr[ "SysRowVersion" ] ,0) ;
	s.Add(ba);}
	return s ;
	 }
	}


public async static Task<List<SocialMediaAccount>> SocialMediaAccount( string sql)
{
	var rdr= await Utils.V(sql) ;
	return SocialMediaAccount(rdr) ;

}

public static List<SocialMediaAccount> SocialMediaAccount_X( string sql)
{
	var rdr= Utils.W(sql) ;
	return SocialMediaAccount(rdr) ;

}


/// <summary>
/// Sixteen columns are read per row. BirthDate is a nullable date; the name, URL, Password and
/// Notes fields are strings with an empty-string fallback argument.
/// </summary>
public static List<SocialMediaAccount> SocialMediaAccount( SqlDataReader rdr )
{
	using (rdr) {
	if (rdr==null) return null ;
	var s = new List<SocialMediaAccount>() ;
	while(rdr.Read()) {
	 var ba=new SocialMediaAccount() ;
	ba.EntryID=Utils.GetDBInt32( rdr[ "EntryID" ] ,0) ;
	// SocialMediaFK is read as a non-nullable int with 0 as fallback, unlike the nullable
	// CreatedBy and UpdatedBy user fields.
	ba.SocialMediaFK=Utils.GetDBInt32( rdr[ "SocialMediaFK" ] ,0) ;
	ba.AccountName=Utils.GetDBString( rdr[ "AccountName" ] ,"") ;
	ba.AccountUrl=Utils.GetDBString( rdr[ "AccountUrl" ] ,"") ;
	ba.FirstName=Utils.GetDBString( rdr[ "FirstName" ] ,"") ;
	ba.LastName=Utils.GetDBString( rdr[ "LastName" ] ,"") ;
	ba.BirthDate=Utils.GetDBDateTimeNull( rdr[ "BirthDate" ]) ;
	ba.Password=Utils.GetDBString( rdr[ "Password" ] ,"") ;
	ba.Notes=Utils.GetDBString( rdr[ "Notes" ] ,"") ;
	ba.CreatedBy=Utils.GetDBInt32Null( rdr[ "CreatedBy" ]) ;
	ba.CreatedOn=Utils.GetDBDateTimeNull( rdr[ "CreatedOn" ]) ;
	ba.UpdatedBy=Utils.GetDBInt32Null( rdr[ "UpdatedBy" ]) ;
	ba.UpdatedOn=Utils.GetDBDateTimeNull( rdr[ "UpdatedOn" ]) ;
	ba.IsDeleted=Utils.GetDBBool( rdr[ "IsDeleted" ] ,false) ;
	ba.SysRowVersion=Utils.GetDBInt64( rdr[ "SysRowVersion" ] ,0) ;
	ba.SysRef=Utils.GetDBString( rdr[ "SysRef" ] ,"") ;
	s.Add(ba);}
	return s ;
	 }
	}


public async static Task<List<SocialMediaTalneViotachment>> SocialMediaTalneViotachment( string sql)
{
	var rdr= await Utils.V(sql) ;
	return SocialMediaTalneViotachment(rdr) ;

}

public static List<SocialMediaTalneViotachment> SocialMediaTalneViotachment_X( string sql)
{
	var rdr= Utils.W(sql) ;
	return SocialMediaTalneViotachment(rdr) ;

}


/// <summary>
/// Reads the same columns with the same helpers as SentChatAttachment at the end of the class,
/// except for the parent key SocialMediaAccountFK. Keep the two in step when a shared column
/// changes.
/// </summary>
public static List<SocialMediaTalneViotachment> SocialMediaTalneViotachment( SqlDataReader rdr )
{
	using (rdr) {
	if (rdr==null) return null ;
	var s = new List<SocialMediaTalneViotachment>() ;
	while(rdr.Read()) {
	 var ba=new SocialMediaTalneViotachment() ;
	ba.EntryID=Utils.GetDBInt32( rdr[ "EntryID" ] ,0) ;
	ba.SocialMediaAccountFK=Utils.GetDBInt32( rdr[ "SocialMediaAccountFK" ] ,0) ;
	ba.Filename=Utils.GetDBString( rdr[ "Filename" ] ,"") ;
	// FileSize and AttachmentType go through the nullable int helper, so the record can hold no
	// size or type.
	ba.FileSize=Utils.GetDBInt32Null( rdr[ "FileSize" ]) ;
	ba.MimeType=Utils.GetDBString( rdr[ "MimeType" ] ,"") ;
	ba.Notes=Utils.GetDBString( rdr[ "Notes" ] ,"") ;
	ba.AttachmentType=Utils.GetDBInt32Null( rdr[ "AttachmentType" ]) ;
	ba.CreatedBy=Utils.GetDBInt32Null( rdr[ "CreatedBy" ]) ;
	ba.CreatedOn=Utils.GetDBDateTimeNull( rdr[ "CreatedOn" ]) ;
	ba.UpdatedBy=Utils.GetDBInt32Null( rdr[ "UpdatedBy" ]) ;
	ba.UpdatedOn=Utils.GetDBDateTimeNull( rdr[ "UpdatedOn" ]) ;
	ba.IsDeleted=Utils.GetDBBool( rdr[ "IsDeleted" ] ,false) ;
	ba.SysRowVersion=Utils.GetDBInt64( rdr[ "SysRowVersion" ] ,0) ;
	ba.SysRef=Utils.GetDBString( rdr[ "SysRef" ] ,"") ;
	s.Add(ba);}
	return s ;
	 }
	}


public async static Task<List<SocialMediaTalneViotachmentType>> SocialMediaTalneViotachmentType( string sql)
{
	var rdr= await Utils.V(sql) ;
	return SocialMediaTalneViotachmentType(rdr) ;

}

public static List<SocialMediaTalneViotachmentType> SocialMediaTalneViotachmentType_X( string sql)
{
	var rdr= Utils.W(sql) ;
	return SocialMediaTalneViotachmentType(rdr) ;

}


/// <summary>
/// Maps rows whose name column is SocialMediaTalneViotachmentTypeName, spelled exactly as given.
/// IsRequired is read with false as the fallback argument.
/// </summary>
public static List<SocialMediaTalneViotachmentType> SocialMediaTalneViotachmentType( SqlDataReader rdr )
{
	using (rdr) {
	if (rdr==null) return null ;
	var s = new List<SocialMediaTalneViotachmentType>() ;
	while(rdr.Read()) {
	 var ba=new SocialMediaTalneViotachmentType() ;
	ba.EntryID=Utils.GetDBInt32( rdr[ "EntryID" ] ,0) ;
	ba.SocialMediaTalneViotachmentTypeName=Utils.GetDBString( rdr[ "SocialMediaTalneViotachmentTypeName" ] ,"") ;
	ba.IsRequired=Utils.GetDBBool( rdr[ "IsRequired" ] ,false) ;
	ba.CreatedBy=Utils.GetDBInt32Null( rdr[ "CreatedBy" ]) ;
	ba.CreatedOn=Utils.GetDBDateTimeNull( rdr[ "CreatedOn" ]) ;
	ba.UpdatedBy=Utils.GetDBInt32Null( rdr[ "UpdatedBy" ]) ;
	ba.UpdatedOn=Utils.GetDBDateTimeNull( rdr[ "UpdatedOn" ]) ;
	ba.IsDeleted=Utils.GetDBBool( rdr[ "IsDeleted" ] ,false) ;
	ba.SysRowVersion=Utils.GetDBInt64( rdr[ "SysRowVersion" ] ,0) ;
	s.Add(ba);}
	return s ;
	 }
	}


public async static Task<List<BankChargesType>> BankChargesType( string sql)
{
	var rdr= await Utils.V(sql) ;
	return BankChargesType(rdr) ;

}

public static List<BankChargesType> BankChargesType_X( string sql)
{
	var rdr= Utils.W(sql) ;
	return BankChargesType(rdr) ;

}


/// <summary>
/// IsTurnoverBased, IsFixedCharge and IsPenalty are read as three separate booleans, each with
/// false as fallback. The mapper does not check how many of them are set.
/// </summary>
public static List<BankChargesType> BankChargesType( SqlDataReader rdr )
{
	using (rdr) {
	if (rdr==null) return null ;
	var s = new List<BankChargesType>() ;
	while(rdr.Read()) {
	 var ba=new BankChargesType() ;
	ba.EntryID=Utils.GetDBInt32( rdr[ "EntryID" ] ,0) ;
	ba.BankChargesTypeName=Utils.GetDBString( rdr[ "BankChargesTypeName" ] ,"") ;
	ba.IsTurnoverBased=Utils.GetDBBool( rdr[ "IsTurnoverBased" ] ,false) ;
	ba.IsFixedCharge=Utils.GetDBBool( rdr[ "IsFixedCharge" ] ,false) ;
	ba.IsPenalty=Utils.GetDBBool( rdr[ "IsPenalty" ] ,false) ;
	ba.CreatedBy=Utils.GetDBInt32Null( rdr[ "CreatedBy" ]) ;
	ba.CreatedOn=Utils.GetDBDateTimeNull( rdr[ "CreatedOn" ]) ;
	ba.UpdatedBy=Utils.GetDBInt32Null( rdr[ "UpdatedBy" ]) ;
	ba.UpdatedOn=Utils.GetDBDateTimeNull( rdr[ "UpdatedOn" ]) ;
	ba.IsDeleted=Utils.GetDBBool( rdr[ "IsDeleted" ] ,false) ;
	ba.SysRowVersion=Utils.GetDBInt64( rdr[ "SysRowVersion" ] ,0) ;
	s.Add(ba);}
	return s ;
	 }
	}


public async static Task<List<JobBankCharges>> JobBankCharges( string sql)
{
	var rdr= await Utils.V(sql) ;
	return JobBankCharges(rdr) ;

}

public static List<JobBankCharges> JobBankCharges_X( string sql)
{
	var rdr= Utils.W(sql) ;
	return JobBankCharges(rdr) ;

}


/// <summary>
/// Amount is read as decimal with fallback 0 and TransDate as a plain DateTime. BankChargesTypeFK
/// and CostAllocation are nullable ints, while JobFK and CustomerBankAccountFK are non-nullable.
/// </summary>
public static List<JobBankCharges> JobBankCharges( SqlDataReader rdr )
{
	using (rdr) {
	if (rdr==null) return null ;
	var s = new List<JobBankCharges>() ;
	while(rdr.Read()) {
	 var ba=new JobBankCharges() ;
	ba.EntryID=Utils.GetDBInt32( rdr[ "EntryID" ] ,0) ;
	ba.JobFK=Utils.GetDBInt32( rdr[ "JobFK" ] ,0) ;
	ba.CustomerBankAccountFK=Utils.GetDBInt32( rdr[ "CustomerBankAccountFK" ] ,0) ;
	ba.Amount=Utils.GetDBDecimal( rdr[ "Amount" ] ,0) ;
	ba.TransDate=Utils.GetDBDateTime( rdr[ "TransDate" ]) ;
	ba.BankChargesTypeFK=Utils.GetDBInt32Null( rdr[ "BankChargesTypeFK" ]) ;
	ba.Reference=Utils.GetDBString( rdr[ "Reference" ] ,"") ;
	ba.Notes=Utils.GetDBString( rdr[ "Notes" ] ,"") ;
	ba.CostAllocation=Utils.GetDBInt32Null( rdr[ "CostAllocation" ]) ;
	ba.CreatedBy=Utils.GetDBInt32Null( rdr[ "CreatedBy" ]) ;
	ba.CreatedOn=Utils.GetDBDateTimeNull( rdr[ "CreatedOn" ]) ;
	ba.UpdatedBy=Utils.GetDBInt32Null( rdr[ "UpdatedBy" ]) ;
	ba.UpdatedOn=Utils.GetDBDateTimeNull( rdr[ "UpdatedOn" ]) ;
	ba.IsDeleted=Utils.GetDBBool( rdr[ "IsDeleted" ] ,false) ;
	ba.SysRowVersion=Utils.GetDBInt64( rdr[ "SysRowVersion" ] ,0) ;
	ba.SysRef=Utils.GetDBString( rdr[ "SysRef" ] ,"") ;
	// ItemCount is read after SysRef, so every query for this entity must select it as well or the
	// indexer throws.
	ba.ItemCount=Utils.GetDBInt32Null( rdr[ "ItemCount" ]) ;
	s.Add(ba);}
	return s ;
	 }
	}


public async static Task<List<ProjectTeam>> ProjectTeam( string sql)
{
	var rdr= await Utils.V(sql) ;
	return ProjectTeam(rdr) ;

}

public static List<ProjectTeam> ProjectTeam_X( string sql)
{
	var rdr= Utils.W(sql) ;
	return ProjectTeam(rdr) ;

}


/// <summary>
/// DateStarted is read as a plain DateTime and DateStopped through the nullable helper, so a record
/// can have a start without a stop.
/// </summary>
public static List<ProjectTeam> ProjectTeam( SqlDataReader rdr )
{
	using (rdr) {
	if (rdr==null) return null ;
	var s = new List<ProjectTeam>() ;
	while(rdr.Read()) {
	 var ba=new ProjectTeam() ;
	ba.EntryID=Utils.GetDBInt32( rdr[ "EntryID" ] ,0) ;
	ba.TeamFK=Utils.GetDBInt32( rdr[ "TeamFK" ] ,0) ;
	ba.TeamMemberFK=Utils.GetDBInt32( rdr[ "TeamMemberFK" ] ,0) ;
	ba.DateStarted=Utils.GetDBDateTime( rdr[ "DateStarted" ]) ;
	ba.DateStopped=Utils.GetDBDateTimeNull( rdr[ "DateStopped" ]) ;
	ba.CreatedBy=Utils.GetDBInt32Null( rdr[ "CreatedBy" ]) ;
	ba.CreatedOn=Utils.GetDBDateTimeNull( rdr[ "CreatedOn" ]) ;
	ba.UpdatedBy=Utils.GetDBInt32Null( rdr[ "UpdatedBy" ]) ;
	ba.UpdatedOn=Utils.GetDBDateTimeNull( rdr[ "UpdatedOn" ]) ;
	ba.IsDeleted=Utils.GetDBBool( rdr[ "IsDeleted" ] ,false) ;
	ba.SysRowVersion=Utils.GetDBInt64( rdr[ "SysRowVersion" ] ,0) ;
	ba.SysRef=Utils.GetDBString( rdr[ "SysRef" ] ,"") ;
	s.Add(ba);}
	return s ;
	 }
	}


public async static Task<List<SentChat>> SentChat( string sql)
{
	var rdr= await Utils.V(sql) ;
	return SentChat(rdr) ;

}

public static List<SentChat> SentChat_X( string sql)
{
	var rdr= Utils.W(sql) ;
	return SentChat(rdr) ;

}


/// <summary>
/// ParentFK is nullable and IsBroadcast has false as fallback. Both are read after SysRef and must
/// be in the result set like every other mapped column.
/// </summary>
public static List<SentChat> SentChat( SqlDataReader rdr )
{
	using (rdr) {
	if (rdr==null) return null ;
	var s = new List<SentChat>() ;
	while(rdr.Read()) {
	 var ba=new SentChat() ;
	ba.EntryID=Utils.GetDBInt32( rdr[ "EntryID" ] ,0) ;
	ba.SenderFK=Utils.GetDBInt32( rdr[ "SenderFK" ] ,0) ;
	ba.TimeSent=Utils.GetDBDateTime( rdr[ "TimeSent" ]) ;
	ba.ChatMessage=Utils.GetDBString( rdr[ "ChatMessage" ] ,"") ;
	ba.CreatedBy=Utils.GetDBInt32Null( rdr[ "CreatedBy" ]) ;
	ba.CreatedOn=Utils.GetDBDateTimeNull( rdr[ "CreatedOn" ]) ;
	ba.UpdatedBy=Utils.GetDBInt32Null( rdr[ "UpdatedBy" ]) ;
	ba.UpdatedOn=Utils.GetDBDateTimeNull( rdr[ "UpdatedOn" ]) ;
	ba.IsDeleted=Utils.GetDBBool( rdr[ "IsDeleted" ] ,false) ;
	ba.SysRowVersion=Utils.GetDBInt64( rdr[ "SysRowVersion" ] ,0) ;
	ba.SysRef=Utils.GetDBString( rdr[ "SysRef" ] ,"") ;
	ba.ParentFK=Utils.GetDBInt32Null( rdr[ "ParentFK" ]) ;
	ba.IsBroadcast=Utils.GetDBBool( rdr[ "IsBroadcast" ] ,false) ;
	s.Add(ba);}
	return s ;
	 }
	}


/// <summary>
/// Same pattern as the other async loaders: the SQL string is passed unchanged to Utils.V, so the
/// caller builds the complete query.
/// </summary>
public async static Task<List<SentChatAttachment>> SentChatAttachment( string sql)
{
	var rdr= await Utils.V(sql) ;
	return SentChatAttachment(rdr) ;

}

public static List<SentChatAttachment> SentChatAttachment_X( string sql)
{
	var rdr= Utils.W(sql) ;
	return SentChatAttachment(rdr) ;

}


/// <summary>
/// Attachment layout matching SocialMediaTalneViotachment, keyed by SentChatFK instead of
/// SocialMediaAccountFK.
/// </summary>
public static List<SentChatAttachment> SentChatAttachment( SqlDataReader rdr )
{
	using (rdr) {
	if (rdr==null) return null ;
	var s = new List<SentChatAttachment>() ;
	while(rdr.Read()) {
	 var ba=new SentChatAttachment() ;
	ba.EntryID=Utils.GetDBInt32( rdr[ "EntryID" ] ,0) ;
	// SentChatFK is read as a non-nullable int with 0 as the fallback argument.
	ba.SentChatFK=Utils.GetDBInt32( rdr[ "SentChatFK" ] ,0) ;
	ba.Filename=Utils.GetDBString( rdr[ "Filename" ] ,"") ;
	ba.FileSize=Utils.GetDBInt32Null( rdr[ "FileSize" ]) ;
	ba.MimeType=Utils.GetDBString( rdr[ "MimeType" ] ,"") ;
	ba.Notes=Utils.GetDBString( rdr[ "Notes" ] ,"") ;
	ba.AttachmentType=Utils.GetDBInt32Null( rdr[ "AttachmentType" ]) ;
	ba.CreatedBy=Utils.GetDBInt32Null( rdr[ "CreatedBy" ]) ;
	ba.CreatedOn=Utils.GetDBDateTimeNull( rdr[ "CreatedOn" ]) ;
	ba.UpdatedBy=Utils.GetDBInt32Null( rdr[ "UpdatedBy" ]) ;
	ba.UpdatedOn=Utils.GetDBDateTimeNull( rdr[ "UpdatedOn" ]) ;
	ba.IsDeleted=Utils.GetDBBool( rdr[ "IsDeleted" ] ,false) ;
	ba.SysRowVersion=Utils.GetDBInt64( rdr[ "SysRowVersion" ] ,0) ;
	ba.SysRef=Utils.GetDBString( rdr[ "SysRef" ] ,"") ;
	s.Add(ba);}
	return s ;
	 }
	}

} // DTO class
} // ns
