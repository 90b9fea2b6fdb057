/*
 * Turns SQL Server query results into lists of typed records, with one region per record type.
 * Each string overload passes its SQL text to Utils.W and hands the SqlDataReader it gets back to
 * the overload of the same name that takes a reader. That reader overload walks every row and
 * builds one object per row from named columns through the Utils.GetDB helpers. It collects the
 * objects in a list in reader order and disposes the reader before returning. No state is shared
 * between calls, and each reader can be consumed by only one call, since the reader overload
 * disposes it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region NoncorporateLocation

        /// <summary>
        /// Reads every remaining row of rdr into a NoncorporateLocation and returns the list. A
        /// null rdr gives null, and a reader with no rows gives an empty list, so callers must
        /// handle both outcomes. The using block owns the reader and disposes it on every exit;
        /// with a null reference it simply skips disposal, so the early return does not throw.
        /// </summary>
        public static List<NoncorporateLocation> NoncorporateLocation(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null; // could be a "using" problem

                List<NoncorporateLocation> list = new List<NoncorporateLocation>();
                // Read moves to the next row and returns false after the last one, so one pass
                // consumes the reader. Rows the caller already read before passing it in are not
                // revisited.
                while (rdr.Read())
                {
                    // Every column is looked up by name, so the query must return each name used
                    // here. A missing column makes the SqlDataReader indexer throw
                    // IndexOutOfRangeException, and the rows mapped so far are lost. Helpers given
                    // a second argument receive 0, false, 0L or "" there, while the Null-suffixed
                    // helpers take none and fill optional fields such as DateVacated, CostPaidBy
                    // and LandlordFK.
                    NoncorporateLocation obj = new NoncorporateLocation
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"], 0),
                        DateOccupied = Utils.GetDBDateTime(rdr["DateOccupied"]),
                        DateVacated = Utils.GetDBDateTimeNull(rdr["DateVacated"]),
                        IsOffice = Utils.GetDBBool(rdr["IsOffice"], false),
                        IsResidence = Utils.GetDBBool(rdr["IsResidence"], false),
                        IsGuestHouse = Utils.GetDBBool(rdr["IsGuestHouse"], false),
                        IsHotel = Utils.GetDBBool(rdr["IsHotel"], false),
                        CostPaidBy = Utils.GetDBInt32Null(rdr["CostPaidBy"]),
                        LandlordFK = Utils.GetDBInt32Null(rdr["LandlordFK"]),
                        LastInspectionFK = Utils.GetDBInt32Null(rdr["LastInspectionFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        LocationName = Utils.GetDBString(rdr["LocationName"], ""),
                        AddressVerified = Utils.GetDBBool(rdr["AddressVerified"], false),
                        VerifiedBy = Utils.GetDBInt32Null(rdr["VerifiedBy"]),
                        AdjoiningStreets = Utils.GetDBString(rdr["AdjoiningStreets"], ""),
                    };
                    // One object per row, so the list follows whatever order the SQL produces, and
                    // duplicate rows in the result become duplicate entries.
                    list.Add(obj);
                }
                // The list is complete before the using block ends, so disposing the reader
                // afterwards does not affect the returned objects.
                return list;
            }
        }


        #endregion
        #region NoncorporateMaritalProfile

        /// <summary>
        /// Declared async but has no await, so Utils.W and the mapping run synchronously on the
        /// caller's thread, and the returned task is already complete. Awaiting it does not release
        /// the thread while the query runs.
        /// </summary>
        public static async Task<List<NoncorporateMaritalProfile>> NoncorporateMaritalProfile(string sql)
        {
            // Utils.W receives only the SQL text, with no separate parameters, so any values must
            // already be part of the string the caller builds. The reader it returns is handed
            // straight on without being read here.
            SqlDataReader s = Utils.W(sql);

            // Resolves to the SqlDataReader overload because s is statically typed as
            // SqlDataReader; that overload disposes s, or returns null if s is null.
            return NoncorporateMaritalProfile(s);
        }
        /// <summary>
        /// Synchronous twin of the async overload above, with identical steps and result, for
        /// callers that want a plain List without a Task wrapper.
        /// </summary>
        public static List<NoncorporateMaritalProfile> NoncorporateMaritalProfile_X(string sql)
        {
            SqlDataReader s = Utils.W(sql);

            return NoncorporateMaritalProfile(s);
        }

        /// <summary>
        /// Same pattern as NoncorporateLocation: a null reader gives null, no rows gives an empty
        /// list, and the reader is disposed when the method returns.
        /// </summary>
        public static List<NoncorporateMaritalProfile> NoncorporateMaritalProfile(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null; // could be a "using" problem

                List<NoncorporateMaritalProfile> list = new List<NoncorporateMaritalProfile>();
                while (rdr.Read())
                {
                    // EntryID, NoncorporateFK and MaritalStatusFK get an explicit 0 argument.
                    // EffectiveDate and the SpouseFK, ChangeOfNameFK, WeddingFK and DivorceFK
                    // links go through the Null-suffixed helpers, so they can be left without a
                    // value.
                    NoncorporateMaritalProfile obj = new NoncorporateMaritalProfile
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        MaritalStatusFK = Utils.GetDBInt32(rdr["MaritalStatusFK"], 0),
                        EffectiveDate = Utils.GetDBDateTimeNull(rdr["EffectiveDate"]),
                        Notes = Utils.GetDBString(rdr["Notes"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                        SpouseFK = Utils.GetDBInt32Null(rdr["SpouseFK"]),
                        ChangeOfNameFK = Utils.GetDBInt32Null(rdr["ChangeOfNameFK"]),
                        WeddingFK = Utils.GetDBInt32Null(rdr["WeddingFK"]),
                        DivorceFK = Utils.GetDBInt32Null(rdr["DivorceFK"]),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        #endregion
        #region NoncorporateRelatives

        /// <summary>
        /// Has no await, so it completes before returning its task; the thread is not released
        /// during the query.
        /// </summary>
        public static async Task<List<NoncorporateRelatives>> NoncorporateRelatives(string sql)
        {
            SqlDataReader s = Utils.W(sql);

            return NoncorporateRelatives(s);
        }
        /// <summary>
        /// Synchronous counterpart of the method above; both forward the same reader to the mapping
        /// overload below.
        /// </summary>
        public static List<NoncorporateRelatives> NoncorporateRelatives_X(string sql)
        {
            SqlDataReader s = Utils.W(sql);

            return NoncorporateRelatives(s);
        }

        /// <summary>
        /// Maps each row to a NoncorporateRelatives object. As elsewhere, a null reader yields null
        /// rather than an empty list, and the reader is always disposed on return.
        /// </summary>
        public static List<NoncorporateRelatives> NoncorporateRelatives(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null; // could be a "using" problem

                List<NoncorporateRelatives> list = new List<NoncorporateRelatives>();
                while (rdr.Read())
                {
                    // Relative and RelationTypeFK are both read with a 0 argument, like the key
                    // fields. IsDependentRelative and IsNextOfKin are independent flags, each read
                    // with a false argument, and nothing here stops both being true on one row.
                    NoncorporateRelatives obj = new NoncorporateRelatives
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        Relative = Utils.GetDBInt32(rdr["Relative"], 0),
                        RelationTypeFK = Utils.GetDBInt32(rdr["RelationTypeFK"], 0),
                        IsDependentRelative = Utils.GetDBBool(rdr["IsDependentRelative"], false),
                        IsNextOfKin = Utils.GetDBBool(rdr["IsNextOfKin"], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }


        #endregion
        #region NoncorporateTag

        /// <summary>
        /// Runs synchronously despite async, like the other string overloads; the Task only wraps
        /// the finished list.
        /// </summary>
        public static async Task<List<NoncorporateTag>> NoncorporateTag(string sql)
        {
            SqlDataReader s = Utils.W(sql);

            return NoncorporateTag(s);
        }
        public static List<NoncorporateTag> NoncorporateTag_X(string sql)
        {
            SqlDataReader s = Utils.W(sql);

            return NoncorporateTag(s);
        }

        /// <summary>
        /// Builds one NoncorporateTag per row and disposes the reader when done. Its column set is
        /// the shared audit columns plus NoncorporateTypeFK and DateAchieved.
        /// </summary>
        public static List<NoncorporateTag> NoncorporateTag(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null; // could be a "using" problem

                List<NoncorporateTag> list = new List<NoncorporateTag>();
                while (rdr.Read())
                {
                    // DateAchieved uses the nullable date helper, whereas NoncorporateFK and
                    // NoncorporateTypeFK get a 0 argument.
                    NoncorporateTag obj = new NoncorporateTag
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        NoncorporateTypeFK = Utils.GetDBInt32(rdr["NoncorporateTypeFK"], 0),
                        DateAchieved = Utils.GetDBDateTimeNull(rdr["DateAchieved"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }


        #endregion
        #region NoncorporateTaxClassification

        /// <summary>
        /// Has no await, so it returns a completed task holding the mapped list.
        /// </summary>
        public static async Task<List<NoncorporateTaxClassification>> NoncorporateTaxClassification(string sql)
        {
            SqlDataReader s = Utils.W(sql);

            return NoncorporateTaxClassification(s);
        }
        public static List<NoncorporateTaxClassification> NoncorporateTaxClassification_X(string sql)
        {
            SqlDataReader s = Utils.W(sql);

            return NoncorporateTaxClassification(s);
        }

        /// <summary>
        /// Maps each row to a NoncorporateTaxClassification; the null and empty-reader results
        /// match the other reader overloads.
        /// </summary>
        public static List<NoncorporateTaxClassification> NoncorporateTaxClassification(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null; // could be a "using" problem

                List<NoncorporateTaxClassification> list = new List<NoncorporateTaxClassification>();
                while (rdr.Read())
                {
                    // TaxClassificationFK and TaxAuthorityFK are both read with a 0 argument, as
                    // NoncorporateFK is.
                    NoncorporateTaxClassification obj = new NoncorporateTaxClassification
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
                        TaxClassificationFK = Utils.GetDBInt32(rdr["TaxClassificationFK"], 0),
                        TaxAuthorityFK = Utils.GetDBInt32(rdr["TaxAuthorityFK"], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

        #endregion
        #region NoncorporateType

        /// <summary>
        /// Forwards Utils.W's reader to the overload below without awaiting anything, so it
        /// finishes synchronously.
        /// </summary>
        public static async Task<List<NoncorporateType>> NoncorporateType(string sql)
        {
            SqlDataReader s = Utils.W(sql);

            return NoncorporateType(s);
        }
        public static List<NoncorporateType> NoncorporateType_X(string sql)
        {
            SqlDataReader s = Utils.W(sql);

            return NoncorporateType(s);
        }

        /// <summary>
        /// Builds one NoncorporateType per row and returns null for a null reader.
        /// </summary>
        public static List<NoncorporateType> NoncorporateType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null; // could be a "using" problem

                List<NoncorporateType> list = new List<NoncorporateType>();
                while (rdr.Read())
                {
                    // NoncorporateTypeName gets an empty-string argument. ParentFK and AcctOfficer
                    // go through the Null-suffixed helper, so they can be left without a value,
                    // unlike EntryID.
                    NoncorporateType obj = new NoncorporateType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        NoncorporateTypeName = Utils.GetDBString(rdr["NoncorporateTypeName"], ""),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
                        AcctOfficer = Utils.GetDBInt32Null(rdr["AcctOfficer"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }

        #endregion
        #region NoticeType

        /// <summary>
        /// Completes synchronously, as the body has no await.
        /// </summary>
        public static async Task<List<NoticeType>> NoticeType(string sql)
        {
            SqlDataReader s = Utils.W(sql);

            return NoticeType(s);
        }
        public static List<NoticeType> NoticeType_X(string sql)
        {
            SqlDataReader s = Utils.W(sql);

            return NoticeType(s);
        }

        /// <summary>
        /// Maps rows to NoticeType with the same ownership rule: the reader is disposed when this
        /// method returns.
        /// </summary>
        public static List<NoticeType> NoticeType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null; // could be a "using" problem

                List<NoticeType> list = new List<NoticeType>();
                while (rdr.Read())
                {
                    // This mapping reads no SysRef or Notes column, so a NoticeType query need
                    // only return the eight columns named here.
                    NoticeType obj = new NoticeType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        NoticeTypeName = Utils.GetDBString(rdr["NoticeTypeName"], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        #endregion
        #region Notification

        /// <summary>
        /// Has no await; Utils.W and the row mapping both run before the task is returned.
        /// </summary>
        public static async Task<List<Notification>> Notification(string sql)
        {
            SqlDataReader s = Utils.W(sql);

            return Notification(s);
        }
        public static List<Notification> Notification_X(string sql)
        {
            SqlDataReader s = Utils.W(sql);

            return Notification(s);
        }

        /// <summary>
        /// Builds one Notification per row; a null reader gives null and no rows give an empty
        /// list.
        /// </summary>
        public static List<Notification> Notification(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null; // could be a "using" problem

                List<Notification> list = new List<Notification>();
                while (rdr.Read())
                {
                    // UserDataFK is read with a 0 argument. DateRead and DateIssued use
                    // GetDBDateTimeNull, the same helper as the audit dates, rather than
                    // GetDBDateTime.
                    Notification obj = new Notification
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        UserDataFK = Utils.GetDBInt32(rdr["UserDataFK"], 0),
                        Notice = Utils.GetDBString(rdr["Notice"], ""),
                        DateRead = Utils.GetDBDateTimeNull(rdr["DateRead"]),
                        DateIssued = Utils.GetDBDateTimeNull(rdr["DateIssued"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        #endregion
        #region NuisanceType

        /// <summary>
        /// Runs synchronously like the other async string overloads.
        /// </summary>
        public static async Task<List<NuisanceType>> NuisanceType(string sql)
        {
            SqlDataReader s = Utils.W(sql);

            return NuisanceType(s);
        }
        public static List<NuisanceType> NuisanceType_X(string sql)
        {
            SqlDataReader s = Utils.W(sql);

            return NuisanceType(s);
        }

        /// <summary>
        /// Maps rows to NuisanceType, disposing the reader when it returns.
        /// </summary>
        public static List<NuisanceType> NuisanceType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null; // could be a "using" problem

                List<NuisanceType> list = new List<NuisanceType>();
                while (rdr.Read())
                {
                    // ViolationFee is the only field passed to GetDBDecimalNull, and it also takes
                    // a 0m argument. RevenueFK gets a 0 argument, while ViolationCount,
                    // CurrencyFK, PayWithinDays and PostingChartFK use the Null-suffixed helper.
                    NuisanceType obj = new NuisanceType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
                        NuisanceTypeName = Utils.GetDBString(rdr["NuisanceTypeName"], ""),
                        ViolationCount = Utils.GetDBInt32Null(rdr["ViolationCount"]),
                        ViolationFee = Utils.GetDBDecimalNull(rdr["ViolationFee"], 0m),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        PayWithinDays = Utils.GetDBInt32Null(rdr["PayWithinDays"]),
                        RevenueFK = Utils.GetDBInt32(rdr["RevenueFK"], 0),
                        PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0L),
                        SysRef = Utils.GetDBString(rdr["SysRef"], ""),
                    };
                    list.Add(obj);
                }
                return list;
            }
        }
        #endregion
        #region ObjectMenu

        /// <summary>
        /// Passes the reader from Utils.W to the ObjectMenu overload that accepts a SqlDataReader,
        /// selected by the static type of s. It has no await, so it finishes before returning its
        /// task.
        /// </summary>
        public static async Task<List<ObjectMenu>> ObjectMenu(string sql)
        {
            SqlDataReader s = Utils.W(sql);

            return ObjectMenu(s);
        }
        /// <summary>
        /// Synchronous counterpart of the ObjectMenu method above, forwarding the same reader to
        /// the same overload.
        /// </summary>
        public static List<ObjectMenu> ObjectMenu_X(string sql)
        {
            SqlDataReader s = Utils.W(sql);

            return ObjectMenu(s);
        }
        #endregion
    }
}
