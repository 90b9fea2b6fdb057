/*
 * Turns SQL query results into typed lists for ten record kinds: pensioner verification and plot
 * attachment types, plots, plot attachments, plot coordinates, encumbrances, their attachments and
 * attachment types, processing steps and processing actions. Each kind has three members sharing a
 * name: an async method that awaits Utils.V with the SQL text, a synchronous _X method that passes
 * Utils.W's result on without awaiting, and an overload taking a SqlDataReader that does the
 * mapping. The reader overload disposes the reader, walks it forward once, builds one object per
 * row from named columns and returns the list. No state is shared between members.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        /// <summary>
        /// Async entry point: because this is an async method, any exception from Utils.V or from
        /// the mapping is stored in the returned task and surfaces when the caller awaits it, not
        /// at the call itself.
        /// </summary>
        public static async Task<List<PensionerVerificationAttachmentType>> PensionerVerificationAttachmentType(String sql)
        {
            // The awaited value goes to the SqlDataReader overload of the same name, chosen by the
            // argument's type; calling any of these names with a bare null literal is ambiguous
            // between String and SqlDataReader and will not compile without a cast.
            return PensionerVerificationAttachmentType(await Utils.V(sql));
        }
        /// <summary>
        /// Blocking counterpart of the method above: there is no await, so the whole mapping loop
        /// runs on the calling thread before it returns.
        /// </summary>
        public static List<PensionerVerificationAttachmentType> PensionerVerificationAttachmentType_X(String sql)
        {
            // Both entry points end in the same mapper, so a change to the column mapping only has
            // to be made once per record kind.
            return PensionerVerificationAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Shared mapper, also usable by any caller that already holds an open reader; it takes
        /// ownership and disposes the reader before returning, so the caller must not touch the
        /// reader afterwards.
        /// </summary>
        public static List<PensionerVerificationAttachmentType> PensionerVerificationAttachmentType(SqlDataReader rdr)
        {
            // The using block sits outside the null check because C# accepts a null resource and
            // just skips disposal; for a real reader it closes it on every exit, including when a
            // column lookup throws partway through the rows.
            using (rdr)
            {
                // A null reader yields null, while a reader with no rows yields an empty list, so
                // callers must test for both.
                if (rdr == null) return null;
                var s = new List<PensionerVerificationAttachmentType>();
                // Read advances one row and returns false after the last, so each row is visited
                // once and the reader cannot be rewound.
                while (rdr.Read())
                {
                    // Columns are looked up by name, so the SQL must return every column named
                    // here, in any order; a missing column makes the indexer throw
                    // IndexOutOfRangeException and the call fails with no partial list. The audit
                    // columns use the Null helpers, which take no fallback argument.
                    var a = new PensionerVerificationAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                            ,
                        PensionerVerificationAttachmentTypeName = Utils.GetDBString(rdr["PensionerVerificationAttachmentTypeName"], "")
                            ,
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false)
                            ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                            ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                            ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                            ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                            ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                            ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                            ,
                    };
                    // Rows are appended in reader order, so the list keeps whatever ordering the
                    // SQL produced and nothing here sorts or removes duplicates.
                    s.Add(a);
                }
                // Returning inside the using block still disposes the reader before the list
                // reaches the caller.
                return s;
            }
        }
        /// <summary>
        /// Same async pattern as above, for plot rows.
        /// </summary>
        public static async Task<List<Plot>> Plot(String sql)
        {
            return Plot(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous variant; identical mapping, no await.
        /// </summary>
        public static List<Plot> Plot_X(String sql)
        {
            return Plot(Utils.W(sql));
        }
        /// <summary>
        /// Plot rows carry the parent LandLayoutFK as a plain int and both area columns, each read
        /// separately; nothing here derives one area from the other, so they agree only if the
        /// stored data does.
        /// </summary>
        public static List<Plot> Plot(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Same null and empty rules as the first mapper: null reader gives null, no rows
                // gives an empty list.
                if (rdr == null) return null;
                var s = new List<Plot>();
                while (rdr.Read())
                {
                    // IsLeasehold and IsFreehold are read as two independent flags; this mapper
                    // does not enforce that exactly one of them is set, so a row may come back
                    // with both true or both false.
                    var a = new Plot
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                            ,
                        LandLayoutFK = Utils.GetDBInt32(rdr["LandLayoutFK"], 0)
                            ,
                        PlotNo = Utils.GetDBString(rdr["PlotNo"], "")
                            ,
                        PlotAreaSqFt = Utils.GetDBDecimalNull(rdr["PlotAreaSqFt"], 0.0m)
                            ,
                        PlotAreaSqM = Utils.GetDBDecimalNull(rdr["PlotAreaSqM"], 0.0m)
                            ,
                        DateOfGrant = Utils.GetDBDateTimeNull(rdr["DateOfGrant"])
                            ,
                        PeriodOfGrantYears = Utils.GetDBInt32Null(rdr["PeriodOfGrantYears"])
                            ,
                        PeriodOfGrantMonths = Utils.GetDBInt32Null(rdr["PeriodOfGrantMonths"])
                            ,
                        FileRef = Utils.GetDBString(rdr["FileRef"], "")
                            ,
                        Notes = Utils.GetDBString(rdr["Notes"], "")
                            ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                            ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                            ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                            ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                            ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                            ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                            ,
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                            ,
                        IsLeasehold = Utils.GetDBBool(rdr["IsLeasehold"], false)
                            ,
                        IsFreehold = Utils.GetDBBool(rdr["IsFreehold"], false)
                            ,
                    };
                    // One Plot per row, in the order the SQL returned them.
                    s.Add(a);
                }
                return s;
            }
        }
        /// <summary>
        /// Async entry for plot attachment rows.
        /// </summary>
        public static async Task<List<PlotAttachment>> PlotAttachment(String sql)
        {
            return PlotAttachment(await Utils.V(sql));
        }
        public static List<PlotAttachment> PlotAttachment_X(String sql)
        {
            return PlotAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Reads attachment metadata only, file name, size, MIME type and notes; no file content
        /// column is read, so fetching the file itself happens elsewhere.
        /// </summary>
        public static List<PlotAttachment> PlotAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<PlotAttachment>();
                while (rdr.Read())
                {
                    // PlotFK ties each attachment to a plot, and AttachmentType is kept as a
                    // nullable int, so resolving it to a PlotAttachmentType record is left to the
                    // caller.
                    var a = new PlotAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                            ,
                        PlotFK = Utils.GetDBInt32(rdr["PlotFK"], 0)
                            ,
                        Filename = Utils.GetDBString(rdr["Filename"], "")
                            ,
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"])
                            ,
                        MimeType = Utils.GetDBString(rdr["MimeType"], "")
                            ,
                        Notes = Utils.GetDBString(rdr["Notes"], "")
                            ,
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"])
                            ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                            ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                            ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                            ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                            ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                            ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                            ,
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                            ,
                    };
                    s.Add(a);
                }
                return s;
            }
        }
        /// <summary>
        /// Async entry for plot attachment type rows.
        /// </summary>
        public static async Task<List<PlotAttachmentType>> PlotAttachmentType(String sql)
        {
            return PlotAttachmentType(await Utils.V(sql));
        }
        public static List<PlotAttachmentType> PlotAttachmentType_X(String sql)
        {
            return PlotAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Uses the same column set as PensionerVerificationAttachmentType apart from the name
        /// column, and like it reads no SysRef, so the SQL for these type lists need not select
        /// one.
        /// </summary>
        public static List<PlotAttachmentType> PlotAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<PlotAttachmentType>();
                while (rdr.Read())
                {
                    var a = new PlotAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                            ,
                        PlotAttachmentTypeName = Utils.GetDBString(rdr["PlotAttachmentTypeName"], "")
                            ,
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false)
                            ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                            ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                            ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                            ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                            ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                            ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                            ,
                    };
                    s.Add(a);
                }
                return s;
            }
        }
        /// <summary>
        /// Async entry for plot coordinate rows.
        /// </summary>
        public static async Task<List<PlotCoordinates>> PlotCoordinates(String sql)
        {
            return PlotCoordinates(await Utils.V(sql));
        }
        public static List<PlotCoordinates> PlotCoordinates_X(String sql)
        {
            return PlotCoordinates(Utils.W(sql));
        }
        /// <summary>
        /// Each row is one point of a plot survey, keyed by PlotSurveyFK and numbered by
        /// CoordNumber; because CoordNumber is an int, sorting on it in C# gives 1, 2, 10 rather
        /// than the text order 1, 10, 2.
        /// </summary>
        public static List<PlotCoordinates> PlotCoordinates(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<PlotCoordinates>();
                while (rdr.Read())
                {
                    // Lat and Lng are decimals, which store base-10 fractions exactly, so a value
                    // such as 51.5074 is kept digit for digit instead of being rounded as a double
                    // would be.
                    var a = new PlotCoordinates
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                            ,
                        PlotSurveyFK = Utils.GetDBInt32(rdr["PlotSurveyFK"], 0)
                            ,
                        CoordNumber = Utils.GetDBInt32(rdr["CoordNumber"], 0)
                            ,
                        GoogleStreetName = Utils.GetDBString(rdr["GoogleStreetName"], "")
                            ,
                        Lat = Utils.GetDBDecimal(rdr["Lat"], 0.0m)
                            ,
                        Lng = Utils.GetDBDecimal(rdr["Lng"], 0.0m)
                            ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                            ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                            ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                            ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                            ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                            ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                            ,
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                            ,
                    };
                    s.Add(a);
                }
                return s;
            }
        }
        /// <summary>
        /// Async entry for plot encumbrance rows.
        /// </summary>
        public static async Task<List<PlotEncumberance>> PlotEncumberance(String sql)
        {
            return PlotEncumberance(await Utils.V(sql));
        }
        public static List<PlotEncumberance> PlotEncumberance_X(String sql)
        {
            return PlotEncumberance(Utils.W(sql));
        }
        /// <summary>
        /// ChargedDate and DateSubmitted use the non-nullable date helper, while ExpiryDate and
        /// DateCompleted use the Null variant, so only the latter two can come back empty on the
        /// object.
        /// </summary>
        public static List<PlotEncumberance> PlotEncumberance(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<PlotEncumberance>();
                while (rdr.Read())
                {
                    // Applicant and ChargeTypeFK are read as required ints with a 0 argument,
                    // while BillDetailsFK is nullable, so a row can exist with no bill linked.
                    var a = new PlotEncumberance
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                            ,
                        PlotFK = Utils.GetDBInt32(rdr["PlotFK"], 0)
                            ,
                        ChargeTypeFK = Utils.GetDBInt32(rdr["ChargeTypeFK"], 0)
                            ,
                        ChargedDate = Utils.GetDBDateTime(rdr["ChargedDate"])
                            ,
                        ExpiryDate = Utils.GetDBDateTimeNull(rdr["ExpiryDate"])
                            ,
                        DateSubmitted = Utils.GetDBDateTime(rdr["DateSubmitted"])
                            ,
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"])
                            ,
                        Notes = Utils.GetDBString(rdr["Notes"], "")
                            ,
                        BillDetailsFK = Utils.GetDBInt32Null(rdr["BillDetailsFK"])
                            ,
                        Applicant = Utils.GetDBInt32(rdr["Applicant"], 0)
                            ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                            ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                            ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                            ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                            ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                            ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                            ,
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                            ,
                    };
                    s.Add(a);
                }
                return s;
            }
        }
        /// <summary>
        /// Async entry for encumbrance attachment rows.
        /// </summary>
        public static async Task<List<PlotEncumberanceAttachment>> PlotEncumberanceAttachment(String sql)
        {
            return PlotEncumberanceAttachment(await Utils.V(sql));
        }
        public static List<PlotEncumberanceAttachment> PlotEncumberanceAttachment_X(String sql)
        {
            return PlotEncumberanceAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Mirrors the PlotAttachment mapper field for field, except that the parent key is
        /// PlotEncumberanceFK instead of PlotFK.
        /// </summary>
        public static List<PlotEncumberanceAttachment> PlotEncumberanceAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<PlotEncumberanceAttachment>();
                while (rdr.Read())
                {
                    var a = new PlotEncumberanceAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                            ,
                        PlotEncumberanceFK = Utils.GetDBInt32(rdr["PlotEncumberanceFK"], 0)
                            ,
                        Filename = Utils.GetDBString(rdr["Filename"], "")
                            ,
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"])
                            ,
                        MimeType = Utils.GetDBString(rdr["MimeType"], "")
                            ,
                        Notes = Utils.GetDBString(rdr["Notes"], "")
                            ,
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"])
                            ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                            ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                            ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                            ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                            ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                            ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                            ,
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                            ,
                    };
                    s.Add(a);
                }
                return s;
            }
        }
        /// <summary>
        /// Async entry for encumbrance attachment type rows.
        /// </summary>
        public static async Task<List<PlotEncumberanceAttachmentType>> PlotEncumberanceAttachmentType(String sql)
        {
            return PlotEncumberanceAttachmentType(await Utils.V(sql));
        }
        public static List<PlotEncumberanceAttachmentType> PlotEncumberanceAttachmentType_X(String sql)
        {
            return PlotEncumberanceAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Same shape as the other two attachment type mappers, with only the name column differing
        /// and no SysRef read.
        /// </summary>
        public static List<PlotEncumberanceAttachmentType> PlotEncumberanceAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<PlotEncumberanceAttachmentType>();
                while (rdr.Read())
                {
                    var a = new PlotEncumberanceAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                            ,
                        PlotEncumberanceAttachmentTypeName = Utils.GetDBString(rdr["PlotEncumberanceAttachmentTypeName"], "")
                            ,
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false)
                            ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                            ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                            ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                            ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                            ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                            ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                            ,
                    };
                    s.Add(a);
                }
                return s;
            }
        }
        /// <summary>
        /// Async entry for encumbrance processing rows.
        /// </summary>
        public static async Task<List<PlotEncumberanceProcessing>> PlotEncumberanceProcessing(String sql)
        {
            return PlotEncumberanceProcessing(await Utils.V(sql));
        }
        public static List<PlotEncumberanceProcessing> PlotEncumberanceProcessing_X(String sql)
        {
            return PlotEncumberanceProcessing(Utils.W(sql));
        }
        /// <summary>
        /// Each row records one step taken on an encumbrance: PlotEncumberanceFK names the
        /// encumbrance and PlotEncumberanceProcessingActionFK names a row of the kind mapped by the
        /// next method.
        /// </summary>
        public static List<PlotEncumberanceProcessing> PlotEncumberanceProcessing(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<PlotEncumberanceProcessing>();
                while (rdr.Read())
                {
                    // DateStarted uses the non-nullable date helper while DateCompleted may be
                    // empty, and ActionBy is a required int, so a step always has a start date and
                    // an actor on the object.
                    var a = new PlotEncumberanceProcessing
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                            ,
                        PlotEncumberanceFK = Utils.GetDBInt32(rdr["PlotEncumberanceFK"], 0)
                            ,
                        PlotEncumberanceProcessingActionFK = Utils.GetDBInt32(rdr["PlotEncumberanceProcessingActionFK"], 0)
                            ,
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0)
                            ,
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"])
                            ,
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"])
                            ,
                        Notes = Utils.GetDBString(rdr["Notes"], "")
                            ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                            ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                            ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                            ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                            ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                            ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                            ,
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                            ,
                    };
                    s.Add(a);
                }
                return s;
            }
        }
        /// <summary>
        /// Async entry for processing action rows.
        /// </summary>
        public static async Task<List<PlotEncumberanceProcessingAction>> PlotEncumberanceProcessingAction(String sql)
        {
            return PlotEncumberanceProcessingAction(await Utils.V(sql));
        }
        public static List<PlotEncumberanceProcessingAction> PlotEncumberanceProcessingAction_X(String sql)
        {
            return PlotEncumberanceProcessingAction(Utils.W(sql));
        }
        /// <summary>
        /// ParentFK is nullable, so a row may have no parent; the mapper returns a flat list and
        /// builds no tree, so linking children to parents is up to the caller.
        /// </summary>
        public static List<PlotEncumberanceProcessingAction> PlotEncumberanceProcessingAction(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<PlotEncumberanceProcessingAction>();
                while (rdr.Read())
                {
                    // SortOrder is read as a string, so ordering by it in C# compares text: "10"
                    // sorts before "2". ExpectedDuration and DurationUnit are kept as two separate
                    // ints; nothing here combines them, so a duration of 3 is meaningful only
                    // alongside its unit value.
                    var a = new PlotEncumberanceProcessingAction
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0)
                            ,
                        ProcessingActionFK = Utils.GetDBInt32(rdr["ProcessingActionFK"], 0)
                            ,
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"])
                            ,
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0)
                            ,
                        ActionRequired = Utils.GetDBString(rdr["ActionRequired"], "")
                            ,
                        ExpectedDuration = Utils.GetDBInt32(rdr["ExpectedDuration"], 0)
                            ,
                        DurationUnit = Utils.GetDBInt32(rdr["DurationUnit"], 0)
                            ,
                        SortOrder = Utils.GetDBString(rdr["SortOrder"], "")
                            ,
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false)
                            ,
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"])
                            ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"])
                            ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"])
                            ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"])
                            ,
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false)
                            ,
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                            ,
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                            ,
                    };
                    // Rows are added as read, so the SQL's ordering, not SortOrder, decides list
                    // order.
                    s.Add(a);
                }
                // Disposal again happens as control leaves the using block, after the list is
                // complete.
                return s;
            }
        }    }
}
