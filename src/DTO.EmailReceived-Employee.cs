/*
 * Turns SQL result sets into lists of record objects for received and sent emails, their
 * attachments and attachment types, email templates, emergency reports with their attachments and
 * attachment types, plus entry points for employees. Each reader overload walks the rows forward
 * once, builds one object per row by passing named columns through the Utils.GetDB* helpers, and
 * disposes the reader it was given. Most record kinds also have two string overloads: an async one
 * that awaits Utils.V(sql) and an _X one that calls Utils.W(sql), and both hand that result to the
 * matching reader overload. All members are static and keep no shared state, so the reader that is
 * passed in is the only resource involved.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #pragma warning disable 618

    /// <summary>
    /// Data transfer object to return the results from a database.
    /// </summary>
    public static partial class DTO
    {

        

/// <summary>
/// Returns a list of data from this SQLDataReader of type EmailReceived.
/// </summary>
public static List<EmailReceived> EmailReceived(SqlDataReader rdr)
{
    // The method takes ownership of the reader: the using block disposes it on every exit,
    // including the early null return and any exception thrown mid-loop, so callers must not read
    // from it afterwards. C# allows a null resource in a using statement and then skips the
    // dispose, which is why the null check can sit inside the block.
    using (rdr)
    {
        // A null reader yields null, not an empty list, so callers must tell the two apart: a
        // reader with zero rows gives a list whose Count is 0, while a null reader gives null.
        if (rdr == null) return null;
        List<EmailReceived> d = new List<EmailReceived>();
        // Read moves forward only, so the list keeps the row order of the query, and a reader that
        // has already been advanced loses the rows it skipped.
        while (rdr.Read())
        {
          EmailReceived a = new EmailReceived();	
        // Columns are looked up by name, so the query may return extra columns in any order, but
        // the SqlDataReader indexer throws IndexOutOfRangeException if any name listed here is
        // missing from the result set.
        a.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
        a.NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0);
        a.EmailID = Utils.GetDBString(rdr["EmailID"], "");
        a.EmailTo = Utils.GetDBString(rdr["EmailTo"], "");
        a.EmailFrom = Utils.GetDBString(rdr["EmailFrom"], "");
        // The column name "EmailCC" differs from the property EmailCc in casing, so a rename on
        // either side must keep this string in step with the column the query actually returns.
        a.EmailCc = Utils.GetDBString(rdr["EmailCC"], "");
        a.EmailBcc = Utils.GetDBString(rdr["EmailBCC"], "");
        // Nullable columns such as the dates and audit ids go through the ...Null helpers, which
        // take no second argument, while the required ints, strings and flags pass 0, "" or false
        // as the second argument.
        a.ReceivedOn = Utils.GetDBDateTimeNull(rdr["ReceivedOn"]);
        a.Subject = Utils.GetDBString(rdr["Subject"], "");
        a.Body = Utils.GetDBString(rdr["Body"], "");
        a.IsPlaintext = Utils.GetDBBool(rdr["IsPlaintext"], false);
        a.IsOpened = Utils.GetDBBool(rdr["IsOpened"], false);
        a.EmailFolderFK = Utils.GetDBInt32Null(rdr["EmailFolderFK"]);
        a.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
        a.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
        a.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
        a.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
        a.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
        // SysRowVersion is read with the Int64 helper, unlike the Int32 keys, so it needs a 64-bit
        // property on the record.
        a.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
        a.SysRef = Utils.GetDBString(rdr["SysRef"], "");
	          // A row is added only after every field has been assigned, so an exception from any
	          // helper leaves the partial list unreturned while the using block still disposes the
	          // reader.
	          d.Add(a);
        }
        // The list is fully built before the using block disposes the reader, so callers can
        // enumerate it after the connection's reader is gone.
        return d;
    }
}


/// <summary>
/// The sql string is passed through unchanged, the awaited result of Utils.V goes to the reader
/// overload below, and that overload reads and disposes it before this task completes.
/// </summary>
public static async System.Threading.Tasks.Task<List<EmailReceivedAttachment>> EmailReceivedAttachment(string sql)
            {
                return DTO.EmailReceivedAttachment(await Utils.V(sql));
            }

            /// <summary>
            /// The synchronous counterpart runs the same row mapping on the result of Utils.W, so
            /// both variants give identical lists for the same rows.
            /// </summary>
            public static List<EmailReceivedAttachment> EmailReceivedAttachment_X(string sql)
            {
                return DTO.EmailReceivedAttachment(Utils.W(sql));
            }
        

/// <summary>
/// Returns a list of data from this SQLDataReader of type EmailReceivedAttachment.
/// </summary>
public static List<EmailReceivedAttachment> EmailReceivedAttachment(SqlDataReader rdr)
{
    using (rdr)
    {
        // A null reader returns null here too, which the string overloads above pass straight on
        // to their callers.
        if (rdr == null) return null;
        List<EmailReceivedAttachment> d = new List<EmailReceivedAttachment>();
        while (rdr.Read())
        {
          EmailReceivedAttachment a = new EmailReceivedAttachment();	
        a.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
        // EmailReceivedFK passes 0 as its second argument, unlike the optional FileSize and
        // AttachmentType that follow, so this link is treated as required.
        a.EmailReceivedFK = Utils.GetDBInt32(rdr["EmailReceivedFK"], 0);
        a.Filename = Utils.GetDBString(rdr["Filename"], "");
        a.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
        a.MimeType = Utils.GetDBString(rdr["MimeType"], "");
        a.Notes = Utils.GetDBString(rdr["Notes"], "");
        // AttachmentType is kept as a nullable int id rather than a name, so rows without a type
        // leave the ...Null helper to decide the value.
        a.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
        a.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
        a.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
        a.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
        a.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
        a.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
        a.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
        a.SysRef = Utils.GetDBString(rdr["SysRef"], "");
	          d.Add(a);
        }
        return d;
    }
}


/// <summary>
/// Follows the same pattern as the attachment wrappers: await Utils.V(sql), then map the rows with
/// the reader overload of the same name.
/// </summary>
public static async System.Threading.Tasks.Task<List<EmailReceivedAttachmentType>> EmailReceivedAttachmentType(string sql)
            {
                return DTO.EmailReceivedAttachmentType(await Utils.V(sql));
            }

            public static List<EmailReceivedAttachmentType> EmailReceivedAttachmentType_X(string sql)
            {
                return DTO.EmailReceivedAttachmentType(Utils.W(sql));
            }
        

/// <summary>
/// Returns a list of data from this SQLDataReader of type EmailReceivedAttachmentType.
/// </summary>
public static List<EmailReceivedAttachmentType> EmailReceivedAttachmentType(SqlDataReader rdr)
{
    using (rdr)
    {
        if (rdr == null) return null;
        List<EmailReceivedAttachmentType> d = new List<EmailReceivedAttachmentType>();
        while (rdr.Read())
        {
          EmailReceivedAttachmentType a = new EmailReceivedAttachmentType();	
        a.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
        // The name column is prefixed with the record kind, so this column name must match the one
        // in the query for that table.
        a.EmailReceivedAttachmentTypeName = Utils.GetDBString(rdr["EmailReceivedAttachmentTypeName"], "");
        // IsRequired uses false as its argument, so the flag needs no null handling in callers.
        a.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
        a.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
        a.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
        a.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
        a.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
        a.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
        a.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
	          d.Add(a);
        }
        return d;
    }
}

		
/// <summary>
/// Sent-email wrappers: the result of Utils.V or Utils.W is mapped by the EmailSent reader
/// overload, which disposes it.
/// </summary>
public static async System.Threading.Tasks.Task<List<EmailSent>> EmailSent(string sql)
            {
                return DTO.EmailSent(await Utils.V(sql));
            }

            public static List<EmailSent> EmailSent_X(string sql)
            {
                return DTO.EmailSent(Utils.W(sql));
            }
        

/// <summary>
/// Returns a list of data from this SQLDataReader of type EmailSent.
/// </summary>
public static List<EmailSent> EmailSent(SqlDataReader rdr)
{
    using (rdr)
    {
        if (rdr == null) return null;
        List<EmailSent> d = new List<EmailSent>();
        while (rdr.Read())
        {
          EmailSent a = new EmailSent();	
        a.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
        a.NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0);
        a.EmailID = Utils.GetDBString(rdr["EmailID"], "");
        a.EmailTo = Utils.GetDBString(rdr["EmailTo"], "");
        a.EmailFrom = Utils.GetDBString(rdr["EmailFrom"], "");
        // The same casing mismatch as for received emails applies here: the column strings are
        // "EmailCC" and "EmailBCC", but the properties are EmailCc and EmailBcc.
        a.EmailCc = Utils.GetDBString(rdr["EmailCC"], "");
        a.EmailBcc = Utils.GetDBString(rdr["EmailBCC"], "");
        // Sent rows carry SentOn where received rows carry ReceivedOn, and sent rows have no
        // IsOpened column, so the two record kinds cannot share one mapping.
        a.SentOn = Utils.GetDBDateTimeNull(rdr["SentOn"]);
        a.Subject = Utils.GetDBString(rdr["Subject"], "");
        a.Body = Utils.GetDBString(rdr["Body"], "");
        a.IsPlaintext = Utils.GetDBBool(rdr["IsPlaintext"], false);
        a.EmailFolderFK = Utils.GetDBInt32Null(rdr["EmailFolderFK"]);
        a.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
        a.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
        a.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
        a.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
        a.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
        a.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
        a.SysRef = Utils.GetDBString(rdr["SysRef"], "");
	          d.Add(a);
        }
        return d;
    }
}


public static async System.Threading.Tasks.Task<List<EmailSentAttachment>> EmailSentAttachment(string sql)
            {
                return DTO.EmailSentAttachment(await Utils.V(sql));
            }

            public static List<EmailSentAttachment> EmailSentAttachment_X(string sql)
            {
                return DTO.EmailSentAttachment(Utils.W(sql));
            }
        

/// <summary>
/// Returns a list of data from this SQLDataReader of type EmailSentAttachment.
/// </summary>
public static List<EmailSentAttachment> EmailSentAttachment(SqlDataReader rdr)
{
    using (rdr)
    {
        if (rdr == null) return null;
        List<EmailSentAttachment> d = new List<EmailSentAttachment>();
        while (rdr.Read())
        {
          EmailSentAttachment a = new EmailSentAttachment();	
        a.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
        // EmailSentFK is read like EmailReceivedFK, so the two attachment mappings differ only in
        // this column and the record type.
        a.EmailSentFK = Utils.GetDBInt32(rdr["EmailSentFK"], 0);
        a.Filename = Utils.GetDBString(rdr["Filename"], "");
        a.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
        a.MimeType = Utils.GetDBString(rdr["MimeType"], "");
        a.Notes = Utils.GetDBString(rdr["Notes"], "");
        a.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
        a.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
        a.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
        a.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
        a.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
        a.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
        a.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
        a.SysRef = Utils.GetDBString(rdr["SysRef"], "");
	          d.Add(a);
        }
        return d;
    }
}


public static async System.Threading.Tasks.Task<List<EmailSentAttachmentType>> EmailSentAttachmentType(string sql)
            {
                return DTO.EmailSentAttachmentType(await Utils.V(sql));
            }

            public static List<EmailSentAttachmentType> EmailSentAttachmentType_X(string sql)
            {
                return DTO.EmailSentAttachmentType(Utils.W(sql));
            }
        

/// <summary>
/// Returns a list of data from this SQLDataReader of type EmailSentAttachmentType.
/// </summary>
public static List<EmailSentAttachmentType> EmailSentAttachmentType(SqlDataReader rdr)
{
    using (rdr)
    {
        if (rdr == null) return null;
        List<EmailSentAttachmentType> d = new List<EmailSentAttachmentType>();
        while (rdr.Read())
        {
          EmailSentAttachmentType a = new EmailSentAttachmentType();	
        a.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
        // The column name here is EmailSentAttachmentTypeName, so a query shared with
        // received-attachment types would fail the name lookup.
        a.EmailSentAttachmentTypeName = Utils.GetDBString(rdr["EmailSentAttachmentTypeName"], "");
        a.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
        a.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
        a.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
        a.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
        a.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
        a.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
        a.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
	          d.Add(a);
        }
        return d;
    }
}


/// <summary>
/// Template wrappers hand their result to the EmailTemplate reader overload, so the reader must be
/// fresh and the method takes ownership of it.
/// </summary>
public static async System.Threading.Tasks.Task<List<EmailTemplate>> EmailTemplate(string sql)
            {
                return DTO.EmailTemplate(await Utils.V(sql));
            }

            public static List<EmailTemplate> EmailTemplate_X(string sql)
            {
                return DTO.EmailTemplate(Utils.W(sql));
            }
        

/// <summary>
/// Returns a list of data from this SQLDataReader of type EmailTemplate.
/// </summary>
public static List<EmailTemplate> EmailTemplate(SqlDataReader rdr)
{
    using (rdr)
    {
        if (rdr == null) return null;
        List<EmailTemplate> d = new List<EmailTemplate>();
        while (rdr.Read())
        {
          EmailTemplate a = new EmailTemplate();	
        a.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
        a.NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0);
        a.EmailID = Utils.GetDBString(rdr["EmailID"], "");
        a.EmailTo = Utils.GetDBString(rdr["EmailTo"], "");
        a.EmailFrom = Utils.GetDBString(rdr["EmailFrom"], "");
        a.EmailCc = Utils.GetDBString(rdr["EmailCC"], "");
        a.EmailBcc = Utils.GetDBString(rdr["EmailBCC"], "");
        a.Subject = Utils.GetDBString(rdr["Subject"], "");
        a.Body = Utils.GetDBString(rdr["Body"], "");
        a.IsPlaintext = Utils.GetDBBool(rdr["IsPlaintext"], false);
        a.EmailFolderFK = Utils.GetDBInt32Null(rdr["EmailFolderFK"]);
        // TemplateName is read here, and template rows have no sent or received timestamp, so a
        // query on the email tables would fail on this column lookup.
        a.TemplateName = Utils.GetDBString(rdr["TemplateName"], "");
        a.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
        a.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
        a.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
        a.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
        a.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
        a.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
        a.SysRef = Utils.GetDBString(rdr["SysRef"], "");
	          d.Add(a);
        }
        return d;
    }
}


public static async System.Threading.Tasks.Task<List<EmergencyReport>> EmergencyReport(string sql)
            {
                return DTO.EmergencyReport(await Utils.V(sql));
            }

            public static List<EmergencyReport> EmergencyReport_X(string sql)
            {
                return DTO.EmergencyReport(Utils.W(sql));
            }
        

/// <summary>
/// Returns a list of data from this SQLDataReader of type EmergencyReport.
/// </summary>
public static List<EmergencyReport> EmergencyReport(SqlDataReader rdr)
{
    using (rdr)
    {
        if (rdr == null) return null;
        List<EmergencyReport> d = new List<EmergencyReport>();
        while (rdr.Read())
        {
          EmergencyReport a = new EmergencyReport();	
        a.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
        // The column and property are spelled NonCorporateFK here, with a capital C, unlike the
        // NoncorporateFK of the email mappings, so copied queries must follow this spelling.
        a.NonCorporateFK = Utils.GetDBInt32(rdr["NonCorporateFK"], 0);
        a.ReportedBy = Utils.GetDBInt32(rdr["ReportedBy"], 0);
        // EmergencyDate uses GetDBDateTime with no second argument and no Null suffix, unlike
        // every other date in these mappings, so the property holds a plain date even though no
        // default is passed.
        a.EmergencyDate = Utils.GetDBDateTime(rdr["EmergencyDate"]);
        // EmergencyLocation is read as a required int with 0 as its argument, not as text.
        a.EmergencyLocation = Utils.GetDBInt32(rdr["EmergencyLocation"], 0);
        // PoliceReportDate uses the Null variant, so a report can be loaded before any police
        // report date has been recorded.
        a.PoliceReportDate = Utils.GetDBDateTimeNull(rdr["PoliceReportDate"]);
        a.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
        a.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
        a.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
        a.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
        a.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
        a.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
        a.SysRef = Utils.GetDBString(rdr["SysRef"], "");
	          d.Add(a);
        }
        return d;
    }
}


public static async System.Threading.Tasks.Task<List<EmergencyReportAttachment>> EmergencyReportAttachment(string sql)
            {
                return DTO.EmergencyReportAttachment(await Utils.V(sql));
            }

            public static List<EmergencyReportAttachment> EmergencyReportAttachment_X(string sql)
            {
                return DTO.EmergencyReportAttachment(Utils.W(sql));
            }
        

/// <summary>
/// Returns a list of data from this SQLDataReader of type EmergencyReportAttachment.
/// </summary>
public static List<EmergencyReportAttachment> EmergencyReportAttachment(SqlDataReader rdr)
{
    using (rdr)
    {
        if (rdr == null) return null;
        List<EmergencyReportAttachment> d = new List<EmergencyReportAttachment>();
        while (rdr.Read())
        {
          EmergencyReportAttachment a = new EmergencyReportAttachment();	
        a.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
        // EmergencyReportFK ties each attachment row to its report, so loading attachments for one
        // report depends entirely on how the sql filters this column.
        a.EmergencyReportFK = Utils.GetDBInt32(rdr["EmergencyReportFK"], 0);
        a.Filename = Utils.GetDBString(rdr["Filename"], "");
        a.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
        a.MimeType = Utils.GetDBString(rdr["MimeType"], "");
        a.Notes = Utils.GetDBString(rdr["Notes"], "");
        a.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
        a.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
        a.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
        a.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
        a.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
        a.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
        a.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
        a.SysRef = Utils.GetDBString(rdr["SysRef"], "");
	          d.Add(a);
        }
        return d;
    }
}


public static async System.Threading.Tasks.Task<List<EmergencyReportAttachmentType>> EmergencyReportAttachmentType(string sql)
            {
                return DTO.EmergencyReportAttachmentType(await Utils.V(sql));
            }

            public static List<EmergencyReportAttachmentType> EmergencyReportAttachmentType_X(string sql)
            {
                return DTO.EmergencyReportAttachmentType(Utils.W(sql));
            }
        

/// <summary>
/// Returns a list of data from this SQLDataReader of type EmergencyReportAttachmentType.
/// </summary>
public static List<EmergencyReportAttachmentType> EmergencyReportAttachmentType(SqlDataReader rdr)
{
    using (rdr)
    {
        if (rdr == null) return null;
        List<EmergencyReportAttachmentType> d = new List<EmergencyReportAttachmentType>();
        while (rdr.Read())
        {
          EmergencyReportAttachmentType a = new EmergencyReportAttachmentType();	
        a.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
        // As with the email attachment types, the name column is prefixed with the record kind.
        a.EmergencyReportAttachmentTypeName = Utils.GetDBString(rdr["EmergencyReportAttachmentTypeName"], "");
        a.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
        a.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
        a.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
        a.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
        a.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
        a.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
        a.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
	          d.Add(a);
        }
        return d;
    }
}


/// <summary>
/// Employee wrappers take the same approach: the awaited Utils.V result is handed to the
/// DTO.Employee overload that accepts it.
/// </summary>
public static async System.Threading.Tasks.Task<List<Employee>> Employee(string sql)
            {
                return DTO.Employee(await Utils.V(sql));
            }

            public static List<Employee> Employee_X(string sql)
            {
                // Synchronous form: the result of Utils.W goes straight to the DTO.Employee
                // overload, with no await.
                return DTO.Employee(Utils.W(sql));
            }
        




    }
}
