using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
/// <summary>
/// Reads every remaining row into a new list and disposes the reader on return or on exception, so
/// callers must not reuse it. A null reader returns null, not an empty list. A reader with no rows
/// returns an empty list, so callers must handle both cases.
/// </summary>
public static List<BailRequestAttachmentType> BailRequestAttachmentType(SqlDataReader rdr)
{ using(rdr) { if(rdr==null) return null;
List<BailRequestAttachmentType> rt = new List<BailRequestAttachmentType>();while(rdr.Read()) { BailRequestAttachmentType t=new BailRequestAttachmentType();
                // Columns are looked up by name, so the query must return every column read here.
                // A missing column throws when it is accessed, which ends the load partway
                // through. A NULL in a non-nullable field becomes the given default, so 0 here
                // cannot be told apart from a stored 0.
                t.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
// A NULL name becomes an empty string, so callers cannot tell a missing name from an empty one.
t.BailRequestAttachmentTypeName = Utils.GetDBString(rdr["BailRequestAttachmentTypeName"], "");
t.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
                t.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                t.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                t.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                t.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                t.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                // SysRowVersion is read as a 64-bit value with 0 as the default for NULL.
                t.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
// This type and the two hearing type lists read no SysRef column. Adding one here would make any
// query without that column throw.
rt.Add(t); } return rt; } }
/// <summary>
/// Awaits the reader from Utils.W, then maps it with the reader overload. The rows themselves are
/// read synchronously.
/// </summary>
#if REPEAT // built in DTO.DataBase.cs
public static async Task<List<BailRequestProcessing>> BailRequestProcessing(String sql)
{ return(BailRequestProcessing(await Utils.V(sql)));  }
#endif

/// <summary>
/// Runs the same mapping without awaiting, for callers that cannot be async.
/// </summary>
public static List<BailRequestProcessing> BailRequestProcessing_X(String sql)
{ return(BailRequestProcessing(Utils.W(sql)));  } 

/// <summary>
/// Each row needs the columns read below. Audit fields stay nullable, while foreign keys fall back
/// to 0.
/// </summary>
public static List<BailRequestProcessing> BailRequestProcessing(SqlDataReader rdr)
{ using(rdr) { if(rdr==null) return null;
List<BailRequestProcessing> rt = new List<BailRequestProcessing>();while(rdr.Read()) { BailRequestProcessing t=new BailRequestProcessing();
                t.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
// A NULL foreign key becomes 0, which callers may need to treat as "no bail request".
t.BailRequestFK = Utils.GetDBInt32(rdr["BailRequestFK"], 0);
t.BailRequestProcessingActionFK = Utils.GetDBInt32(rdr["BailRequestProcessingActionFK"], 0);
t.ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0);
// DateStarted uses the non-nullable reader, unlike DateCompleted. A row still in progress keeps
// DateCompleted as null.
t.DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]);
t.DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]);
t.Notes = Utils.GetDBString(rdr["Notes"], "");
                t.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                t.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                t.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                t.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                t.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                t.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
t.SysRef = Utils.GetDBString(rdr["SysRef"], "");
rt.Add(t); } return rt; } }
#if REPEAT // built in DTO.DataBase.cs
public static async Task<List<BailRequestProcessingAction>> BailRequestProcessingAction(String sql)
{ return(BailRequestProcessingAction(await Utils.V(sql)));  }
#endif

public static List<BailRequestProcessingAction> BailRequestProcessingAction_X(String sql)
{ return(BailRequestProcessingAction(Utils.W(sql)));  } 

public static List<BailRequestProcessingAction> BailRequestProcessingAction(SqlDataReader rdr)
{ using(rdr) { if(rdr==null) return null;
List<BailRequestProcessingAction> rt = new List<BailRequestProcessingAction>();while(rdr.Read()) { BailRequestProcessingAction t=new BailRequestProcessingAction();
                t.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
t.ProcessingActionFK = Utils.GetDBInt32(rdr["ProcessingActionFK"], 0);
                // ParentFK stays nullable, so a top-level action keeps null rather than 0.
                t.ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]);
t.ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0);
t.ActionRequired = Utils.GetDBString(rdr["ActionRequired"], "");
// ExpectedDuration is read as a number on its own. It only makes sense together with DurationUnit.
t.ExpectedDuration = Utils.GetDBInt32(rdr["ExpectedDuration"], 0);
t.DurationUnit = Utils.GetDBInt32(rdr["DurationUnit"], 0);
// SortOrder is a string, so sorting on it is ordinal. For example, "10" sorts before "2", unless
// the values are padded to the same width.
t.SortOrder = Utils.GetDBString(rdr["SortOrder"], "");
t.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
                t.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                t.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                t.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                t.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                t.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                t.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
t.SysRef = Utils.GetDBString(rdr["SysRef"], "");
rt.Add(t); } return rt; } }
#if REPEAT // built in DTO.DataBase.cs
public static async Task<List<BailRequestProcessingException>> BailRequestProcessingException(String sql)
{ return(BailRequestProcessingException(await Utils.V(sql)));  }
#endif

public static List<BailRequestProcessingException> BailRequestProcessingException_X(String sql)
{ return(BailRequestProcessingException(Utils.W(sql)));  } 

public static List<BailRequestProcessingException> BailRequestProcessingException(SqlDataReader rdr)
{ using(rdr) { if(rdr==null) return null;
List<BailRequestProcessingException> rt = new List<BailRequestProcessingException>();while(rdr.Read()) { BailRequestProcessingException t=new BailRequestProcessingException();
                t.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
t.BailRequestFK = Utils.GetDBInt32(rdr["BailRequestFK"], 0);
t.ExceptionTypeFK = Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0);
// DateRaised is required. DateResolved stays null while the exception is open.
t.DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]);
t.DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]);
t.ExceptionNotes = Utils.GetDBString(rdr["ExceptionNotes"], "");
t.ResolutionNotes = Utils.GetDBString(rdr["ResolutionNotes"], "");
                t.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                t.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                t.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                t.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                t.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                t.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
t.SysRef = Utils.GetDBString(rdr["SysRef"], "");
rt.Add(t); } return rt; } }
#if REPEAT // built in DTO.DataBase.cs
public static async Task<List<BailSurety>> BailSurety(String sql)
{ return(BailSurety(await Utils.V(sql)));  }
#endif

public static List<BailSurety> BailSurety_X(String sql)
{ return(BailSurety(Utils.W(sql)));  } 

public static List<BailSurety> BailSurety(SqlDataReader rdr)
{ using(rdr) { if(rdr==null) return null;
List<BailSurety> rt = new List<BailSurety>();while(rdr.Read()) { BailSurety t=new BailSurety();
                t.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
t.BailRequestFK = Utils.GetDBInt32(rdr["BailRequestFK"], 0);
// Surety is read as an integer, with 0 as the default for NULL.
t.Surety = Utils.GetDBInt32(rdr["Surety"], 0);
                t.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                t.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                t.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                t.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                t.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                t.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
t.SysRef = Utils.GetDBString(rdr["SysRef"], "");
rt.Add(t); } return rt; } }
#if REPEAT // built in DTO.CaseHearingAttachment-DetentionRequestProcessingException.cs
public static async Task<List<CaseHearingAttachment>> CaseHearingAttachment(String sql)
{ return(CaseHearingAttachment(await Utils.V(sql)));  }
#endif

public static List<CaseHearingAttachment> CaseHearingAttachment_X(String sql)
{ return(CaseHearingAttachment(Utils.W(sql)));  } 

public static List<CaseHearingAttachment> CaseHearingAttachment(SqlDataReader rdr)
{ using(rdr) { if(rdr==null) return null;
List<CaseHearingAttachment> rt = new List<CaseHearingAttachment>();while(rdr.Read()) { CaseHearingAttachment t=new CaseHearingAttachment();
                t.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
t.CaseHearingFK = Utils.GetDBInt32(rdr["CaseHearingFK"], 0);
t.Filename = Utils.GetDBString(rdr["Filename"], "");
                // FileSize stays nullable, so an unknown size is null and not 0.
                t.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
t.MimeType = Utils.GetDBString(rdr["MimeType"], "");
t.Notes = Utils.GetDBString(rdr["Notes"], "");
                // AttachmentType stays nullable, which keeps "no type" apart from a type whose id
                // is 0.
                t.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
                t.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                t.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                t.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                t.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                t.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                t.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
t.SysRef = Utils.GetDBString(rdr["SysRef"], "");
rt.Add(t); } return rt; } }
#if REPEAT // built in DTO.CaseHearingAttachment-DetentionRequestProcessingException.cs
public static async Task<List<CaseHearingAttachmentType>> CaseHearingAttachmentType(String sql)
{ return(CaseHearingAttachmentType(await Utils.V(sql)));  }
#endif

public static List<CaseHearingAttachmentType> CaseHearingAttachmentType_X(String sql)
{ return(CaseHearingAttachmentType(Utils.W(sql)));  } 

/// <summary>
/// Has the same shape as the bail attachment types, and reads no SysRef column.
/// </summary>
public static List<CaseHearingAttachmentType> CaseHearingAttachmentType(SqlDataReader rdr)
{ using(rdr) { if(rdr==null) return null;
List<CaseHearingAttachmentType> rt = new List<CaseHearingAttachmentType>();while(rdr.Read()) { CaseHearingAttachmentType t=new CaseHearingAttachmentType();
                t.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
t.CaseHearingAttachmentTypeName = Utils.GetDBString(rdr["CaseHearingAttachmentTypeName"], "");
t.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
                t.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                t.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                t.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                t.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                t.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                t.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
rt.Add(t); } return rt; } }
#if REPEAT // built in DTO.CaseHearingAttachment-DetentionRequestProcessingException.cs
public static async Task<List<CaseHearingType>> CaseHearingType(String sql)
{ return(CaseHearingType(await Utils.V(sql)));  }
#endif

public static List<CaseHearingType> CaseHearingType_X(String sql)
{ return(CaseHearingType(Utils.W(sql)));  } 

/// <summary>
/// Reads only a name and the audit columns, and no SysRef column.
/// </summary>
public static List<CaseHearingType> CaseHearingType(SqlDataReader rdr)
{ using(rdr) { if(rdr==null) return null;
List<CaseHearingType> rt = new List<CaseHearingType>();while(rdr.Read()) { CaseHearingType t=new CaseHearingType();
                t.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
t.HearingTypeName = Utils.GetDBString(rdr["HearingTypeName"], "");
                t.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                t.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                t.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                t.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                t.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                t.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
rt.Add(t); } return rt; } }
#if REPEAT // built in DTO.CaseHearingAttachment-DetentionRequestProcessingException.cs
public static async Task<List<CaseInvestigatingPoliceOfficer>> CaseInvestigatingPoliceOfficer(String sql)
{ return(CaseInvestigatingPoliceOfficer(await Utils.V(sql)));  }
#endif

public static List<CaseInvestigatingPoliceOfficer> CaseInvestigatingPoliceOfficer_X(String sql)
{ return(CaseInvestigatingPoliceOfficer(Utils.W(sql)));  } 

public static List<CaseInvestigatingPoliceOfficer> CaseInvestigatingPoliceOfficer(SqlDataReader rdr)
{ using(rdr) { if(rdr==null) return null;
List<CaseInvestigatingPoliceOfficer> rt = new List<CaseInvestigatingPoliceOfficer>();while(rdr.Read()) { CaseInvestigatingPoliceOfficer t=new CaseInvestigatingPoliceOfficer();
                t.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
// Both keys default to 0 when NULL. DateStopped stays null while the officer remains on the case.
t.JudicialCaseFK = Utils.GetDBInt32(rdr["JudicialCaseFK"], 0);
t.IpoFK = Utils.GetDBInt32(rdr["IpoFK"], 0);
t.DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]);
t.DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]);
                t.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                t.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                t.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                t.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                t.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                t.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
t.SysRef = Utils.GetDBString(rdr["SysRef"], "");
rt.Add(t); } return rt; } }
#if REPEAT // built in DTO.CaseHearingAttachment-DetentionRequestProcessingException.cs
public static async Task<List<CaseInvitation>> CaseInvitation(String sql)
{ return(CaseInvitation(await Utils.V(sql)));  }
#endif

public static List<CaseInvitation> CaseInvitation_X(String sql)
{ return(CaseInvitation(Utils.W(sql)));  } 

public static List<CaseInvitation> CaseInvitation(SqlDataReader rdr)
{ using(rdr) { if(rdr==null) return null;
List<CaseInvitation> rt = new List<CaseInvitation>();while(rdr.Read()) { CaseInvitation t=new CaseInvitation();
                t.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
t.JudicialCaseFK = Utils.GetDBInt32(rdr["JudicialCaseFK"], 0);
t.InvitedFK = Utils.GetDBInt32(rdr["InvitedFK"], 0);
// ExpectedAppearanceDate is required. InvitedTo and InvitedAs stay nullable.
t.ExpectedAppearanceDate = Utils.GetDBDateTime(rdr["ExpectedAppearanceDate"]);
                t.InvitedTo = Utils.GetDBInt32Null(rdr["InvitedTo"]);
                t.InvitedAs = Utils.GetDBInt32Null(rdr["InvitedAs"]);
                // The column name is read exactly as spelled here. Renaming it in the query, in
                // the schema or on this line alone makes the load throw.
                t.ActualAppearnceDate = Utils.GetDBDateTimeNull(rdr["ActualAppearnceDate"]);
// InvitedBy defaults to 0, while CreatedBy stays nullable.
t.InvitedBy = Utils.GetDBInt32(rdr["InvitedBy"], 0);
                t.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                t.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                t.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                t.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                t.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                t.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
t.SysRef = Utils.GetDBString(rdr["SysRef"], "");
rt.Add(t); } return rt; } }
#if REPEAT // built in DTO.CaseHearingAttachment-DetentionRequestProcessingException.cs
public static async Task<List<CaseInvitationAttachment>> CaseInvitationAttachment(String sql)
{ return(CaseInvitationAttachment(await Utils.V(sql)));  }
#endif

public static List<CaseInvitationAttachment> CaseInvitationAttachment_X(String sql)
{ return(CaseInvitationAttachment(Utils.W(sql)));  } 

public static List<CaseInvitationAttachment> CaseInvitationAttachment(SqlDataReader rdr)
{ using(rdr) { if(rdr==null) return null;
List<CaseInvitationAttachment> rt = new List<CaseInvitationAttachment>();while(rdr.Read()) { CaseInvitationAttachment t=new CaseInvitationAttachment();
                t.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
// Has the same layout as CaseHearingAttachment, but the parent key is CaseInvitationFK.
t.CaseInvitationFK = Utils.GetDBInt32(rdr["CaseInvitationFK"], 0);
t.Filename = Utils.GetDBString(rdr["Filename"], "");
                // FileSize and AttachmentType stay nullable, as they do for hearing attachments.
                t.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
t.MimeType = Utils.GetDBString(rdr["MimeType"], "");
t.Notes = Utils.GetDBString(rdr["Notes"], "");
                t.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
                t.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                t.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                t.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                t.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                t.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                t.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
t.SysRef = Utils.GetDBString(rdr["SysRef"], "");
rt.Add(t); } return rt; } }
}
}
