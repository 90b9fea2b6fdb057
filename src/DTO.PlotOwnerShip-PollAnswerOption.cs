using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.OleDb;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using System.Resources;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Runs the query and maps every row into a PlotOwnerShip. The reader is disposed by the
        /// using block whatever happens, including when a column lookup throws partway through the
        /// rows. A query that returns no rows gives an empty list. Null comes back only when no
        /// reader was produced.
        /// </summary>
        public async static Task<List<PlotOwnerShip>> PlotOwnerShip(string sql)
        {
            // The reader is opened asynchronously, but the rows after it are read with the
            // synchronous Read(). Fetching the rows therefore blocks the calling thread after the
            // first await.
            using (SqlDataReader rdr = await MyCode.Utils.V(sql))
            {
                // This sits inside the using block, which is legal because using skips disposal on
                // a null resource. Callers must tell null (no reader) apart from an empty list (no
                // rows).
                if (rdr == null) return null;
                List<PlotOwnerShip> s = new List<PlotOwnerShip>();
                while (rdr.Read())
                {
                    // Columns are looked up by name, so the query must select every column named
                    // here. A missing column makes the indexer throw IndexOutOfRangeException, and
                    // rows mapped before it are lost. This mapping is repeated in the reader
                    // overload below, so a column change must be made in both places.
                    PlotOwnerShip dta = new PlotOwnerShip()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotFK = Utils.GetDBInt32(rdr["PlotFK"], 0),
                        OwnerFK = Utils.GetDBInt32(rdr["OwnerFK"], 0),
                        OwnershipInterestPercent = Utils.GetDBDecimalNull(rdr["OwnershipInterestPercent"], decimal.Zero),
                        RegisteredDate = Utils.GetDBDateTime(rdr["RegisteredDate"]),
                        TransferDate = Utils.GetDBDateTimeNull(rdr["TransferDate"]),
                        LandFeeHeaderFK = Utils.GetDBInt32Null(rdr["LandFeeHeaderFK"]),
                        FiledByFK = Utils.GetDBInt32Null(rdr["FiledByFK"]),
                        IsApprovalComplete = Utils.GetDBBool(rdr["IsApprovalComplete"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(dta);
                }
                return s;
            }
        }
        /// <summary>
        /// Synchronous entry point. Utils.W's result is passed to the reader overload, and that
        /// overload takes ownership of it and disposes it.
        /// </summary>
        public static List<PlotOwnerShip> PlotOwnerShip_X(string sql)
        {
            return PlotOwnerShip(Utils.W(sql));
        }
        /// <summary>
        /// Takes ownership of the reader it is given and always disposes it on return, so callers
        /// must not reuse it afterwards. Only the current result set is read, from the reader's
        /// current position onward.
        /// </summary>
        public static List<PlotOwnerShip> PlotOwnerShip(SqlDataReader rdr)
        {
            // The reader is disposed even when it came from a caller. Passing a reader that is
            // still needed afterwards leaves the caller with a closed reader.
            using (rdr)
            {
                // The using block already tolerates a null reader, so this check only decides the
                // return value: null, not an empty list.
                if (rdr == null) return null;
                List<PlotOwnerShip> s = new List<PlotOwnerShip>();
                while (rdr.Read())
                {
                    // Must stay column-for-column identical to the async version above, or the two
                    // entry points return differently filled records for the same query.
                    PlotOwnerShip dta = new PlotOwnerShip()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotFK = Utils.GetDBInt32(rdr["PlotFK"], 0),
                        OwnerFK = Utils.GetDBInt32(rdr["OwnerFK"], 0),
                        OwnershipInterestPercent = Utils.GetDBDecimalNull(rdr["OwnershipInterestPercent"], decimal.Zero),
                        RegisteredDate = Utils.GetDBDateTime(rdr["RegisteredDate"]),
                        TransferDate = Utils.GetDBDateTimeNull(rdr["TransferDate"]),
                        LandFeeHeaderFK = Utils.GetDBInt32Null(rdr["LandFeeHeaderFK"]),
                        FiledByFK = Utils.GetDBInt32Null(rdr["FiledByFK"]),
                        IsApprovalComplete = Utils.GetDBBool(rdr["IsApprovalComplete"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(dta);
                }
                return s;
            }
        }
        /// <summary>
        /// Same pattern as PlotOwnerShip: the reader is disposed by using, zero rows give an empty
        /// list, and only a missing reader gives null.
        /// </summary>
        public async static Task<List<PlotOwnerShipAttachment>> PlotOwnerShipAttachment(string sql)
        {
            using (SqlDataReader rdr = await MyCode.Utils.V(sql))
            {
                if (rdr == null) return null;
                List<PlotOwnerShipAttachment> s = new List<PlotOwnerShipAttachment>();
                while (rdr.Read())
                {
                    // Every column listed must be present in the query's select list. The nullable
                    // readers (GetDBInt32Null, GetDBDateTimeNull) are used where the property can
                    // carry no value, such as FileSize and AttachmentType.
                    PlotOwnerShipAttachment dta = new PlotOwnerShipAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotOwnerShipFK = Utils.GetDBInt32(rdr["PlotOwnerShipFK"], 0),
                        Filename = Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(dta);
                }
                return s;
            }
        }
        /// <summary>
        /// Synchronous variant. The reader overload it resolves to disposes the reader.
        /// </summary>
        public static List<PlotOwnerShipAttachment> PlotOwnerShipAttachment_X(string sql)
        {
            return PlotOwnerShipAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Takes ownership of the passed reader and disposes it before returning.
        /// </summary>
        public static List<PlotOwnerShipAttachment> PlotOwnerShipAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<PlotOwnerShipAttachment> s = new List<PlotOwnerShipAttachment>();
                while (rdr.Read())
                {
                    // Keep in step with the async mapping for PlotOwnerShipAttachment.
                    PlotOwnerShipAttachment dta = new PlotOwnerShipAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotOwnerShipFK = Utils.GetDBInt32(rdr["PlotOwnerShipFK"], 0),
                        Filename = Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(dta);
                }
                return s;
            }
        }
        /// <summary>
        /// Unlike most record kinds here, this one reads no SysRef column, so a query for it need
        /// not select one.
        /// </summary>
        public async static Task<List<PlotOwnerShipAttachmentType>> PlotOwnerShipAttachmentType(string sql)
        {
            using (SqlDataReader rdr = await MyCode.Utils.V(sql))
            {
                if (rdr == null) return null;
                List<PlotOwnerShipAttachmentType> s = new List<PlotOwnerShipAttachmentType>();
                while (rdr.Read())
                {
                    // The column set ends at SysRowVersion. Adding SysRef to the model would also
                    // need a line here and in the reader overload.
                    PlotOwnerShipAttachmentType dta = new PlotOwnerShipAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotOwnerShipAttachmentTypeName = Utils.GetDBString(rdr["PlotOwnerShipAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(dta);
                }
                return s;
            }
        }
        /// <summary>
        /// Synchronous variant. The reader is disposed inside the overload it calls.
        /// </summary>
        public static List<PlotOwnerShipAttachmentType> PlotOwnerShipAttachmentType_X(string sql)
        {
            return PlotOwnerShipAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Disposes the passed reader on return, whether mapping succeeds or throws.
        /// </summary>
        public static List<PlotOwnerShipAttachmentType> PlotOwnerShipAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<PlotOwnerShipAttachmentType> s = new List<PlotOwnerShipAttachmentType>();
                while (rdr.Read())
                {
                    // Must match the async mapping above column for column.
                    PlotOwnerShipAttachmentType dta = new PlotOwnerShipAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotOwnerShipAttachmentTypeName = Utils.GetDBString(rdr["PlotOwnerShipAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(dta);
                }
                return s;
            }
        }
        /// <summary>
        /// Maps processing steps. PlotOwnerShipProcessingActionFK and ActionBy are read with the
        /// non-nullable reader, so the query has to supply both columns.
        /// </summary>
        public async static Task<List<PlotOwnerShipProcessing>> PlotOwnerShipProcessing(string sql)
        {
            using (SqlDataReader rdr = await MyCode.Utils.V(sql))
            {
                if (rdr == null) return null;
                List<PlotOwnerShipProcessing> s = new List<PlotOwnerShipProcessing>();
                while (rdr.Read())
                {
                    // DateStarted uses the non-nullable date reader and DateCompleted the nullable
                    // one. Keep that split if the model's property types change.
                    PlotOwnerShipProcessing dta = new PlotOwnerShipProcessing()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotOwnerShipFK = Utils.GetDBInt32(rdr["PlotOwnerShipFK"], 0),
                        PlotOwnerShipProcessingActionFK = Utils.GetDBInt32(rdr["PlotOwnerShipProcessingActionFK"], 0),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(dta);
                }
                return s;
            }
        }
        /// <summary>
        /// Synchronous variant. Ownership of the reader passes to the overload.
        /// </summary>
        public static List<PlotOwnerShipProcessing> PlotOwnerShipProcessing_X(string sql)
        {
            return PlotOwnerShipProcessing(Utils.W(sql));
        }
        /// <summary>
        /// Takes ownership of the reader and always disposes it.
        /// </summary>
        public static List<PlotOwnerShipProcessing> PlotOwnerShipProcessing(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<PlotOwnerShipProcessing> s = new List<PlotOwnerShipProcessing>();
                while (rdr.Read())
                {
                    // Keep identical to the async mapping for PlotOwnerShipProcessing.
                    PlotOwnerShipProcessing dta = new PlotOwnerShipProcessing()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotOwnerShipFK = Utils.GetDBInt32(rdr["PlotOwnerShipFK"], 0),
                        PlotOwnerShipProcessingActionFK = Utils.GetDBInt32(rdr["PlotOwnerShipProcessingActionFK"], 0),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(dta);
                }
                return s;
            }
        }
        /// <summary>
        /// Maps processing action definitions. SortOrder is read as a string, so ordering on it in
        /// SQL or in memory is text order. For example, "10" sorts before "9".
        /// </summary>
        public async static Task<List<PlotOwnerShipProcessingAction>> PlotOwnerShipProcessingAction(string sql)
        {
            using (SqlDataReader rdr = await MyCode.Utils.V(sql))
            {
                if (rdr == null) return null;
                List<PlotOwnerShipProcessingAction> s = new List<PlotOwnerShipProcessingAction>();
                while (rdr.Read())
                {
                    // ParentFK is the only nullable key in this record. ExpectedDuration and
                    // DurationUnit are read as plain ints.
                    PlotOwnerShipProcessingAction dta = new PlotOwnerShipProcessingAction()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ProcessingActionFK = Utils.GetDBInt32(rdr["ProcessingActionFK"], 0),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        ActionRequired = Utils.GetDBString(rdr["ActionRequired"], ""),
                        ExpectedDuration = Utils.GetDBInt32(rdr["ExpectedDuration"], 0),
                        DurationUnit = Utils.GetDBInt32(rdr["DurationUnit"], 0),
                        SortOrder = Utils.GetDBString(rdr["SortOrder"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(dta);
                }
                return s;
            }
        }
        /// <summary>
        /// Synchronous variant. The overload it calls disposes the reader.
        /// </summary>
        public static List<PlotOwnerShipProcessingAction> PlotOwnerShipProcessingAction_X(string sql)
        {
            return PlotOwnerShipProcessingAction(Utils.W(sql));
        }
        /// <summary>
        /// Disposes the passed reader, as the other reader overloads do.
        /// </summary>
        public static List<PlotOwnerShipProcessingAction> PlotOwnerShipProcessingAction(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<PlotOwnerShipProcessingAction> s = new List<PlotOwnerShipProcessingAction>();
                while (rdr.Read())
                {
                    // Must match the async mapping, including reading SortOrder as a string.
                    PlotOwnerShipProcessingAction dta = new PlotOwnerShipProcessingAction()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        ProcessingActionFK = Utils.GetDBInt32(rdr["ProcessingActionFK"], 0),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
                        ActionRequired = Utils.GetDBString(rdr["ActionRequired"], ""),
                        ExpectedDuration = Utils.GetDBInt32(rdr["ExpectedDuration"], 0),
                        DurationUnit = Utils.GetDBInt32(rdr["DurationUnit"], 0),
                        SortOrder = Utils.GetDBString(rdr["SortOrder"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(dta);
                }
                return s;
            }
        }
        /// <summary>
        /// Maps surveys. PlotFK is nullable here, unlike PlotOwnerShip.PlotFK, so a survey row may
        /// carry no plot.
        /// </summary>
        public async static Task<List<PlotSurvey>> PlotSurvey(string sql)
        {
            using (SqlDataReader rdr = await MyCode.Utils.V(sql))
            {
                if (rdr == null) return null;
                List<PlotSurvey> s = new List<PlotSurvey>();
                while (rdr.Read())
                {
                    // SurveyDate uses the non-nullable date reader, so the query must always
                    // supply that column.
                    PlotSurvey dta = new PlotSurvey()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotFK = Utils.GetDBInt32Null(rdr["PlotFK"]),
                        SurveyDate = Utils.GetDBDateTime(rdr["SurveyDate"]),
                        LandSize = Utils.GetDBInt32Null(rdr["LandSize"]),
                        LandSizeUnitFK = Utils.GetDBInt32Null(rdr["LandSizeUnitFK"]),
                        IsGPSComplete = Utils.GetDBBool(rdr["IsGPSComplete"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(dta);
                }
                return s;
            }
        }
        /// <summary>
        /// Synchronous variant. Reader disposal happens in the overload.
        /// </summary>
        public static List<PlotSurvey> PlotSurvey_X(string sql)
        {
            return PlotSurvey(Utils.W(sql));
        }
        /// <summary>
        /// Takes ownership of the reader and disposes it on every exit path.
        /// </summary>
        #if REPEAT // built in DTO.PlotSurvey-ProjectReportCC.cs
        public static List<PlotSurvey> PlotSurvey(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<PlotSurvey> s = new List<PlotSurvey>();
                while (rdr.Read())
                {
                    // Keep identical to the async mapping for PlotSurvey.
                    PlotSurvey dta = new PlotSurvey()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotFK = Utils.GetDBInt32Null(rdr["PlotFK"]),
                        SurveyDate = Utils.GetDBDateTime(rdr["SurveyDate"]),
                        LandSize = Utils.GetDBInt32Null(rdr["LandSize"]),
                        LandSizeUnitFK = Utils.GetDBInt32Null(rdr["LandSizeUnitFK"]),
                        IsGPSComplete = Utils.GetDBBool(rdr["IsGPSComplete"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(dta);
                }
                return s;
            }
        }
        #endif
        /// <summary>
        /// Same layout as PlotOwnerShipAttachment, except the parent key column is PlotSurveyFK.
        /// </summary>
        public async static Task<List<PlotSurveyAttachment>> PlotSurveyAttachment(string sql)
        {
            using (SqlDataReader rdr = await MyCode.Utils.V(sql))
            {
                if (rdr == null) return null;
                List<PlotSurveyAttachment> s = new List<PlotSurveyAttachment>();
                while (rdr.Read())
                {
                    // The query must select PlotSurveyFK, not PlotOwnerShipFK, or the indexer
                    // throws.
                    PlotSurveyAttachment dta = new PlotSurveyAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotSurveyFK = Utils.GetDBInt32(rdr["PlotSurveyFK"], 0),
                        Filename = Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(dta);
                }
                return s;
            }
        }
        /// <summary>
        /// Synchronous variant. The overload it calls disposes the reader.
        /// </summary>
        public static List<PlotSurveyAttachment> PlotSurveyAttachment_X(string sql)
        {
            return PlotSurveyAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Disposes the passed reader on return.
        /// </summary>
        #if REPEAT // built in DTO.PlotSurvey-ProjectReportCC.cs
        public static List<PlotSurveyAttachment> PlotSurveyAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<PlotSurveyAttachment> s = new List<PlotSurveyAttachment>();
                while (rdr.Read())
                {
                    // Must match the async mapping above.
                    PlotSurveyAttachment dta = new PlotSurveyAttachment()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotSurveyFK = Utils.GetDBInt32(rdr["PlotSurveyFK"], 0),
                        Filename = Utils.GetDBString(rdr["Filename"], ""),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"], ""),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(dta);
                }
                return s;
            }
        }
        #endif
        /// <summary>
        /// Like the other attachment-type loader, this reads no SysRef column.
        /// </summary>
        public async static Task<List<PlotSurveyAttachmentType>> PlotSurveyAttachmentType(string sql)
        {
            using (SqlDataReader rdr = await MyCode.Utils.V(sql))
            {
                if (rdr == null) return null;
                List<PlotSurveyAttachmentType> s = new List<PlotSurveyAttachmentType>();
                while (rdr.Read())
                {
                    // Column set ends at SysRowVersion. Keep it aligned with the reader overload.
                    PlotSurveyAttachmentType dta = new PlotSurveyAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotSurveyAttachmentTypeName = Utils.GetDBString(rdr["PlotSurveyAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(dta);
                }
                return s;
            }
        }
        /// <summary>
        /// Synchronous variant. Reader ownership passes to the overload.
        /// </summary>
        public static List<PlotSurveyAttachmentType> PlotSurveyAttachmentType_X(string sql)
        {
            return PlotSurveyAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Takes ownership of the reader and always disposes it.
        /// </summary>
        #if REPEAT // built in DTO.PlotSurvey-ProjectReportCC.cs
        public static List<PlotSurveyAttachmentType> PlotSurveyAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<PlotSurveyAttachmentType> s = new List<PlotSurveyAttachmentType>();
                while (rdr.Read())
                {
                    // Keep identical to the async mapping for PlotSurveyAttachmentType.
                    PlotSurveyAttachmentType dta = new PlotSurveyAttachmentType()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PlotSurveyAttachmentTypeName = Utils.GetDBString(rdr["PlotSurveyAttachmentTypeName"], ""),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(dta);
                }
                return s;
            }
        }
        #endif
        /// <summary>
        /// Maps polls. Poll reads no SysRef column, so a query for polls need not select one.
        /// </summary>
        public async static Task<List<Poll>> Poll(string sql)
        {
            using (SqlDataReader rdr = await MyCode.Utils.V(sql))
            {
                if (rdr == null) return null;
                List<Poll> s = new List<Poll>();
                while (rdr.Read())
                {
                    // StartDate uses the non-nullable date reader and EndDate the nullable one, so
                    // a poll row may have no end date.
                    Poll dta = new Poll()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PollName = Utils.GetDBString(rdr["PollName"], ""),
                        StartDate = Utils.GetDBDateTime(rdr["StartDate"]),
                        EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(dta);
                }
                return s;
            }
        }
        /// <summary>
        /// Synchronous variant. The overload it calls disposes the reader.
        /// </summary>
        public static List<Poll> Poll_X(string sql)
        {
            return Poll(Utils.W(sql));
        }
        /// <summary>
        /// Disposes the passed reader on return.
        /// </summary>
        #if REPEAT // built in DTO.PlotSurvey-ProjectReportCC.cs
        public static List<Poll> Poll(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<Poll> s = new List<Poll>();
                while (rdr.Read())
                {
                    // Must match the async mapping for Poll.
                    Poll dta = new Poll()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PollName = Utils.GetDBString(rdr["PollName"], ""),
                        StartDate = Utils.GetDBDateTime(rdr["StartDate"]),
                        EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
                    };
                    s.Add(dta);
                }
                return s;
            }
        }
        #endif
        /// <summary>
        /// Maps poll answers. The column is named ipAddress in lower camel case, and the indexer
        /// lookup must use that exact name.
        /// </summary>
        public async static Task<List<PollAnswer>> PollAnswer(string sql)
        {
            using (SqlDataReader rdr = await MyCode.Utils.V(sql))
            {
                if (rdr == null) return null;
                List<PollAnswer> s = new List<PollAnswer>();
                while (rdr.Read())
                {
                    // NonCorporateFK is nullable, while PollAnswerOptionFK is read with the
                    // non-nullable reader.
                    PollAnswer dta = new PollAnswer()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PollAnswerOptionFK = Utils.GetDBInt32(rdr["PollAnswerOptionFK"], 0),
                        ipAddress = Utils.GetDBString(rdr["ipAddress"], ""),
                        NonCorporateFK = Utils.GetDBInt32Null(rdr["NonCorporateFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(dta);
                }
                return s;
            }
        }
        /// <summary>
        /// Synchronous variant. Reader disposal happens in the overload.
        /// </summary>
        public static List<PollAnswer> PollAnswer_X(string sql)
        {
            return PollAnswer(Utils.W(sql));
        }
        /// <summary>
        /// Takes ownership of the reader and always disposes it.
        /// </summary>
        #if REPEAT // built in DTO.PlotSurvey-ProjectReportCC.cs
        public static List<PollAnswer> PollAnswer(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<PollAnswer> s = new List<PollAnswer>();
                while (rdr.Read())
                {
                    // Keep identical to the async mapping for PollAnswer.
                    PollAnswer dta = new PollAnswer()
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        PollAnswerOptionFK = Utils.GetDBInt32(rdr["PollAnswerOptionFK"], 0),
                        ipAddress = Utils.GetDBString(rdr["ipAddress"], ""),
                        NonCorporateFK = Utils.GetDBInt32Null(rdr["NonCorporateFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = Utils.GetDBString(rdr["SysRef"], "")
                    };
                    s.Add(dta);
                }
                return s;
            }
        }
        #endif
        /// <summary>
        /// Unlike the other async loaders, this one has no using of its own. The reader is handed
        /// straight to the reader overload, so closing it depends entirely on that overload. Rows
        /// are read synchronously after the await.
        /// </summary>
        public async static Task<List<PollAnswerOption>> PollAnswerOption(string sql)
        {
            return PollAnswerOption(await MyCode.Utils.V(sql));
        }
        /// <summary>
        /// Synchronous variant, built the same way as the other _X methods.
        /// </summary>
        public static List<PollAnswerOption> PollAnswerOption_X(string sql)
        {
            return PollAnswerOption(Utils.W(sql));
        }
    }
}
