using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
// ReSharper disable NotAccessedVariable
namespace ErpWeb.Services.Models
{
  /// <summary>
  /// these can be used to return objects from Stored Procs
  /// it means we can use the Disconnected=true setting 
  /// and then we don't have to worry about closing the readers
  /// </summary>
  public static partial class DTO
  {

        /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="rdr">reader from database</param>
    /// <returns>List of objects</returns>
    public static List<BillPeriod> BillPeriod(SqlDataReader rdr)
    {
      // A using block accepts a null reference and simply skips Dispose, so the null check inside
      // it is still reached. Disposing the reader here closes it once the rows are copied, so
      // callers own only the returned list and never the reader.
      using (rdr)
      {

        // A null reader gives null, while a query with no rows gives an empty list. Callers must
        // tell these two cases apart.
        if (rdr == null) return null;

        List<BillPeriod> s = new List<BillPeriod>();
        // Only the first result set is read. Any further result sets from the query are dropped
        // when the reader is disposed.
        while (rdr.Read())
        {
          // Each column is looked up by name, so a query must return every column named below or
          // the indexer throws. Columns that allow nulls use the Null helpers; the others fall
          // back to the given default, such as 0, "" or false.
          BillPeriod ba = new BillPeriod()
          {

  EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
  BillPeriodName=Utils.GetDBString(rdr["BillPeriodName"],""),
  Startdate=Utils.GetDBDateTime(rdr["Startdate"]),
  Enddate=Utils.GetDBDateTime(rdr["Enddate"]),
  CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
  CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
  UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
  UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
  IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false),
  SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0), 

          };
          s.Add(ba);
        }
        // The return sits inside the using block, so the reader is disposed after the list is
        // complete and before control leaves the method.
        return s;
      }
    }



    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public async static System.Threading.Tasks.Task<List<BillProvider>> BillProvider(string sql)
    {

      // The reader passed on is owned and disposed by the reader overload, so it is not closed
      // here.
      SqlDataReader rdr =await Utils.V(sql);
      // This calls the reader overload, which does the row mapping, so the async and _X loaders
      // always yield the same records.
      return BillProvider(rdr);
    }
    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public static List<BillProvider> BillProvider_X(string sql)
    {

      // This is the synchronous twin of the async loader above. The reader it gets is disposed by
      // the reader overload in the same way.
      SqlDataReader rdr =Utils.W(sql);
      return BillProvider(rdr);
    }

    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="rdr">reader from database</param>
    /// <returns>List of objects</returns>
    public static List<BillProvider> BillProvider(SqlDataReader rdr)
    {
      // As with BillPeriod, a null reader passes through using safely and reaches the null check
      // below.
      using (rdr)
      {

        // A null reader returns null rather than an empty list.
        if (rdr == null) return null;

        List<BillProvider> s = new List<BillProvider>();
        while (rdr.Read())
        {
          // BillProvider and the types that follow also read SysRef, so their queries must include
          // that column. BillPeriod and BillTrackerAttachmentType do not read it.
          BillProvider ba = new BillProvider()
          {

  EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
  BillProviderName=Utils.GetDBString(rdr["BillProviderName"],""),
  CustomerFK=Utils.GetDBInt32Null(rdr["CustomerFK"]),
  CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
  CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
  UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
  UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
  IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false),
  SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0), 
  SysRef=Utils.GetDBString(rdr["SysRef"],""),

          };
          s.Add(ba);
        }
        return s;
      }
    }





    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public async static System.Threading.Tasks.Task<List<BillReminderCall>> BillReminderCall(string sql)
    {

      // The reader overload disposes this reader once the rows are mapped.
      SqlDataReader rdr =await Utils.V(sql);
      return BillReminderCall(rdr);
    }
    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public static List<BillReminderCall> BillReminderCall_X(string sql)
    {

      SqlDataReader rdr =Utils.W(sql);
      return BillReminderCall(rdr);
    }

    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="rdr">reader from database</param>
    /// <returns>List of objects</returns>
    public static List<BillReminderCall> BillReminderCall(SqlDataReader rdr)
    {
      // The reader is disposed when the block ends, including when a column lookup throws partway
      // through. In that case no partial list is returned.
      using (rdr)
      {

        // A null reader returns null, and an empty result gives an empty list.
        if (rdr == null) return null;

        List<BillReminderCall> s = new List<BillReminderCall>();
        while (rdr.Read())
        {
          // BillTracker is read as an int column here, not under an FK-suffixed name, so queries
          // must alias it exactly as BillTracker.
          BillReminderCall ba = new BillReminderCall()
          {

  EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
  BillTracker=Utils.GetDBInt32(rdr["BillTracker"],0),
  ReminderPhoneFK=Utils.GetDBInt32(rdr["ReminderPhoneFK"],0),
  ReminderCount=Utils.GetDBInt32Null(rdr["ReminderCount"]),
  ReminderDate=Utils.GetDBDateTime(rdr["ReminderDate"]),
  CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
  CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
  UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
  UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
  IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false),
  SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0), 
  SysRef=Utils.GetDBString(rdr["SysRef"],""),

          };
          s.Add(ba);
        }
        return s;
      }
    }





    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public async static System.Threading.Tasks.Task<List<BillReminderEmail>> BillReminderEmail(string sql)
    {

      SqlDataReader rdr =await Utils.V(sql);
      return BillReminderEmail(rdr);
    }
    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public static List<BillReminderEmail> BillReminderEmail_X(string sql)
    {

      SqlDataReader rdr =Utils.W(sql);
      return BillReminderEmail(rdr);
    }

    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="rdr">reader from database</param>
    /// <returns>List of objects</returns>
    public static List<BillReminderEmail> BillReminderEmail(SqlDataReader rdr)
    {
      // Disposal and the null handling follow the same rules as the other reader overloads.
      using (rdr)
      {

        if (rdr == null) return null;

        List<BillReminderEmail> s = new List<BillReminderEmail>();
        while (rdr.Read())
        {
          // This maps ReminderEmailFK where the call record maps ReminderPhoneFK. The remaining
          // columns match BillReminderCall.
          BillReminderEmail ba = new BillReminderEmail()
          {

  EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
  BillTracker=Utils.GetDBInt32(rdr["BillTracker"],0),
  ReminderEmailFK=Utils.GetDBInt32(rdr["ReminderEmailFK"],0),
  ReminderCount=Utils.GetDBInt32Null(rdr["ReminderCount"]),
  ReminderDate=Utils.GetDBDateTime(rdr["ReminderDate"]),
  CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
  CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
  UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
  UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
  IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false),
  SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0), 
  SysRef=Utils.GetDBString(rdr["SysRef"],""),

          };
          s.Add(ba);
        }
        return s;
      }
    }





    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public async static System.Threading.Tasks.Task<List<BillReminderSms>> BillReminderSms(string sql)
    {

      SqlDataReader rdr =await Utils.V(sql);
      return BillReminderSms(rdr);
    }
    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public static List<BillReminderSms> BillReminderSms_X(string sql)
    {

      SqlDataReader rdr =Utils.W(sql);
      return BillReminderSms(rdr);
    }

    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="rdr">reader from database</param>
    /// <returns>List of objects</returns>
    public static List<BillReminderSms> BillReminderSms(SqlDataReader rdr)
    {
      // Disposal and the null handling follow the same rules as the other reader overloads.
      using (rdr)
      {

        if (rdr == null) return null;

        List<BillReminderSms> s = new List<BillReminderSms>();
        while (rdr.Read())
        {
          // The column set is the same as BillReminderCall, including ReminderPhoneFK.
          BillReminderSms ba = new BillReminderSms()
          {

  EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
  BillTracker=Utils.GetDBInt32(rdr["BillTracker"],0),
  ReminderPhoneFK=Utils.GetDBInt32(rdr["ReminderPhoneFK"],0),
  ReminderCount=Utils.GetDBInt32Null(rdr["ReminderCount"]),
  ReminderDate=Utils.GetDBDateTime(rdr["ReminderDate"]),
  CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
  CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
  UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
  UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
  IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false),
  SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0), 
  SysRef=Utils.GetDBString(rdr["SysRef"],""),

          };
          s.Add(ba);
        }
        return s;
      }
    }





    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public async static System.Threading.Tasks.Task<List<BillRePayment>> BillRePayment(string sql)
    {

      SqlDataReader rdr =await Utils.V(sql);
      return BillRePayment(rdr);
    }
    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public static List<BillRePayment> BillRePayment_X(string sql)
    {

      SqlDataReader rdr =Utils.W(sql);
      return BillRePayment(rdr);
    }

    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="rdr">reader from database</param>
    /// <returns>List of objects</returns>
    public static List<BillRePayment> BillRePayment(SqlDataReader rdr)
    {
      using (rdr)
      {

        if (rdr == null) return null;

        List<BillRePayment> s = new List<BillRePayment>();
        while (rdr.Read())
        {
          // AmountPaid defaults to 0M when the column is null, so a zero amount cannot be told
          // apart from a missing one. PmtCount stays nullable.
          BillRePayment ba = new BillRePayment()
          {

  EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
  BillPaymentFK=Utils.GetDBInt32(rdr["BillPaymentFK"],0),
  AmountPaid=Utils.GetDBDecimal(rdr["AmountPaid"],0M),
  DatePaid=Utils.GetDBDateTime(rdr["DatePaid"]),
  RePaidBy=Utils.GetDBInt32(rdr["RePaidBy"],0),
  PmtCount=Utils.GetDBInt32Null(rdr["PmtCount"]),
  PmtRef=Utils.GetDBString(rdr["PmtRef"],""),
  CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
  CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
  UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
  UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
  IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false),
  SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0), 
  SysRef=Utils.GetDBString(rdr["SysRef"],""),

          };
          s.Add(ba);
        }
        return s;
      }
    }





    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public async static System.Threading.Tasks.Task<List<BillService>> BillService(string sql)
    {

      SqlDataReader rdr =await Utils.V(sql);
      return BillService(rdr);
    }
    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public static List<BillService> BillService_X(string sql)
    {

      SqlDataReader rdr =Utils.W(sql);
      return BillService(rdr);
    }

    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="rdr">reader from database</param>
    /// <returns>List of objects</returns>
    public static List<BillService> BillService(SqlDataReader rdr)
    {
      using (rdr)
      {

        if (rdr == null) return null;

        List<BillService> s = new List<BillService>();
        while (rdr.Read())
        {
          // BillProviderFK defaults to 0 when the column is null, so 0 stands for no provider in
          // the returned record.
          BillService ba = new BillService()
          {

  EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
  BillProviderFK=Utils.GetDBInt32(rdr["BillProviderFK"],0),
  ServiceName=Utils.GetDBString(rdr["ServiceName"],""),
  CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
  CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
  UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
  UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
  IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false),
  SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0), 
  SysRef=Utils.GetDBString(rdr["SysRef"],""),

          };
          s.Add(ba);
        }
        return s;
      }
    }





    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public async static System.Threading.Tasks.Task<List<BillTracker>> BillTracker(string sql)
    {

      SqlDataReader rdr =await Utils.V(sql);
      return BillTracker(rdr);
    }
    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public static List<BillTracker> BillTracker_X(string sql)
    {

      SqlDataReader rdr =Utils.W(sql);
      return BillTracker(rdr);
    }

    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="rdr">reader from database</param>
    /// <returns>List of objects</returns>
    public static List<BillTracker> BillTracker(SqlDataReader rdr)
    {
      using (rdr)
      {

        if (rdr == null) return null;

        List<BillTracker> s = new List<BillTracker>();
        while (rdr.Read())
        {
          // Balance goes through the nullable decimal helper with a 0M argument, unlike AmountDue,
          // which goes through the non-null helper.
          BillTracker ba = new BillTracker()
          {

  EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
  BillAccountFK=Utils.GetDBInt32(rdr["BillAccountFK"],0),
  BillPeriodFK=Utils.GetDBInt32(rdr["BillPeriodFK"],0),
  AmountDue=Utils.GetDBDecimal(rdr["AmountDue"],0M),
  DateDue=Utils.GetDBDateTime(rdr["DateDue"]),
  Balance=Utils.GetDBDecimalNull(rdr["Balance"],0M),
  CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
  CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
  UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
  UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
  IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false),
  SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0), 
  SysRef=Utils.GetDBString(rdr["SysRef"],""),

          };
          s.Add(ba);
        }return s;
      }
    }





    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public async static System.Threading.Tasks.Task<List<BillTrackerAttachment>> BillTrackerAttachment(string sql)
    {

      SqlDataReader rdr =await Utils.V(sql);
      return BillTrackerAttachment(rdr);
    }
    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public static List<BillTrackerAttachment> BillTrackerAttachment_X(string sql)
    {

      SqlDataReader rdr =Utils.W(sql);
      return BillTrackerAttachment(rdr);
    }

    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="rdr">reader from database</param>
    /// <returns>List of objects</returns>
    public static List<BillTrackerAttachment> BillTrackerAttachment(SqlDataReader rdr)
    {
      using (rdr)
      {

        if (rdr == null) return null;

        List<BillTrackerAttachment> s = new List<BillTrackerAttachment>();
        while (rdr.Read())
        {
          // FileSize and AttachmentType stay nullable, while Filename, MimeType and Notes become
          // "" when the column is null.
          BillTrackerAttachment ba = new BillTrackerAttachment()
          {

  EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
  BillTrackerFK=Utils.GetDBInt32(rdr["BillTrackerFK"],0),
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
  SysRef=Utils.GetDBString(rdr["SysRef"],""),

          };
          s.Add(ba);
        }
        return s;
      }
    }





    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public async static System.Threading.Tasks.Task<List<BillTrackerAttachmentType>> BillTrackerAttachmentType(string sql)
    {

      SqlDataReader rdr =await Utils.V(sql);
      return BillTrackerAttachmentType(rdr);
    }
    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public static List<BillTrackerAttachmentType> BillTrackerAttachmentType_X(string sql)
    {

      SqlDataReader rdr =Utils.W(sql);
      return BillTrackerAttachmentType(rdr);
    }

    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="rdr">reader from database</param>
    /// <returns>List of objects</returns>
    public static List<BillTrackerAttachmentType> BillTrackerAttachmentType(SqlDataReader rdr)
    {
      using (rdr)
      {

        if (rdr == null) return null;

        List<BillTrackerAttachmentType> s = new List<BillTrackerAttachmentType>();
        while (rdr.Read())
        {
          // IsRequired defaults to false when the column is null.
          BillTrackerAttachmentType ba = new BillTrackerAttachmentType()
          {

  EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
  BillTrackerAttachmentTypeName=Utils.GetDBString(rdr["BillTrackerAttachmentTypeName"],""),
  IsRequired=Utils.GetDBBool(rdr["IsRequired"],false),
  CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
  CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
  UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
  UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
  IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false),
  SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0), 

          };
          s.Add(ba);
        }
        return s;
      }
    }





    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public async static System.Threading.Tasks.Task<List<Maintenance>> Maintenance(string sql)
    {

      SqlDataReader rdr =await Utils.V(sql);
      return Maintenance(rdr);
    }
    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public static List<Maintenance> Maintenance_X(string sql)
    {

      SqlDataReader rdr =Utils.W(sql);
      return Maintenance(rdr);
    }

    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="rdr">reader from database</param>
    /// <returns>List of objects</returns>
    public static List<Maintenance> Maintenance(SqlDataReader rdr)
    {
      using (rdr)
      {

        if (rdr == null) return null;

        List<Maintenance> s = new List<Maintenance>();
        while (rdr.Read())
        {
          // Every FK except UrgencyFK defaults to 0, so UrgencyFK is the only reference that can
          // come back as null.
          Maintenance ba = new Maintenance()
          {

  EntryID=Utils.GetDBInt32(rdr["EntryID"],0),
  ChatUserFK=Utils.GetDBInt32(rdr["ChatUserFK"],0),
  CourierAddressFK=Utils.GetDBInt32(rdr["CourierAddressFK"],0),
  MaintenanceTypeFK=Utils.GetDBInt32(rdr["MaintenanceTypeFK"],0),
  DateReported=Utils.GetDBDateTime(rdr["DateReported"]),
  ReportCount=Utils.GetDBInt32Null(rdr["ReportCount"]),
  UrgencyFK=Utils.GetDBInt32Null(rdr["UrgencyFK"]),
  Notes=Utils.GetDBString(rdr["Notes"],""),
  CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]),
  CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
  UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]),
  UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
  IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false),
  SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0), 
  SysRef=Utils.GetDBString(rdr["SysRef"],""),

          };
          s.Add(ba);
        }
        return s;
      }
    }





    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public async static System.Threading.Tasks.Task<List<MaintenanceAction>> MaintenanceAction(string sql)
    {

      SqlDataReader rdr =await Utils.V(sql);
      return MaintenanceAction(rdr);
    }
    /// <summary>
    /// Converts Result Set to a List
    /// </summary>
    /// <param name="sql">query to run</param>
    /// <returns>List of objects</returns>
    public static List<MaintenanceAction> MaintenanceAction_X(string sql)
    {

      // This passes the reader to the MaintenanceAction reader overload, which is expected to take
      // ownership of it and dispose it.
      SqlDataReader rdr =Utils.W(sql);
      return MaintenanceAction(rdr);
    }

  }
}
