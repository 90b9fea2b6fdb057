using System.Data.SqlClient;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Maps each row of a permit query to one PublicEventPermit. Only the reader form exists
        /// for this type, so callers must run the query themselves and pass the open reader in.
        /// </summary>
        public static List<PublicEventPermit> PublicEventPermit(SqlDataReader rdr)
        {
            // The reader is disposed when this block exits, whether the loop finishes or throws. A
            // null reader is allowed here because using skips Dispose on null, so the check below
            // still runs.
            using(rdr)
            {
            // A null reader gives null rather than an empty list, so callers must tell "no reader"
            // apart from "no rows".
            if(rdr==null) return(null);
            List<PublicEventPermit> s=new List<PublicEventPermit>();
            // Rows are read forward once. The list keeps the query's row order, and a query with
            // no rows gives an empty list.
            while(rdr.Read())
            {
// Columns read with a two-argument getter fall back to the given default (0, "", false) and give a
// non-nullable value. Those read with a ...Null getter keep the nullable property type, so a
// missing count or date can stay distinct from zero.
PublicEventPermit ba=new PublicEventPermit
{
EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
EventName=Utils.GetDBString(rdr["EventName"],""),
EventTypeFK=Utils.GetDBInt32(rdr["EventTypeFK"],0),
AddressLocationFK=Utils.GetDBInt32(rdr["AddressLocationFK"],0),
EventStartDate=Utils.GetDBDateTime(rdr["EventStartDate"]),
EventEndDate=Utils.GetDBDateTime(rdr["EventEndDate"]),
ExpectedChildren=Utils.GetDBInt32Null(rdr["ExpectedChildren"]),
ExpectedAdults=Utils.GetDBInt32Null(rdr["ExpectedAdults"]),
ExpectedDisabled=Utils.GetDBInt32Null(rdr["ExpectedDisabled"]),
IsOutdoorRally=Utils.GetDBBool(rdr["IsOutdoorRally"],false),
IsPublicProcession=Utils.GetDBBool(rdr["IsPublicProcession"],false),
HasLoudSpeakers=Utils.GetDBBool(rdr["HasLoudSpeakers"],false),
HasAlcoholProvided=Utils.GetDBBool(rdr["HasAlcoholProvided"],false),
NumberOfPoliceOfficersRequired=Utils.GetDBInt32Null(rdr["NumberOfPoliceOfficersRequired"]),
ApplicationDate=Utils.GetDBDateTime(rdr["ApplicationDate"]),
ApprovalDate=Utils.GetDBDateTimeNull(rdr["ApprovalDate"]),
BillDetailsFK=Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
Applicant=Utils.GetDBInt32(rdr["Applicant"],0),
Notes=Utils.GetDBString(rdr["Notes"],""),
CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false),
SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0),
SysRef=Utils.GetDBString(rdr["SysRef"],"")
};
s.Add(ba);
            }
            return(s);
            }
        }
        #pragma warning disable CS1998
        #if REPEAT // built in DTO.ProbateParty-PublicEventPermitProcessing.cs
        public static async Task<List<PublicEventPermitAttachment>> PublicEventPermitAttachment(string sql)
        {
            return PublicEventPermitAttachment(Utils.W(sql));
        }
        #endif
        /// <summary>
        /// This is the synchronous twin of the method above. Both take the reader from Utils.W and
        /// hand it to the mapper, which then owns and disposes it.
        /// </summary>
        public static List<PublicEventPermitAttachment> PublicEventPermitAttachment_X(string sql) =>
            PublicEventPermitAttachment(Utils.W(sql));
        /// <summary>
        /// Maps each row to one attachment. Every column named here must be in the result set,
        /// because the indexer throws for a name the reader does not have.
        /// </summary>
        public static List<PublicEventPermitAttachment> PublicEventPermitAttachment(SqlDataReader rdr)
        {
            using(rdr)
            {
            if(rdr==null) return(null);
            List<PublicEventPermitAttachment> s=new List<PublicEventPermitAttachment>();
            while(rdr.Read())
            {
PublicEventPermitAttachment ba=new PublicEventPermitAttachment
{
EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
PublicEventPermitFK=Utils.GetDBInt32(rdr["PublicEventPermitFK"],0),
Filename=Utils.GetDBString(rdr["Filename"],""),
FileSize=Utils.GetDBInt32Null(rdr["FileSize"]),
MimeType=Utils.GetDBString(rdr["MimeType"],""),
Notes=Utils.GetDBString(rdr["Notes"],""),
AttachmentType=Utils.GetDBInt32Null(rdr["AttachmentType"]),
CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false),
SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0),
SysRef=Utils.GetDBString(rdr["SysRef"],"")
};
s.Add(ba);
            }
            return(s);
            }
        }
        #pragma warning disable CS1998
        #if REPEAT // built in DTO.ProbateParty-PublicEventPermitProcessing.cs
        public static async Task<List<PublicEventPermitAttachmentType>> PublicEventPermitAttachmentType(string sql)
        {
            return PublicEventPermitAttachmentType(Utils.W(sql));
        }
        #endif
        public static List<PublicEventPermitAttachmentType> PublicEventPermitAttachmentType_X(string sql) =>
            PublicEventPermitAttachmentType(Utils.W(sql));
        /// <summary>
        /// The attachment type rows carry no SysRef column, so that property is never set from this
        /// query.
        /// </summary>
        public static List<PublicEventPermitAttachmentType> PublicEventPermitAttachmentType(SqlDataReader rdr)
        {
            using(rdr)
            {
            if(rdr==null) return(null);
            List<PublicEventPermitAttachmentType> s=new List<PublicEventPermitAttachmentType>();
            while(rdr.Read())
            {
PublicEventPermitAttachmentType ba=new PublicEventPermitAttachmentType
{
EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
PublicEventPermitAttachmentTypeName=Utils.GetDBString(rdr["PublicEventPermitAttachmentTypeName"],""),
IsRequired=Utils.GetDBBool(rdr["IsRequired"],false),
CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false),
SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0)
};
s.Add(ba);
            }
            return(s);
            }
        }
        #pragma warning disable CS1998
        #if REPEAT // built in DTO.ProbateParty-PublicEventPermitProcessing.cs
        public static async Task<List<PublicEventPermitProcessing>> PublicEventPermitProcessing(string sql)
        {
            return PublicEventPermitProcessing(Utils.W(sql));
        }
        #endif
        public static List<PublicEventPermitProcessing> PublicEventPermitProcessing_X(string sql) =>
            PublicEventPermitProcessing(Utils.W(sql));
        /// <summary>
        /// Maps each row to one processing step. DateCompleted is nullable so that a step still in
        /// progress can keep an empty completion date, while DateStarted always gets a value.
        /// </summary>
        public static List<PublicEventPermitProcessing> PublicEventPermitProcessing(SqlDataReader rdr)
        {
            using(rdr)
            {
            if(rdr==null) return(null);
            List<PublicEventPermitProcessing> s=new List<PublicEventPermitProcessing>();
            while(rdr.Read())
            {
PublicEventPermitProcessing ba=new PublicEventPermitProcessing
{
EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
PublicEventPermitFK=Utils.GetDBInt32(rdr["PublicEventPermitFK"],0),
PublicEventPermitProcessingActionFK=Utils.GetDBInt32(rdr["PublicEventPermitProcessingActionFK"],0),
ActionBy=Utils.GetDBInt32(rdr["ActionBy"],0),
DateStarted=Utils.GetDBDateTime(rdr["DateStarted"]),
DateCompleted=Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
Notes=Utils.GetDBString(rdr["Notes"],""),
CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false),
SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0),
SysRef=Utils.GetDBString(rdr["SysRef"],"")
};
s.Add(ba);
            }
            return(s);
            }
        }
        #pragma warning disable CS1998
        public static async Task<List<PublicEventPermitProcessingAction>> PublicEventPermitProcessingAction(string sql)
        {
            return PublicEventPermitProcessingAction(Utils.W(sql));
        }
        public static List<PublicEventPermitProcessingAction> PublicEventPermitProcessingAction_X(string sql) =>
            PublicEventPermitProcessingAction(Utils.W(sql));
        /// <summary>
        /// Maps each row to one processing action. ParentFK is nullable and can link an action to
        /// another action, and SortOrder is read as a string, so ordering by it compares text
        /// rather than numbers.
        /// </summary>
        public static List<PublicEventPermitProcessingAction> PublicEventPermitProcessingAction(SqlDataReader rdr)
        {
            using(rdr)
            {
            if(rdr==null) return(null);
            List<PublicEventPermitProcessingAction> s=new List<PublicEventPermitProcessingAction>();
            while(rdr.Read())
            {
PublicEventPermitProcessingAction ba=new PublicEventPermitProcessingAction
{
EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
ProcessingActionFK=Utils.GetDBInt32(rdr["ProcessingActionFK"],0),
ParentFK=Utils.GetDBInt32Null(rdr["ParentFK"]),
ActionBy=Utils.GetDBInt32(rdr["ActionBy"],0),
ActionRequired=Utils.GetDBString(rdr["ActionRequired"],""),
ExpectedDuration=Utils.GetDBInt32(rdr["ExpectedDuration"],0),
DurationUnit=Utils.GetDBInt32(rdr["DurationUnit"],0),
SortOrder=Utils.GetDBString(rdr["SortOrder"],""),
IsRequired=Utils.GetDBBool(rdr["IsRequired"],false),
CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false),
SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0),
SysRef=Utils.GetDBString(rdr["SysRef"],"")
};
s.Add(ba);
            }
            return(s);
            }
        }
        #pragma warning disable CS1998
        public static async Task<List<PublicEventPermitProcessingException>> PublicEventPermitProcessingException(string sql)
        {
            return PublicEventPermitProcessingException(Utils.W(sql));
        }
        public static List<PublicEventPermitProcessingException> PublicEventPermitProcessingException_X(string sql) =>
            PublicEventPermitProcessingException(Utils.W(sql));
        /// <summary>
        /// Maps each row to one processing exception. DateResolved and ResolutionNotes stay empty
        /// until the exception is resolved, and an empty note comes back as "" rather than null.
        /// </summary>
        public static List<PublicEventPermitProcessingException> PublicEventPermitProcessingException(SqlDataReader rdr)
        {
            using(rdr)
            {
            if(rdr==null) return(null);
            List<PublicEventPermitProcessingException> s=new List<PublicEventPermitProcessingException>();
            while(rdr.Read())
            {
PublicEventPermitProcessingException ba=new PublicEventPermitProcessingException
{
EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
PublicEventPermitFK=Utils.GetDBInt32(rdr["PublicEventPermitFK"],0),
ExceptionTypeFK=Utils.GetDBInt32(rdr["ExceptionTypeFK"],0),
DateRaised=Utils.GetDBDateTime(rdr["DateRaised"]),
DateResolved=Utils.GetDBDateTimeNull(rdr["DateResolved"]),
ExceptionNotes=Utils.GetDBString(rdr["ExceptionNotes"],""),
ResolutionNotes=Utils.GetDBString(rdr["ResolutionNotes"],""),
CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false),
SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0),
SysRef=Utils.GetDBString(rdr["SysRef"],"")
};
s.Add(ba);
            }
            return(s);
            }
        }
        #pragma warning disable CS1998
        #if REPEAT // built in DTO.PublicEventPermitProcessing-BillingServicePaymentInstruction.cs
        public static async Task<List<Religion>> Religion(string sql)
        {
            return Religion(Utils.W(sql));
        }
        #endif
        public static List<Religion> Religion_X(string sql) =>
            Religion(Utils.W(sql));
        /// <summary>
        /// Maps each row to one religion lookup entry. As with the attachment types, this query has
        /// no SysRef column.
        /// </summary>
        public static List<Religion> Religion(SqlDataReader rdr)
        {
            using(rdr)
            {
            if(rdr==null) return(null);
            List<Religion> s=new List<Religion>();
            while(rdr.Read())
            {
Religion ba=new Religion
{
EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
ReligionName=Utils.GetDBString(rdr["ReligionName"],""),
CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false),
SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0)
};
s.Add(ba);
            }
            return(s);
            }
        }
        #pragma warning disable CS1998
        #if REPEAT // built in DTO.PublicEventPermitProcessing-BillingServicePaymentInstruction.cs
        public static async Task<List<VehiclePlateNumberAppn>> VehiclePlateNumberAppn(string sql)
        {
            return VehiclePlateNumberAppn(Utils.W(sql));
        }
        #endif
        public static List<VehiclePlateNumberAppn> VehiclePlateNumberAppn_X(string sql) =>
            VehiclePlateNumberAppn(Utils.W(sql));
        /// <summary>
        /// Maps each row to one plate number application. BillDetailsFK and DateCompleted are
        /// nullable, so an application can exist before it is billed or completed.
        /// </summary>
        public static List<VehiclePlateNumberAppn> VehiclePlateNumberAppn(SqlDataReader rdr)
        {
            using(rdr)
            {
            if(rdr==null) return(null);
            List<VehiclePlateNumberAppn> s=new List<VehiclePlateNumberAppn>();
            while(rdr.Read())
            {
VehiclePlateNumberAppn ba=new VehiclePlateNumberAppn
{
EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
VehicleFK=Utils.GetDBInt32(rdr["VehicleFK"],0),
ApplicantFK=Utils.GetDBInt32(rdr["ApplicantFK"],0),
FancyNumber=Utils.GetDBString(rdr["FancyNumber"],""),
DateSubmitted=Utils.GetDBDateTime(rdr["DateSubmitted"]),
DateCompleted=Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
BillDetailsFK=Utils.GetDBInt32Null(rdr["BillDetailsFK"]),
CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false),
SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0),
SysRef=Utils.GetDBString(rdr["SysRef"],"")
};
s.Add(ba);
            }
            return(s);
            }
        }
        #pragma warning disable CS1998
        #if REPEAT // built in DTO.PublicEventPermitProcessing-BillingServicePaymentInstruction.cs
        public static async Task<List<VehiclePlateNumberAppnAttachment>> VehiclePlateNumberAppnAttachment(string sql)
        {
            return VehiclePlateNumberAppnAttachment(Utils.W(sql));
        }
        #endif
        public static List<VehiclePlateNumberAppnAttachment> VehiclePlateNumberAppnAttachment_X(string sql) =>
            VehiclePlateNumberAppnAttachment(Utils.W(sql));
        /// <summary>
        /// Maps each row to one plate application attachment, with the same columns and defaults as
        /// the permit attachment mapper apart from the parent key.
        /// </summary>
        public static List<VehiclePlateNumberAppnAttachment> VehiclePlateNumberAppnAttachment(SqlDataReader rdr)
        {
            using(rdr)
            {
            if(rdr==null) return(null);
            List<VehiclePlateNumberAppnAttachment> s=new List<VehiclePlateNumberAppnAttachment>();
            while(rdr.Read())
            {
VehiclePlateNumberAppnAttachment ba=new VehiclePlateNumberAppnAttachment
{
EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
VehiclePlateNumberAppnFK=Utils.GetDBInt32(rdr["VehiclePlateNumberAppnFK"],0),
Filename=Utils.GetDBString(rdr["Filename"],""),
FileSize=Utils.GetDBInt32Null(rdr["FileSize"]),
MimeType=Utils.GetDBString(rdr["MimeType"],""),
Notes=Utils.GetDBString(rdr["Notes"],""),
AttachmentType=Utils.GetDBInt32Null(rdr["AttachmentType"]),
CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false),
SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0),
SysRef=Utils.GetDBString(rdr["SysRef"],"")
};
s.Add(ba);
            }
            return(s);
            }
        }
        #pragma warning disable CS1998
        #if REPEAT // built in DTO.PublicEventPermitProcessing-BillingServicePaymentInstruction.cs
        public static async Task<List<VehiclePlateNumberAppnAttachmentType>> VehiclePlateNumberAppnAttachmentType(string sql)
        {
            return VehiclePlateNumberAppnAttachmentType(Utils.W(sql));
        }
        #endif
        public static List<VehiclePlateNumberAppnAttachmentType> VehiclePlateNumberAppnAttachmentType_X(string sql) =>
            VehiclePlateNumberAppnAttachmentType(Utils.W(sql));
        /// <summary>
        /// Maps each row to one plate attachment type. There is no SysRef column here, the same as
        /// the permit attachment types.
        /// </summary>
        public static List<VehiclePlateNumberAppnAttachmentType> VehiclePlateNumberAppnAttachmentType(SqlDataReader rdr)
        {
            using(rdr)
            {
            if(rdr==null) return(null);
            List<VehiclePlateNumberAppnAttachmentType> s=new List<VehiclePlateNumberAppnAttachmentType>();
            while(rdr.Read())
            {
VehiclePlateNumberAppnAttachmentType ba=new VehiclePlateNumberAppnAttachmentType
{
EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
VehiclePlateNumberAppnAttachmentTypeName=Utils.GetDBString(rdr["VehiclePlateNumberAppnAttachmentTypeName"],""),
IsRequired=Utils.GetDBBool(rdr["IsRequired"],false),
CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false),
SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0)
};
s.Add(ba);
            }
            return(s);
            }
        }
    }
}
