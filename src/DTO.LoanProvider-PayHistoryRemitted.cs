using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
   public static partial class DTO
   {
      // LoanProvider
      public static List<LoanProvider> LoanProvider( SqlDataReader rdr )
      {
         // The using block takes ownership of the reader, so it is disposed when this method
         // returns or when a row fails to map. Callers must not read from it afterwards. A null
         // reader is legal in a using statement, so the null check inside still runs and nothing
         // is disposed.
         using ( rdr )
         {
            // A null reader gives null, not an empty list. Callers must tell "no reader" apart
            // from "no rows".
            if ( rdr == null ) return null;
            // A query that returns no rows still yields this empty list, never null.
            List<LoanProvider> M_l = new List<LoanProvider>();
            // Rows are added in the order the reader returns them, so any ordering comes from the
            // SQL alone.
            while ( rdr.Read() )
            {
               // Columns are looked up by name. Any column named here must be in the select list,
               // or the reader's indexer throws and no list is returned. Extra columns in the
               // result are ignored. Non-nullable targets get the stated default when the value is
               // missing: 0 for ints, "" for strings, false for bits. The "Null" getters are used
               // where the property keeps an absent value distinct from zero.
               LoanProvider M_s = new LoanProvider
               {
                  EntryID = Utils.GetDBInt32( rdr["EntryID"], 0 ),    // int (5) "EntryID" IDENTITY
                  CustomerBankAccountFK = Utils.GetDBInt32( rdr["CustomerBankAccountFK"], 0 ),    // int (5) "CustomerBankAccountFK"
                  LoanPurposeFK = Utils.GetDBInt32( rdr["LoanPurposeFK"], 0 ),    // int (5) "LoanPurposeFK"
                  CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),    // int (5) "CreatedBy"
                  CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),    // datetime (3) "CreatedOn"
                  UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),    // int (5) "UpdatedBy"
                  UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),    // datetime (3) "UpdatedOn"
                  IsDeleted = Utils.GetDBBool( rdr["IsDeleted"], false ),    // bit (1) "IsDeleted"
                  SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"], 0 ),    // timestamp (-2) "SysRowVersion"
                  SysRef = Utils.GetDBString( rdr["SysRef"], "" ),    // varchar (10) "SysRef"
                  InterestRatePerMonth = Utils.GetDBDecimalNull( rdr["InterestRatePerMonth"], 0.0m ),    // decimal (7) "InterestRatePerMonth"
                  InterestRatePerAnnum = Utils.GetDBDecimalNull( rdr["InterestRatePerAnnum"], 0.0m ),    // decimal (7) "InterestRatePerAnnum"
               };
               // One record per row. Duplicate rows in the result stay as duplicate records.
               M_l.Add(M_s);
            }
            // Reached only after the reader is exhausted. A partial list is never returned,
            // because an exception while mapping leaves before this point.
            return M_l;   // Normal exit
         }
      }



      // MissingItemReport
      public static async Task<List<MissingItemReport>> MissingItemReport(string sql)
      {
         // The query text runs exactly as given. Any values placed in it must already be built
         // into the string by the caller.
         return MissingItemReport( await Utils.V( sql ) );
      }
      /// <summary>
      /// Same mapping as the async overload, but the result of Utils.W is passed straight through
      /// without awaiting.
      /// </summary>
      public static List<MissingItemReport> MissingItemReport_X(string sql)
      {
         return MissingItemReport( Utils.W( sql ) );
      }
      /// <summary>
      /// Reads every remaining row of the reader into MissingItemReport records. MissingDate uses
      /// the non-nullable date getter, unlike the audit dates beside it.
      /// </summary>
      public static List<MissingItemReport> MissingItemReport(SqlDataReader rdr)
      {
         // Disposal of the reader belongs to this method, including on an exception.
         using ( rdr )
         {
            // A null reader returns null, while zero rows returns an empty list.
            if ( rdr == null ) return null;
            List<MissingItemReport> M_l = new List<MissingItemReport>();
            while ( rdr.Read() )
            {
               // MissingItemTypeFK and ReportedBy default to 0 when absent. Zero therefore means
               // "not set" here, not a real key.
               MissingItemReport M_s = new MissingItemReport
               {
                  EntryID = Utils.GetDBInt32( rdr["EntryID"], 0 ),    // int (5) "EntryID" IDENTITY
                  ItemReference = Utils.GetDBString( rdr["ItemReference"], "" ),    // varchar (10) "ItemReference"
                  ReportedBy = Utils.GetDBInt32( rdr["ReportedBy"], 0 ),    // int (5) "ReportedBy"
                  MissingDate = Utils.GetDBDateTime( rdr["MissingDate"] ),    // datetime (3) "MissingDate"
                  MissingLocation = Utils.GetDBInt32( rdr["MissingLocation"], 0 ),    // int (5) "MissingLocation"
                  PoliceReportDate = Utils.GetDBDateTimeNull( rdr["PoliceReportDate"] ),    // datetime (3) "PoliceReportDate"
                  RecoveryDate = Utils.GetDBDateTimeNull( rdr["RecoveryDate"] ),    // datetime (3) "RecoveryDate"
                  AffidavitFK = Utils.GetDBInt32Null( rdr["AffidavitFK"] ),    // int (5) "AffidavitFK"
                  CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),    // int (5) "CreatedBy"
                  CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),    // datetime (3) "CreatedOn"
                  UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),    // int (5) "UpdatedBy"
                  UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),    // datetime (3) "UpdatedOn"
                  IsDeleted = Utils.GetDBBool( rdr["IsDeleted"], false ),    // bit (1) "IsDeleted"
                  SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"], 0 ),    // timestamp (-2) "SysRowVersion"
                  SysRef = Utils.GetDBString( rdr["SysRef"], "" ),    // varchar (10) "SysRef"
                  MissingItemTypeFK = Utils.GetDBInt32( rdr["MissingItemTypeFK"], 0 ),    // int (5) "MissingItemTypeFK"
               };
               M_l.Add(M_s);
            }
            return M_l;   // Normal exit
         }
      }


      // MissingItemReportAttachment
      public static async Task<List<MissingItemReportAttachment>> MissingItemReportAttachment(string sql)
      {
         // The query text runs exactly as given and must select every column mapped below.
         return MissingItemReportAttachment( await Utils.V( sql ) );
      }
      /// <summary>
      /// Same mapping as the async overload, but the result of Utils.W is passed straight through
      /// without awaiting.
      /// </summary>
      public static List<MissingItemReportAttachment> MissingItemReportAttachment_X(string sql)
      {
         return MissingItemReportAttachment( Utils.W( sql ) );
      }
      /// <summary>
      /// Reads every remaining row into MissingItemReportAttachment records. FileSize and
      /// AttachmentType stay nullable, so an unknown size is not reported as 0.
      /// </summary>
      public static List<MissingItemReportAttachment> MissingItemReportAttachment(SqlDataReader rdr)
      {
         using ( rdr )
         {
            if ( rdr == null ) return null;
            List<MissingItemReportAttachment> M_l = new List<MissingItemReportAttachment>();
            while ( rdr.Read() )
            {
               MissingItemReportAttachment M_s = new MissingItemReportAttachment
               {
                  EntryID = Utils.GetDBInt32( rdr["EntryID"], 0 ),    // int (5) "EntryID" IDENTITY
                  MissingItemReportFK = Utils.GetDBInt32( rdr["MissingItemReportFK"], 0 ),    // int (5) "MissingItemReportFK"
                  Filename = Utils.GetDBString( rdr["Filename"], "" ),    // varchar (10) "Filename"
                  FileSize = Utils.GetDBInt32Null( rdr["FileSize"] ),    // int (5) "FileSize"
                  MimeType = Utils.GetDBString( rdr["MimeType"], "" ),    // varchar (10) "MimeType"
                  Notes = Utils.GetDBString( rdr["Notes"], "" ),    // varchar (10) "Notes"
                  AttachmentType = Utils.GetDBInt32Null( rdr["AttachmentType"] ),    // int (5) "AttachmentType"
                  CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),    // int (5) "CreatedBy"
                  CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),    // datetime (3) "CreatedOn"
                  UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),    // int (5) "UpdatedBy"
                  UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),    // datetime (3) "UpdatedOn"
                  IsDeleted = Utils.GetDBBool( rdr["IsDeleted"], false ),    // bit (1) "IsDeleted"
                  SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"], 0 ),    // timestamp (-2) "SysRowVersion"
                  SysRef = Utils.GetDBString( rdr["SysRef"], "" ),    // varchar (10) "SysRef"
               };
               M_l.Add(M_s);
            }
            return M_l;   // Normal exit
         }
      }

      // MissingItemReportAttachmentType
      public static async Task<List<MissingItemReportAttachmentType>> MissingItemReportAttachmentType(string sql)
      {
         // The query must select EntryID, the type name, IsRequired and the audit columns.
         return MissingItemReportAttachmentType( await Utils.V( sql ) );
      }
      /// <summary>
      /// Same mapping as the async overload, but the result of Utils.W is passed straight through
      /// without awaiting.
      /// </summary>
      public static List<MissingItemReportAttachmentType> MissingItemReportAttachmentType_X(string sql)
      {
         return MissingItemReportAttachmentType( Utils.W( sql ) );
      }
      /// <summary>
      /// Reads every remaining row into MissingItemReportAttachmentType records. This table has no
      /// SysRef column, so none is read.
      /// </summary>
      public static List<MissingItemReportAttachmentType> MissingItemReportAttachmentType(SqlDataReader rdr)
      {
         using ( rdr )
         {
            if ( rdr == null ) return null;
            List<MissingItemReportAttachmentType> M_l = new List<MissingItemReportAttachmentType>();
            while ( rdr.Read() )
            {
               MissingItemReportAttachmentType M_s = new MissingItemReportAttachmentType
               {
                  EntryID = Utils.GetDBInt32( rdr["EntryID"], 0 ),    // int (5) "EntryID" IDENTITY
                  MissingItemReportAttachmentTypeName = Utils.GetDBString( rdr["MissingItemReportAttachmentTypeName"], "" ),    // varchar (10) "MissingItemReportAttachmentTypeName"
                  IsRequired = Utils.GetDBBool( rdr["IsRequired"], false ),    // bit (1) "IsRequired"
                  CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),    // int (5) "CreatedBy"
                  CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),    // datetime (3) "CreatedOn"
                  UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),    // int (5) "UpdatedBy"
                  UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),    // datetime (3) "UpdatedOn"
                  IsDeleted = Utils.GetDBBool( rdr["IsDeleted"], false ),    // bit (1) "IsDeleted"
                  SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"], 0 ),    // timestamp (-2) "SysRowVersion"
               };
               M_l.Add(M_s);
            }
            return M_l;   // Normal exit
         }
      }
      // MissingItemType
      public static async Task<List<MissingItemType>> MissingItemType(string sql)
      {
         // The query must select EntryID, MissingItemTypeName and the audit columns.
         return MissingItemType( await Utils.V( sql ) );
      }
      /// <summary>
      /// Same mapping as the async overload, but the result of Utils.W is passed straight through
      /// without awaiting.
      /// </summary>
      public static List<MissingItemType> MissingItemType_X(string sql)
      {
         return MissingItemType( Utils.W( sql ) );
      }
      /// <summary>
      /// Reads every remaining row into MissingItemType records. As with the attachment types, no
      /// SysRef is read.
      /// </summary>
      public static List<MissingItemType> MissingItemType(SqlDataReader rdr)
      {
         using ( rdr )
         {
            if ( rdr == null ) return null;
            List<MissingItemType> M_l = new List<MissingItemType>();
            while ( rdr.Read() )
            {
               MissingItemType M_s = new MissingItemType
               {
                  EntryID = Utils.GetDBInt32( rdr["EntryID"], 0 ),    // int (5) "EntryID" IDENTITY
                  MissingItemTypeName = Utils.GetDBString( rdr["MissingItemTypeName"], "" ),    // varchar (10) "MissingItemTypeName"
                  CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),    // int (5) "CreatedBy"
                  CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),    // datetime (3) "CreatedOn"
                  UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),    // int (5) "UpdatedBy"
                  UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),    // datetime (3) "UpdatedOn"
                  IsDeleted = Utils.GetDBBool( rdr["IsDeleted"], false ),    // bit (1) "IsDeleted"
                  SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"], 0 ),    // timestamp (-2) "SysRowVersion"
               };
               M_l.Add(M_s);
            }
            return M_l;   // Normal exit
         }
      }

   
      // Notify
      public static async Task<List<Notify>> Notify(string sql)
      {
         // The query must select every column mapped below, including all three channel flags.
         return Notify( await Utils.V( sql ) );
      }
      /// <summary>
      /// Same mapping as the async overload, but the result of Utils.W is passed straight through
      /// without awaiting.
      /// </summary>
      public static List<Notify> Notify_X(string sql)
      {
         return Notify( Utils.W( sql ) );
      }
      /// <summary>
      /// Reads every remaining row into Notify records. A missing ByEmail, BySms or ByPush value
      /// maps to false, so that channel counts as off.
      /// </summary>
      public static List<Notify> Notify(SqlDataReader rdr)
      {
         using ( rdr )
         {
            if ( rdr == null ) return null;
            List<Notify> M_l = new List<Notify>();
            while ( rdr.Read() )
            {
               Notify M_s = new Notify
               {
                  EntryID = Utils.GetDBInt32( rdr["EntryID"], 0 ),    // int (5) "EntryID" IDENTITY
                  NotifyName = Utils.GetDBString( rdr["NotifyName"], "" ),    // varchar (10) "NotifyName"
                  Sender = Utils.GetDBInt32( rdr["Sender"], 0 ),    // int (5) "Sender"
                  FrequencyFK = Utils.GetDBInt32Null( rdr["FrequencyFK"] ),    // int (5) "FrequencyFK"
                  ByEmail = Utils.GetDBBool( rdr["ByEmail"], false ),    // bit (1) "ByEmail"
                  BySms = Utils.GetDBBool( rdr["BySms"], false ),    // bit (1) "BySms"
                  ByPush = Utils.GetDBBool( rdr["ByPush"], false ),    // bit (1) "ByPush"
                  CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),    // int (5) "CreatedBy"
                  CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),    // datetime (3) "CreatedOn"
                  UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),    // int (5) "UpdatedBy"
                  UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),    // datetime (3) "UpdatedOn"
                  IsDeleted = Utils.GetDBBool( rdr["IsDeleted"], false ),    // bit (1) "IsDeleted"
                  SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"], 0 ),    // timestamp (-2) "SysRowVersion"
                  SysRef = Utils.GetDBString( rdr["SysRef"], "" ),    // varchar (10) "SysRef"
               };
               M_l.Add(M_s);
            }
            return M_l;   // Normal exit
         }
      }

      // NotifyAttachment
      public static async Task<List<NotifyAttachment>> NotifyAttachment(string sql)
      {
         // The query must select NotifyFK and the file columns mapped below.
         return NotifyAttachment( await Utils.V( sql ) );
      }
      /// <summary>
      /// Same mapping as the async overload, but the result of Utils.W is passed straight through
      /// without awaiting.
      /// </summary>
      public static List<NotifyAttachment> NotifyAttachment_X(string sql)
      {
         return NotifyAttachment( Utils.W( sql ) );
      }
      /// <summary>
      /// Reads every remaining row into NotifyAttachment records. The mapping matches
      /// MissingItemReportAttachment except for the parent key NotifyFK.
      /// </summary>
      public static List<NotifyAttachment> NotifyAttachment(SqlDataReader rdr)
      {
         using ( rdr )
         {
            if ( rdr == null ) return null;
            List<NotifyAttachment> M_l = new List<NotifyAttachment>();
            while ( rdr.Read() )
            {
               NotifyAttachment M_s = new NotifyAttachment
               {
                  EntryID = Utils.GetDBInt32( rdr["EntryID"], 0 ),    // int (5) "EntryID" IDENTITY
                  NotifyFK = Utils.GetDBInt32( rdr["NotifyFK"], 0 ),    // int (5) "NotifyFK"
                  Filename = Utils.GetDBString( rdr["Filename"], "" ),    // varchar (10) "Filename"
                  FileSize = Utils.GetDBInt32Null( rdr["FileSize"] ),    // int (5) "FileSize"
                  MimeType = Utils.GetDBString( rdr["MimeType"], "" ),    // varchar (10) "MimeType"
                  Notes = Utils.GetDBString( rdr["Notes"], "" ),    // varchar (10) "Notes"
                  AttachmentType = Utils.GetDBInt32Null( rdr["AttachmentType"] ),    // int (5) "AttachmentType"
                  CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),    // int (5) "CreatedBy"
                  CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),    // datetime (3) "CreatedOn"
                  UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),    // int (5) "UpdatedBy"
                  UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),    // datetime (3) "UpdatedOn"
                  IsDeleted = Utils.GetDBBool( rdr["IsDeleted"], false ),    // bit (1) "IsDeleted"
                  SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"], 0 ),    // timestamp (-2) "SysRowVersion"
                  SysRef = Utils.GetDBString( rdr["SysRef"], "" ),    // varchar (10) "SysRef"
               };
               M_l.Add(M_s);
            }
            return M_l;   // Normal exit
         }
      }

      // NotifyAttachmentType
      public static async Task<List<NotifyAttachmentType>> NotifyAttachmentType(string sql)
      {
         // The query must select EntryID, the type name, IsRequired and the audit columns.
         return NotifyAttachmentType( await Utils.V( sql ) );
      }
      /// <summary>
      /// Same mapping as the async overload, but the result of Utils.W is passed straight through
      /// without awaiting.
      /// </summary>
      public static List<NotifyAttachmentType> NotifyAttachmentType_X(string sql)
      {
         return NotifyAttachmentType( Utils.W( sql ) );
      }
      /// <summary>
      /// Reads every remaining row into NotifyAttachmentType records, with no SysRef column.
      /// </summary>
      public static List<NotifyAttachmentType> NotifyAttachmentType(SqlDataReader rdr)
      {
         using ( rdr )
         {
            if ( rdr == null ) return null;
            List<NotifyAttachmentType> M_l = new List<NotifyAttachmentType>();
            while ( rdr.Read() )
            {
               NotifyAttachmentType M_s = new NotifyAttachmentType
               {
                  EntryID = Utils.GetDBInt32( rdr["EntryID"], 0 ),    // int (5) "EntryID" IDENTITY
                  NotifyAttachmentTypeName = Utils.GetDBString( rdr["NotifyAttachmentTypeName"], "" ),    // varchar (10) "NotifyAttachmentTypeName"
                  IsRequired = Utils.GetDBBool( rdr["IsRequired"], false ),    // bit (1) "IsRequired"
                  CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),    // int (5) "CreatedBy"
                  CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),    // datetime (3) "CreatedOn"
                  UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),    // int (5) "UpdatedBy"
                  UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),    // datetime (3) "UpdatedOn"
                  IsDeleted = Utils.GetDBBool( rdr["IsDeleted"], false ),    // bit (1) "IsDeleted"
                  SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"], 0 ),    // timestamp (-2) "SysRowVersion"
               };
               M_l.Add(M_s);
            }
            return M_l;   // Normal exit
         }
      }
      // NotifyEmail
      public static async Task<List<NotifyEmail>> NotifyEmail(string sql)
      {
         // The query must select the sender, receiver and send-date columns mapped below.
         return NotifyEmail( await Utils.V( sql ) );
      }
      /// <summary>
      /// Same mapping as the async overload, but the result of Utils.W is passed straight through
      /// without awaiting.
      /// </summary>
      public static List<NotifyEmail> NotifyEmail_X(string sql)
      {
         return NotifyEmail( Utils.W( sql ) );
      }
      /// <summary>
      /// Reads every remaining row into NotifyEmail records. DateSent uses the non-nullable getter,
      /// while NextSendDate may stay null when no further send is recorded.
      /// </summary>
      public static List<NotifyEmail> NotifyEmail(SqlDataReader rdr)
      {
         using ( rdr )
         {
            if ( rdr == null ) return null;
            List<NotifyEmail> M_l = new List<NotifyEmail>();
            while ( rdr.Read() )
            {
               NotifyEmail M_s = new NotifyEmail
               {
                  EntryID = Utils.GetDBInt32( rdr["EntryID"], 0 ),    // int (5) "EntryID" IDENTITY
                  SenderFK = Utils.GetDBInt32( rdr["SenderFK"], 0 ),    // int (5) "SenderFK"
                  ReceiverFK = Utils.GetDBInt32( rdr["ReceiverFK"], 0 ),    // int (5) "ReceiverFK"
                  DateSent = Utils.GetDBDateTime( rdr["DateSent"] ),    // datetime (3) "DateSent"
                  NextSendDate = Utils.GetDBDateTimeNull( rdr["NextSendDate"] ),    // datetime (3) "NextSendDate"
                  CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),    // int (5) "CreatedBy"
                  CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),    // datetime (3) "CreatedOn"
                  UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),    // int (5) "UpdatedBy"
                  UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),    // datetime (3) "UpdatedOn"
                  IsDeleted = Utils.GetDBBool( rdr["IsDeleted"], false ),    // bit (1) "IsDeleted"
                  SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"], 0 ),    // timestamp (-2) "SysRowVersion"
                  SysRef = Utils.GetDBString( rdr["SysRef"], "" ),    // varchar (10) "SysRef"
               };
               M_l.Add(M_s);
            }
            return M_l;   // Normal exit
         }
      }

      // NotifyPush
      public static async Task<List<NotifyPush>> NotifyPush(string sql)
      {
         // The query must select the same column set as the e-mail and SMS readers.
         return NotifyPush( await Utils.V( sql ) );
      }
      /// <summary>
      /// Same mapping as the async overload, but the result of Utils.W is passed straight through
      /// without awaiting.
      /// </summary>
      public static List<NotifyPush> NotifyPush_X(string sql)
      {
         return NotifyPush( Utils.W( sql ) );
      }
      /// <summary>
      /// Reads every remaining row into NotifyPush records. The column set and defaults are
      /// identical to NotifyEmail and NotifySms, so a change to one should be matched in the
      /// others.
      /// </summary>
      public static List<NotifyPush> NotifyPush(SqlDataReader rdr)
      {
         using ( rdr )
         {
            if ( rdr == null ) return null;
            List<NotifyPush> M_l = new List<NotifyPush>();
            while ( rdr.Read() )
            {
               NotifyPush M_s = new NotifyPush
               {
                  EntryID = Utils.GetDBInt32( rdr["EntryID"], 0 ),    // int (5) "EntryID" IDENTITY
                  SenderFK = Utils.GetDBInt32( rdr["SenderFK"], 0 ),    // int (5) "SenderFK"
                  ReceiverFK = Utils.GetDBInt32( rdr["ReceiverFK"], 0 ),    // int (5) "ReceiverFK"
                  DateSent = Utils.GetDBDateTime( rdr["DateSent"] ),    // datetime (3) "DateSent"
                  NextSendDate = Utils.GetDBDateTimeNull( rdr["NextSendDate"] ),    // datetime (3) "NextSendDate"
                  CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),    // int (5) "CreatedBy"
                  CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),    // datetime (3) "CreatedOn"
                  UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),    // int (5) "UpdatedBy"
                  UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),    // datetime (3) "UpdatedOn"
                  IsDeleted = Utils.GetDBBool( rdr["IsDeleted"], false ),    // bit (1) "IsDeleted"
                  SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"], 0 ),    // timestamp (-2) "SysRowVersion"
                  SysRef = Utils.GetDBString( rdr["SysRef"], "" ),    // varchar (10) "SysRef"
               };
               M_l.Add(M_s);
            }
            return M_l;   // Normal exit
         }
      }
      // NotifySms
      public static async Task<List<NotifySms>> NotifySms(string sql)
      {
         // The query must select the same column set as the e-mail and push readers.
         return NotifySms( await Utils.V( sql ) );
      }
      /// <summary>
      /// Same mapping as the async overload, but the result of Utils.W is passed straight through
      /// without awaiting.
      /// </summary>
      public static List<NotifySms> NotifySms_X(string sql)
      {
         return NotifySms( Utils.W( sql ) );
      }
      /// <summary>
      /// Reads every remaining row into NotifySms records, with the same defaults as the e-mail and
      /// push readers.
      /// </summary>
      public static List<NotifySms> NotifySms(SqlDataReader rdr)
      {
         using ( rdr )
         {
            if ( rdr == null ) return null;
            List<NotifySms> M_l = new List<NotifySms>();
            while ( rdr.Read() )
            {
               NotifySms M_s = new NotifySms
               {
                  EntryID = Utils.GetDBInt32( rdr["EntryID"], 0 ),    // int (5) "EntryID" IDENTITY
                  SenderFK = Utils.GetDBInt32( rdr["SenderFK"], 0 ),    // int (5) "SenderFK"
                  ReceiverFK = Utils.GetDBInt32( rdr["ReceiverFK"], 0 ),    // int (5) "ReceiverFK"
                  DateSent = Utils.GetDBDateTime( rdr["DateSent"] ),    // datetime (3) "DateSent"
                  NextSendDate = Utils.GetDBDateTimeNull( rdr["NextSendDate"] ),    // datetime (3) "NextSendDate"
                  CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),    // int (5) "CreatedBy"
                  CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),    // datetime (3) "CreatedOn"
                  UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),    // int (5) "UpdatedBy"
                  UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),    // datetime (3) "UpdatedOn"
                  IsDeleted = Utils.GetDBBool( rdr["IsDeleted"], false ),    // bit (1) "IsDeleted"
                  SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"], 0 ),    // timestamp (-2) "SysRowVersion"
                  SysRef = Utils.GetDBString( rdr["SysRef"], "" ),    // varchar (10) "SysRef"
               };
               M_l.Add(M_s);
            }
            return M_l;   // Normal exit
         }
      }


      // PayHistoryRemitted
      #if REPEAT // built in DTO.PayHistoryRemitted-TaxFilingPaymentsDetails.cs
      public static async Task<List<PayHistoryRemitted>> PayHistoryRemitted(string sql)
      {
         // Hands the result of the query to the PayHistoryRemitted overload that takes a reader.
         return PayHistoryRemitted( await Utils.V( sql ) );
      }
      #endif
      /// <summary>
      /// Same as the async overload, but the result of Utils.W is passed straight through without
      /// awaiting.
      /// </summary>
      public static List<PayHistoryRemitted> PayHistoryRemitted_X(string sql)
      {
         return PayHistoryRemitted( Utils.W( sql ) );
      }
   }
}
