using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models {
  public static partial class DTO {
    /// <summary>
    /// Builds one record per row of a reader the caller has already opened. The reader is disposed
    /// here, so the caller must not use it after this returns.
    /// </summary>
    public static List<ClassAssignmentSubmittedAttachmentType> ClassAssignmentSubmittedAttachmentType(System.Data.SqlClient.SqlDataReader rdr) {
      // A using block on a null reader is allowed in C# and disposes nothing, so the null check
      // can sit inside it.
      using (rdr) {
        // A null reader gives null, while a reader with no rows gives an empty list. Callers must
        // tell these two apart.
        if (rdr is null)
          return null;

        var data = new List<ClassAssignmentSubmittedAttachmentType>();
        // The reader only moves forward, so the rows can be read once. Calling this again with the
        // same reader finds no rows.
        while (rdr.Read()) {
          // Non-null columns get a fallback (0, "" or false). The audit columns use the nullable
          // getters, so a missing creator or updater stays null rather than becoming 0.
          var row = new ClassAssignmentSubmittedAttachmentType {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            ClassAssignmentSubmittedAttachmentTypeName = Utils.GetDBString(rdr[OTWB.B(104927)],""),
            IsRequired = Utils.GetDBBool(rdr[OTWB.B(32477)],false),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
          };
          // The list keeps the reader's row order; nothing here sorts or removes duplicates.
          data.Add(row);
        }

        // The list is returned before the using block ends, so the reader is closed on every exit
        // path, including an exception thrown by a getter.
        return data;
      } // Dispose
    }

    /// <summary>
    /// Runs the query asynchronously and maps every row to a course assignment. Returns null if no
    /// reader comes back and an empty list if the query yields no rows.
    /// </summary>
    #if REPEAT // built in DTO.SchoolCourseCurricula-CourseAssignmentDetails.cs
    public static async Task<List<CourseAssignment>> CourseAssignment(string sql) {
      // The awaited reader belongs to this method and is disposed when the block exits.
      using (var rdr = await Utils.V(sql)) {
        // Checking for null keeps Read from being called on a missing reader. The caller gets
        // null, not an empty list.
        if (rdr is null)
          return null;

        var data = new List<CourseAssignment>();
        // Row values are only read between Read calls; each call moves the reader to the next row.
        while (rdr.Read()) {
          // DueDate is the one column read without a fallback argument, unlike the others, so how
          // a null there is handled depends on that getter alone. The three nullable small-number
          // columns stay null when empty instead of becoming 0.
          var row = new CourseAssignment {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            SchoolCourseFK = Utils.GetDBInt32(rdr[OTWB.B(53286)],0),
            CourseTeacherFK = Utils.GetDBInt32(rdr[OTWB.B(53315)],0),
            AssignmentName = Utils.GetDBString(rdr[OTWB.B(104416)],""),
            DueDate = Utils.GetDBDateTime(rdr[OTWB.B(32185)]),
            AllowLateSubmission = Utils.GetDBBool(rdr[OTWB.B(104445)],false),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
            SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],""),
            QuestionCount = Utils.GetDBByteNull(rdr[OTWB.B(104484)]),
            MaxMinutesAllowed = Utils.GetDBByteNull(rdr[OTWB.B(104511)]),
            MaxScore = Utils.GetDBInt16Null(rdr[OTWB.B(104546)]),
          };
          // One record per row, in the order the query returns them.
          data.Add(row);
        }

        // The list is returned before the reader is disposed at the end of the using block.
        return data;
      } // Dispose
    }
    #endif

    /// <summary>
    /// Synchronous form of the query overload. The result of Utils.W is passed to the reader
    /// overload, which then owns and disposes it.
    /// </summary>
    public static List<CourseAssignment> CourseAssignment_X(string sql) {
      // A null from Utils.W reaches the reader overload's null check, and this method returns
      // null.
      return CourseAssignment(Utils.W(sql));
    }

    /// <summary>
    /// Same column mapping as the async query overload. Change both together so the two paths give
    /// the same records.
    /// </summary>
    public static List<CourseAssignment> CourseAssignment(System.Data.SqlClient.SqlDataReader rdr) {
      // The reader passed in is disposed here whatever happens in the loop.
      using (rdr) {
        if (rdr is null)
          return null;

        var data = new List<CourseAssignment>();
        while (rdr.Read()) {
          var row = new CourseAssignment {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            SchoolCourseFK = Utils.GetDBInt32(rdr[OTWB.B(53286)],0),
            CourseTeacherFK = Utils.GetDBInt32(rdr[OTWB.B(53315)],0),
            AssignmentName = Utils.GetDBString(rdr[OTWB.B(104416)],""),
            DueDate = Utils.GetDBDateTime(rdr[OTWB.B(32185)]),
            AllowLateSubmission = Utils.GetDBBool(rdr[OTWB.B(104445)],false),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
            SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],""),
            QuestionCount = Utils.GetDBByteNull(rdr[OTWB.B(104484)]),
            MaxMinutesAllowed = Utils.GetDBByteNull(rdr[OTWB.B(104511)]),
            MaxScore = Utils.GetDBInt16Null(rdr[OTWB.B(104546)]),
          };
          // Rows are added in read order.
          data.Add(row);
        }

        return data;
      } // Dispose
    }

    /// <summary>
    /// Asynchronously loads assignment detail rows. The three point and count columns stay null
    /// when empty rather than defaulting to 0.
    /// </summary>
    public static async Task<List<CourseAssignmentDetails>> CourseAssignmentDetails(string sql) {
      // This method owns the awaited reader and disposes it on exit.
      using (var rdr = await Utils.V(sql)) {
        // No reader means null is returned; no rows means an empty list.
        if (rdr is null)
          return null;

        var data = new List<CourseAssignmentDetails>();
        while (rdr.Read()) {
          var row = new CourseAssignmentDetails {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            CourseAssignmentFK = Utils.GetDBInt32(rdr[OTWB.B(105012)],0),
            QuestionBankFK = Utils.GetDBInt32(rdr[OTWB.B(104598)],0),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
            SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],""),
            MultipleChoiceCount = Utils.GetDBByteNull(rdr[OTWB.B(104627)]),
            CorrectAnswerPoints = Utils.GetDBByteNull(rdr[OTWB.B(104666)]),
            WrongAnswerPoints = Utils.GetDBByteNull(rdr[OTWB.B(104705)]),
          };
          data.Add(row);
        }

        return data;
      } // Dispose
    }

    /// <summary>
    /// Synchronous wrapper; the reader overload takes ownership of the reader from Utils.W.
    /// </summary>
    public static List<CourseAssignmentDetails> CourseAssignmentDetails_X(string sql) {
      return CourseAssignmentDetails(Utils.W(sql));
    }

    /// <summary>
    /// Must map the same columns as the async detail overload above.
    /// </summary>
    public static List<CourseAssignmentDetails> CourseAssignmentDetails(System.Data.SqlClient.SqlDataReader rdr) {
      // Disposes the caller's reader, so it cannot be reused afterwards.
      using (rdr) {
        if (rdr is null)
          return null;

        var data = new List<CourseAssignmentDetails>();
        while (rdr.Read()) {
          var row = new CourseAssignmentDetails {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            CourseAssignmentFK = Utils.GetDBInt32(rdr[OTWB.B(105012)],0),
            QuestionBankFK = Utils.GetDBInt32(rdr[OTWB.B(104598)],0),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
            SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],""),
            MultipleChoiceCount = Utils.GetDBByteNull(rdr[OTWB.B(104627)]),
            CorrectAnswerPoints = Utils.GetDBByteNull(rdr[OTWB.B(104666)]),
            WrongAnswerPoints = Utils.GetDBByteNull(rdr[OTWB.B(104705)]),
          };
          data.Add(row);
        }

        return data;
      } // Dispose
    }

    /// <summary>
    /// Asynchronously loads result rows. MarksAwarded falls back to 0, so a null mark and a zero
    /// mark look the same to callers.
    /// </summary>
    public static async Task<List<CourseAssignmentResult>> CourseAssignmentResult(string sql) {
      // The reader is disposed when the block exits, including on a getter exception.
      using (var rdr = await Utils.V(sql)) {
        // A null reader gives null, not an empty list.
        if (rdr is null)
          return null;

        var data = new List<CourseAssignmentResult>();
        while (rdr.Read()) {
          var row = new CourseAssignmentResult {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            CourseAssignmentSubmittedFK = Utils.GetDBInt32(rdr[OTWB.B(105049)],0),
            StudentFK = Utils.GetDBInt32(rdr[OTWB.B(52995)],0),
            MarksAwarded = Utils.GetDBInt32(rdr[OTWB.B(104793)],0),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
            SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],""),
          };
          data.Add(row);
        }

        return data;
      } // Dispose
    }

    /// <summary>
    /// Synchronous wrapper over the reader overload, which disposes the reader.
    /// </summary>
    public static List<CourseAssignmentResult> CourseAssignmentResult_X(string sql) {
      return CourseAssignmentResult(Utils.W(sql));
    }

    /// <summary>
    /// Keep this column mapping the same as the async result overload.
    /// </summary>
    public static List<CourseAssignmentResult> CourseAssignmentResult(System.Data.SqlClient.SqlDataReader rdr) {
      // Ownership of the reader passes to this method.
      using (rdr) {
        if (rdr is null)
          return null;

        var data = new List<CourseAssignmentResult>();
        while (rdr.Read()) {
          var row = new CourseAssignmentResult {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            CourseAssignmentSubmittedFK = Utils.GetDBInt32(rdr[OTWB.B(105049)],0),
            StudentFK = Utils.GetDBInt32(rdr[OTWB.B(52995)],0),
            MarksAwarded = Utils.GetDBInt32(rdr[OTWB.B(104793)],0),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
            SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],""),
          };
          data.Add(row);
        }

        return data;
      } // Dispose
    }

    /// <summary>
    /// Asynchronously loads submitted rows. QuestionBankOptionFK stays null when empty, while the
    /// other keys fall back to 0.
    /// </summary>
    public static async Task<List<CourseAssignmentSubmitted>> CourseAssignmentSubmitted(string sql) {
      // The awaited reader is disposed at the end of the block.
      using (var rdr = await Utils.V(sql)) {
        // Null reader means null result; zero rows means an empty list.
        if (rdr is null)
          return null;

        var data = new List<CourseAssignmentSubmitted>();
        while (rdr.Read()) {
          var row = new CourseAssignmentSubmitted {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            CourseAssignmentDetailsFK = Utils.GetDBInt32(rdr[OTWB.B(105104)],0),
            StudentFK = Utils.GetDBInt32(rdr[OTWB.B(52995)],0),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
            SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],""),
            QuestionBankOptionFK = Utils.GetDBInt32Null(rdr[OTWB.B(104867)]),
            IsPending = Utils.GetDBBool(rdr[OTWB.B(104908)],false),
          };
          data.Add(row);
        }

        return data;
      } // Dispose
    }

    /// <summary>
    /// Synchronous wrapper; the reader overload disposes what Utils.W returns.
    /// </summary>
    public static List<CourseAssignmentSubmitted> CourseAssignmentSubmitted_X(string sql) {
      return CourseAssignmentSubmitted(Utils.W(sql));
    }

    /// <summary>
    /// Mapping must match the async submitted overload.
    /// </summary>
    public static List<CourseAssignmentSubmitted> CourseAssignmentSubmitted(System.Data.SqlClient.SqlDataReader rdr) {
      // The caller's reader is closed when this returns.
      using (rdr) {
        if (rdr is null)
          return null;

        var data = new List<CourseAssignmentSubmitted>();
        while (rdr.Read()) {
          var row = new CourseAssignmentSubmitted {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            CourseAssignmentDetailsFK = Utils.GetDBInt32(rdr[OTWB.B(105104)],0),
            StudentFK = Utils.GetDBInt32(rdr[OTWB.B(52995)],0),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
            SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],""),
            QuestionBankOptionFK = Utils.GetDBInt32Null(rdr[OTWB.B(104867)]),
            IsPending = Utils.GetDBBool(rdr[OTWB.B(104908)],false),
          };
          data.Add(row);
        }

        return data;
      } // Dispose
    }

    /// <summary>
    /// Asynchronously loads submitted attachments. FileSize and AttachmentType stay null when
    /// empty, while the text columns become "".
    /// </summary>
    public static async Task<List<CourseAssignmentSubmittedAttachment>> CourseAssignmentSubmittedAttachment(string sql) {
      // This method owns the reader and disposes it on exit.
      using (var rdr = await Utils.V(sql)) {
        // Returns null rather than an empty list when no reader is produced.
        if (rdr is null)
          return null;

        var data = new List<CourseAssignmentSubmittedAttachment>();
        while (rdr.Read()) {
          var row = new CourseAssignmentSubmittedAttachment {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            CourseAssignmentSubmittedFK = Utils.GetDBInt32(rdr[OTWB.B(105049)],0),
            Filename = Utils.GetDBString(rdr[OTWB.B(32344)],""),
            FileSize = Utils.GetDBInt32Null(rdr[OTWB.B(32361)]),
            MimeType = Utils.GetDBString(rdr[OTWB.B(32378)],""),
            Notes = Utils.GetDBString(rdr[OTWB.B(29674)],""),
            AttachmentType = Utils.GetDBInt32Null(rdr[OTWB.B(32395)]),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
            SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],""),
          };
          data.Add(row);
        }

        return data;
      } // Dispose
    }

    /// <summary>
    /// Synchronous wrapper; ownership of the reader passes to the reader overload.
    /// </summary>
    public static List<CourseAssignmentSubmittedAttachment> CourseAssignmentSubmittedAttachment_X(string sql) {
      return CourseAssignmentSubmittedAttachment(Utils.W(sql));
    }

    /// <summary>
    /// Keep this mapping the same as the async attachment overload.
    /// </summary>
    public static List<CourseAssignmentSubmittedAttachment> CourseAssignmentSubmittedAttachment(System.Data.SqlClient.SqlDataReader rdr) {
      // Disposes the reader supplied by the caller.
      using (rdr) {
        if (rdr is null)
          return null;

        var data = new List<CourseAssignmentSubmittedAttachment>();
        while (rdr.Read()) {
          var row = new CourseAssignmentSubmittedAttachment {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            CourseAssignmentSubmittedFK = Utils.GetDBInt32(rdr[OTWB.B(105049)],0),
            Filename = Utils.GetDBString(rdr[OTWB.B(32344)],""),
            FileSize = Utils.GetDBInt32Null(rdr[OTWB.B(32361)]),
            MimeType = Utils.GetDBString(rdr[OTWB.B(32378)],""),
            Notes = Utils.GetDBString(rdr[OTWB.B(29674)],""),
            AttachmentType = Utils.GetDBInt32Null(rdr[OTWB.B(32395)]),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
            SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],""),
          };
          data.Add(row);
        }

        return data;
      } // Dispose
    }

    /// <summary>
    /// Asynchronously loads attachment type rows. This record has no SysRef column.
    /// </summary>
    public static async Task<List<CourseAssignmentSubmittedAttachmentType>> CourseAssignmentSubmittedAttachmentType(string sql) {
      // The reader is disposed when the block ends.
      using (var rdr = await Utils.V(sql)) {
        // Null reader gives null; no rows give an empty list.
        if (rdr is null)
          return null;

        var data = new List<CourseAssignmentSubmittedAttachmentType>();
        while (rdr.Read()) {
          var row = new CourseAssignmentSubmittedAttachmentType {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            CourseAssignmentSubmittedAttachmentTypeName = Utils.GetDBString(rdr[OTWB.B(105155)],""),
            IsRequired = Utils.GetDBBool(rdr[OTWB.B(32477)],false),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
          };
          data.Add(row);
        }

        return data;
      } // Dispose
    }

    /// <summary>
    /// Synchronous wrapper over the reader overload, which closes the reader.
    /// </summary>
    public static List<CourseAssignmentSubmittedAttachmentType> CourseAssignmentSubmittedAttachmentType_X(string sql) {
      return CourseAssignmentSubmittedAttachmentType(Utils.W(sql));
    }

    /// <summary>
    /// Reader-based form of the attachment type loader; it disposes the reader it is given.
    /// </summary>
    public static List<CourseAssignmentSubmittedAttachmentType> CourseAssignmentSubmittedAttachmentType(System.Data.SqlClient.SqlDataReader rdr) {
      // The caller's reader is disposed here.
      using (rdr) {
        if (rdr is null)
          return null;

        var data = new List<CourseAssignmentSubmittedAttachmentType>();
        while (rdr.Read()) {
          var row = new CourseAssignmentSubmittedAttachmentType {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            CourseAssignmentSubmittedAttachmentTypeName = Utils.GetDBString(rdr[OTWB.B(105155)],""),
            IsRequired = Utils.GetDBBool(rdr[OTWB.B(32477)],false),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
          };
          data.Add(row);
        }

        return data;
      } // Dispose
    }

    /// <summary>
    /// Asynchronously loads question bank rows. The school and category keys fall back to 0 when
    /// empty.
    /// </summary>
    public static async Task<List<QuestionBank>> QuestionBank(string sql) {
      // This method owns the awaited reader and disposes it.
      using (var rdr = await Utils.V(sql)) {
        // Returns null when no reader comes back.
        if (rdr is null)
          return null;

        var data = new List<QuestionBank>();
        while (rdr.Read()) {
          var row = new QuestionBank {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            SchoolFK = Utils.GetDBInt32(rdr[OTWB.B(55529)],0),
            QuestionCategoryFK = Utils.GetDBInt32(rdr[OTWB.B(105242)],0),
            QuestionSummary = Utils.GetDBString(rdr[OTWB.B(105279)],""),
            QuestionDetails = Utils.GetDBString(rdr[OTWB.B(105310)],""),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
            SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],""),
          };
          data.Add(row);
        }

        return data;
      } // Dispose
    }

    /// <summary>
    /// Synchronous wrapper; the reader overload takes ownership of the reader.
    /// </summary>
    public static List<QuestionBank> QuestionBank_X(string sql) {
      return QuestionBank(Utils.W(sql));
    }

    /// <summary>
    /// Must map the same columns as the async question bank overload.
    /// </summary>
    public static List<QuestionBank> QuestionBank(System.Data.SqlClient.SqlDataReader rdr) {
      // Disposes the reader passed in.
      using (rdr) {
        if (rdr is null)
          return null;

        var data = new List<QuestionBank>();
        while (rdr.Read()) {
          var row = new QuestionBank {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            SchoolFK = Utils.GetDBInt32(rdr[OTWB.B(55529)],0),
            QuestionCategoryFK = Utils.GetDBInt32(rdr[OTWB.B(105242)],0),
            QuestionSummary = Utils.GetDBString(rdr[OTWB.B(105279)],""),
            QuestionDetails = Utils.GetDBString(rdr[OTWB.B(105310)],""),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
            SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],""),
          };
          data.Add(row);
        }

        return data;
      } // Dispose
    }

    /// <summary>
    /// Asynchronously loads question bank attachments, with the same nullable FileSize and
    /// AttachmentType handling as submitted attachments.
    /// </summary>
    public static async Task<List<QuestionBankAttachment>> QuestionBankAttachment(string sql) {
      // The reader is disposed on every exit.
      using (var rdr = await Utils.V(sql)) {
        // Null reader gives null, not an empty list.
        if (rdr is null)
          return null;

        var data = new List<QuestionBankAttachment>();
        while (rdr.Read()) {
          var row = new QuestionBankAttachment {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            QuestionBankFK = Utils.GetDBInt32(rdr[OTWB.B(104598)],0),
            Filename = Utils.GetDBString(rdr[OTWB.B(32344)],""),
            FileSize = Utils.GetDBInt32Null(rdr[OTWB.B(32361)]),
            MimeType = Utils.GetDBString(rdr[OTWB.B(32378)],""),
            Notes = Utils.GetDBString(rdr[OTWB.B(29674)],""),
            AttachmentType = Utils.GetDBInt32Null(rdr[OTWB.B(32395)]),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
            SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],""),
          };
          data.Add(row);
        }

        return data;
      } // Dispose
    }

    /// <summary>
    /// Synchronous wrapper; the reader overload disposes the reader.
    /// </summary>
    public static List<QuestionBankAttachment> QuestionBankAttachment_X(string sql) {
      return QuestionBankAttachment(Utils.W(sql));
    }

    /// <summary>
    /// Keep this mapping the same as the async question bank attachment overload.
    /// </summary>
    public static List<QuestionBankAttachment> QuestionBankAttachment(System.Data.SqlClient.SqlDataReader rdr) {
      // Disposes the caller's reader.
      using (rdr) {
        if (rdr is null)
          return null;

        var data = new List<QuestionBankAttachment>();
        while (rdr.Read()) {
          var row = new QuestionBankAttachment {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            QuestionBankFK = Utils.GetDBInt32(rdr[OTWB.B(104598)],0),
            Filename = Utils.GetDBString(rdr[OTWB.B(32344)],""),
            FileSize = Utils.GetDBInt32Null(rdr[OTWB.B(32361)]),
            MimeType = Utils.GetDBString(rdr[OTWB.B(32378)],""),
            Notes = Utils.GetDBString(rdr[OTWB.B(29674)],""),
            AttachmentType = Utils.GetDBInt32Null(rdr[OTWB.B(32395)]),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
            SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],""),
          };
          data.Add(row);
        }

        return data;
      } // Dispose
    }

    /// <summary>
    /// Asynchronously loads question bank attachment types. There is no SysRef column here.
    /// </summary>
    public static async Task<List<QuestionBankAttachmentType>> QuestionBankAttachmentType(string sql) {
      // This method owns the reader and disposes it.
      using (var rdr = await Utils.V(sql)) {
        // Returns null when no reader is produced.
        if (rdr is null)
          return null;

        var data = new List<QuestionBankAttachmentType>();
        while (rdr.Read()) {
          var row = new QuestionBankAttachmentType {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            QuestionBankAttachmentTypeName = Utils.GetDBString(rdr[OTWB.B(105341)],""),
            IsRequired = Utils.GetDBBool(rdr[OTWB.B(32477)],false),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
          };
          data.Add(row);
        }

        return data;
      } // Dispose
    }

    /// <summary>
    /// Synchronous wrapper over the reader overload.
    /// </summary>
    public static List<QuestionBankAttachmentType> QuestionBankAttachmentType_X(string sql) {
      return QuestionBankAttachmentType(Utils.W(sql));
    }

    /// <summary>
    /// Mapping must match the async attachment type overload.
    /// </summary>
    public static List<QuestionBankAttachmentType> QuestionBankAttachmentType(System.Data.SqlClient.SqlDataReader rdr) {
      // Disposes the reader it is given.
      using (rdr) {
        if (rdr is null)
          return null;

        var data = new List<QuestionBankAttachmentType>();
        while (rdr.Read()) {
          var row = new QuestionBankAttachmentType {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            QuestionBankAttachmentTypeName = Utils.GetDBString(rdr[OTWB.B(105341)],""),
            IsRequired = Utils.GetDBBool(rdr[OTWB.B(32477)],false),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
          };
          data.Add(row);
        }

        return data;
      } // Dispose
    }

    /// <summary>
    /// Asynchronously loads question categories. ParentFK stays null when empty, so a null parent
    /// can be told apart from a parent key of 0.
    /// </summary>
    public static async Task<List<QuestionCategory>> QuestionCategory(string sql) {
      // The reader is disposed when the block ends.
      using (var rdr = await Utils.V(sql)) {
        // Null reader gives null; zero rows give an empty list.
        if (rdr is null)
          return null;

        var data = new List<QuestionCategory>();
        while (rdr.Read()) {
          var row = new QuestionCategory {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            QuestionCategoryName = Utils.GetDBString(rdr[OTWB.B(105402)],""),
            ParentFK = Utils.GetDBInt32Null(rdr[OTWB.B(32796)]),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
            SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],""),
          };
          data.Add(row);
        }

        return data;
      } // Dispose
    }

    /// <summary>
    /// Synchronous wrapper; the reader overload disposes the reader.
    /// </summary>
    public static List<QuestionCategory> QuestionCategory_X(string sql) {
      return QuestionCategory(Utils.W(sql));
    }

    /// <summary>
    /// Keep this mapping the same as the async category overload.
    /// </summary>
    public static List<QuestionCategory> QuestionCategory(System.Data.SqlClient.SqlDataReader rdr) {
      // The caller's reader is closed on return.
      using (rdr) {
        if (rdr is null)
          return null;

        var data = new List<QuestionCategory>();
        while (rdr.Read()) {
          var row = new QuestionCategory {
            EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)],0),
            QuestionCategoryName = Utils.GetDBString(rdr[OTWB.B(105402)],""),
            ParentFK = Utils.GetDBInt32Null(rdr[OTWB.B(32796)]),
            CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
            CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
            UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
            UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
            IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)],false),
            SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)],0),
            SysRef = Utils.GetDBString(rdr[OTWB.B(29573)],""),
          };
          data.Add(row);
        }

        return data;
      } // Dispose
    }
  } // DTO
} // ErpWeb.Services.Models
