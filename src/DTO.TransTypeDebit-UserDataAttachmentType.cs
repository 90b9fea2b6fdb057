using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        //TransTypeDebit Template ------------------------------------------------
        public static List<TransTypeDebit> TransTypeDebit(SqlDataReader rdr)
        {
            // using (rdr) disposes the reader on every exit path, including the null return below,
            // since a using block accepts a null resource and skips Dispose for it.
            using (rdr)
            {
                // A null reader yields null rather than an empty list, so callers must tell "no
                // reader" (null) apart from "query returned no rows" (empty list).
                if (rdr == null) return null;
                List<TransTypeDebit> R = new List<TransTypeDebit>();
                // Rows are read in the order the query returns them; no sorting or de-duplication
                // happens here, so duplicate rows become duplicate records.
                while (rdr.Read())
                {
                    TransTypeDebit X = new TransTypeDebit();
                    // A NULL EntryID or foreign key in a non-nullable column maps to 0 here, so 0
                    // means "absent" for these fields and a real key of 0 cannot be told apart
                    // from NULL.
                    X.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    X.TransTypeFK = Utils.GetDBInt32(rdr["TransTypeFK"], 0);
                    X.AccountChartFK = Utils.GetDBInt32(rdr["AccountChartFK"], 0);
                    // Audit columns use the nullable readers so a NULL stays null on the record
                    // instead of turning into a default value.
                    X.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    X.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    X.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    X.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    X.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    // SysRowVersion reads as a 64-bit integer, with 0 when the column is NULL.
                    X.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    // SysRef falls back to an empty string, so a NULL SysRef and a stored empty
                    // string look the same on the record.
                    X.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    R.Add(X);
                }
                return R;
            }
        }

        //Trip Template ------------------------------------------------
        public static async Task<List<Trip>> Trip(string sql)
        {
            // The SqlCommand is built inside the Task.Run delegate, so the query and all row
            // reading happen on a thread-pool thread and the awaiting caller's thread is not
            // blocked. Any exception from opening, executing or reading comes back through the
            // awaited task.
            return await Task.Run(() => Trip(new SqlCommand(sql, WzSqlConnection.WzSqlCon()).ExecuteReader()));
        }
        /// <summary>
        /// The _X suffix marks the synchronous loader, which takes its reader from
        /// Utils.ExecuteReader instead of building a command on WzSqlConnection.WzSqlCon() as the
        /// async overload does.
        /// </summary>
        public static List<Trip> Trip_X(string sql)
        {
            // Whatever Utils.ExecuteReader returns, including null, goes straight to the reader
            // overload, so this method returns null exactly when that call yields no reader.
            return Trip(Utils.W(sql));
        }
        /// <summary>
        /// Every column named below must be in the result set: the SqlDataReader indexer throws
        /// IndexOutOfRangeException for a missing column name, so a query that omits one fails
        /// instead of loading defaults.
        /// </summary>
        public static List<Trip> Trip(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<Trip> R = new List<Trip>();
                while (rdr.Read())
                {
                    Trip X = new Trip();
                    X.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    X.RouteFK = Utils.GetDBInt32(rdr["RouteFK"], 0);
                    X.VehicleFK = Utils.GetDBInt32(rdr["VehicleFK"], 0);
                    // StartTime uses the non-nullable reader, unlike EndTime and the estimated
                    // times, so every trip record carries a start time.
                    X.StartTime = Utils.GetDBDateTime(rdr["StartTime"]);
                    X.DriverFK = Utils.GetDBInt32(rdr["DriverFK"], 0);
                    X.EndTime = Utils.GetDBDateTimeNull(rdr["EndTime"]);
                    X.EstimatedStartTime = Utils.GetDBDateTimeNull(rdr["EstimatedStartTime"]);
                    X.EstimatedEndTime = Utils.GetDBDateTimeNull(rdr["EstimatedEndTime"]);
                    // The decimal readers here take a default of 0 but still fill a nullable
                    // field; how NULL maps between null and that 0 is up to
                    // Utils.GetDBDecimalNull.
                    X.EstimatedDistance = Utils.GetDBDecimalNull(rdr["EstimatedDistance"], 0);
                    X.ActualDistance = Utils.GetDBDecimalNull(rdr["ActualDistance"], 0);
                    X.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    X.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    X.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    X.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    X.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    X.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    X.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    // EstimatedFare and ActualFare are read after the audit columns; since lookups
                    // go by column name, only the names must match the query, not the column
                    // order.
                    X.EstimatedFare = Utils.GetDBDecimalNull(rdr["EstimatedFare"], 0);
                    X.ActualFare = Utils.GetDBDecimalNull(rdr["ActualFare"], 0);
                    R.Add(X);
                }
                return R;
            }
        }

        //TripPassengers Template ------------------------------------------------
        public static async Task<List<TripPassengers>> TripPassengers(string sql)
        {
            return await Task.Run(() => TripPassengers(new SqlCommand(sql, WzSqlConnection.WzSqlCon()).ExecuteReader()));
        }
        public static List<TripPassengers> TripPassengers_X(string sql)
        {
            return TripPassengers(Utils.W(sql));
        }
        public static List<TripPassengers> TripPassengers(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<TripPassengers> R = new List<TripPassengers>();
                while (rdr.Read())
                {
                    TripPassengers X = new TripPassengers();
                    X.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    X.TripFK = Utils.GetDBInt32(rdr["TripFK"], 0);
                    // TripTicketFK is nullable while TripFK and ChatLoginFK are not, so a
                    // passenger row with no ticket keeps a null link while a missing trip or chat
                    // login shows up as 0.
                    X.TripTicketFK = Utils.GetDBInt32Null(rdr["TripTicketFK"]);
                    X.AmountPaid = Utils.GetDBDecimalNull(rdr["AmountPaid"], 0);
                    // TripRating is read as a nullable byte, so the column must come back as a
                    // type the byte reader handles and must fit in 0 to 255.
                    X.TripRating = Utils.GetDBByteNull(rdr["TripRating"]);
                    X.IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]);
                    X.ChatLoginFK = Utils.GetDBInt32(rdr["ChatLoginFK"], 0);
                    X.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    X.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    X.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    X.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    X.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    X.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    X.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    R.Add(X);
                }
                return R;
            }
        }

        //TripTicket Template ------------------------------------------------
        public static async Task<List<TripTicket>> TripTicket(string sql)
        {
            return await Task.Run(() => TripTicket(new SqlCommand(sql, WzSqlConnection.WzSqlCon()).ExecuteReader()));
        }
        public static List<TripTicket> TripTicket_X(string sql)
        {
            return TripTicket(Utils.W(sql));
        }
        public static List<TripTicket> TripTicket(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<TripTicket> R = new List<TripTicket>();
                while (rdr.Read())
                {
                    TripTicket X = new TripTicket();
                    X.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    X.TripFK = Utils.GetDBInt32(rdr["TripFK"], 0);
                    X.FareTypeFK = Utils.GetDBInt32Null(rdr["FareTypeFK"]);
                    X.TicketTypeFK = Utils.GetDBInt32Null(rdr["TicketTypeFK"]);
                    X.TicketTenorFK = Utils.GetDBInt32Null(rdr["TicketTenorFK"]);
                    X.AmountPaid = Utils.GetDBDecimalNull(rdr["AmountPaid"], 0);
                    X.TransactionFee = Utils.GetDBDecimalNull(rdr["TransactionFee"], 0);
                    // TicketID is a string column read with an empty-string default, separate from
                    // the integer EntryID key.
                    X.TicketID = Utils.GetDBString(rdr["TicketID"], "");
                    X.ChatLoginFK = Utils.GetDBInt32(rdr["ChatLoginFK"], 0);
                    X.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    X.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    X.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    X.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    X.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    X.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    X.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    R.Add(X);
                }
                return R;
            }
        }

        //TruckRouting Template ------------------------------------------------
        #if REPEAT // built in DTO.UserDevice-VatFiling.cs
        public static async Task<List<TruckRouting>> TruckRouting(string sql)
        {
            return await Task.Run(() => TruckRouting(new SqlCommand(sql, WzSqlConnection.WzSqlCon()).ExecuteReader()));
        }
        #endif
        public static List<TruckRouting> TruckRouting_X(string sql)
        {
            return TruckRouting(Utils.W(sql));
        }
        public static List<TruckRouting> TruckRouting(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<TruckRouting> R = new List<TruckRouting>();
                while (rdr.Read())
                {
                    TruckRouting X = new TruckRouting();
                    X.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    X.WasteTruckFK = Utils.GetDBInt32(rdr["WasteTruckFK"], 0);
                    X.AddressStreetFK = Utils.GetDBInt32(rdr["AddressStreetFK"], 0);
                    // ArrivalDateTime is required, while DepartureDateTime and DriverFK may be
                    // null, for example for a stop with no departure time recorded yet.
                    X.ArrivalDateTime = Utils.GetDBDateTime(rdr["ArrivalDateTime"]);
                    X.DepartureDateTime = Utils.GetDBDateTimeNull(rdr["DepartureDateTime"]);
                    X.DriverFK = Utils.GetDBInt32Null(rdr["DriverFK"]);
                    X.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    X.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    X.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    X.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    X.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    X.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    X.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    R.Add(X);
                }
                return R;
            }
        }

        //TypeOfConfidentialReport Template ------------------------------------------------
        #if REPEAT // built in DTO.UserDevice-VatFiling.cs
        public static async Task<List<TypeOfConfidentialReport>> TypeOfConfidentialReport(string sql)
        {
            return await Task.Run(() => TypeOfConfidentialReport(new SqlCommand(sql, WzSqlConnection.WzSqlCon()).ExecuteReader()));
        }
        #endif
        public static List<TypeOfConfidentialReport> TypeOfConfidentialReport_X(string sql)
        {
            return TypeOfConfidentialReport(Utils.W(sql));
        }
        public static List<TypeOfConfidentialReport> TypeOfConfidentialReport(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<TypeOfConfidentialReport> R = new List<TypeOfConfidentialReport>();
                while (rdr.Read())
                {
                    TypeOfConfidentialReport X = new TypeOfConfidentialReport();
                    // The two type-lookup loaders (this one and TypeOfCrime) read no SysRef
                    // column, so their queries do not need to return it.
                    X.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    X.TypeOfConfidentialReportName = Utils.GetDBString(rdr["TypeOfConfidentialReportName"], "");
                    X.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    X.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    X.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    X.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    X.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    X.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    R.Add(X);
                }
                return R;
            }
        }

        //TypeOfCrime Template ------------------------------------------------
        #if REPEAT // built in DTO.UserDevice-VatFiling.cs
        public static async Task<List<TypeOfCrime>> TypeOfCrime(string sql)
        {
            return await Task.Run(() => TypeOfCrime(new SqlCommand(sql, WzSqlConnection.WzSqlCon()).ExecuteReader()));
        }
        #endif
        public static List<TypeOfCrime> TypeOfCrime_X(string sql)
        {
            return TypeOfCrime(Utils.W(sql));
        }
        public static List<TypeOfCrime> TypeOfCrime(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<TypeOfCrime> R = new List<TypeOfCrime>();
                while (rdr.Read())
                {
                    TypeOfCrime X = new TypeOfCrime();
                    X.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    X.TypeOfCrimeName = Utils.GetDBString(rdr["TypeOfCrimeName"], "");
                    X.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    X.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    X.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    X.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    X.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    X.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    R.Add(X);
                }
                return R;
            }
        }

        //UnitsOfMeasure Template ------------------------------------------------
        #if REPEAT // built in DTO.UserDevice-VatFiling.cs
        public static async Task<List<UnitsOfMeasure>> UnitsOfMeasure(string sql)
        {
            return await Task.Run(() => UnitsOfMeasure(new SqlCommand(sql, WzSqlConnection.WzSqlCon()).ExecuteReader()));
        }
        #endif
        public static List<UnitsOfMeasure> UnitsOfMeasure_X(string sql)
        {
            return UnitsOfMeasure(Utils.W(sql));
        }
        public static List<UnitsOfMeasure> UnitsOfMeasure(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<UnitsOfMeasure> R = new List<UnitsOfMeasure>();
                while (rdr.Read())
                {
                    UnitsOfMeasure X = new UnitsOfMeasure();
                    X.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    X.ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]);
                    X.UnitsOfMeasureName = Utils.GetDBString(rdr["UnitsOfMeasureName"], "");
                    // EquivParentQuantity is a nullable whole number relating this unit to the
                    // unit in ParentFK; both are null for a unit with no parent. Because it is an
                    // integer, a unit can only be defined as a whole multiple of its parent, for
                    // example 12 units per parent.
                    X.EquivParentQuantity = Utils.GetDBInt32Null(rdr["EquivParentQuantity"]);
                    X.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    X.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    X.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    X.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    X.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    X.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    X.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    R.Add(X);
                }
                return R;
            }
        }

        //UserData Template ------------------------------------------------
        #if REPEAT // built in DTO.UserDevice-VatFiling.cs
        public static async Task<List<UserData>> UserData(string sql)
        {
            return await Task.Run(() => UserData(new SqlCommand(sql, WzSqlConnection.WzSqlCon()).ExecuteReader()));
        }
        #endif
        public static List<UserData> UserData_X(string sql)
        {
            return UserData(Utils.W(sql));
        }
        public static List<UserData> UserData(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<UserData> R = new List<UserData>();
                while (rdr.Read())
                {
                    UserData X = new UserData();
                    X.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    X.Email = Utils.GetDBString(rdr["Email"], "");
                    X.FirstName = Utils.GetDBString(rdr["FirstName"], "");
                    X.MiddleName = Utils.GetDBString(rdr["MiddleName"], "");
                    X.LastName = Utils.GetDBString(rdr["LastName"], "");
                    X.DisplayName = Utils.GetDBString(rdr["DisplayName"], "");
                    X.TitleFK = Utils.GetDBInt32Null(rdr["TitleFK"]);
                    // BirthDate uses the non-nullable date reader, so a user row should carry a
                    // birth date; what a NULL turns into depends on Utils.GetDBDateTime.
                    X.BirthDate = Utils.GetDBDateTime(rdr["BirthDate"]);
                    X.CompanyName = Utils.GetDBString(rdr["CompanyName"], "");
                    // Every flag falls back to false on NULL, so a NULL IsActive, IsEmailVerified
                    // or IsAdmin reads the same as an explicit false.
                    X.IsAdmin = Utils.GetDBBool(rdr["IsAdmin"], false);
                    X.IsActive = Utils.GetDBBool(rdr["IsActive"], false);
                    X.IsEmailVerified = Utils.GetDBBool(rdr["IsEmailVerified"], false);
                    X.IsSuspended = Utils.GetDBBool(rdr["IsSuspended"], false);
                    X.IsAgreeWithTermsAndConditions = Utils.GetDBBool(rdr["IsAgreeWithTermsAndConditions"], false);
                    X.IsSubscribeToNewsLetter = Utils.GetDBBool(rdr["IsSubscribeToNewsLetter"], false);
                    X.EmailGuid = Utils.GetDBString(rdr["EmailGuid"], "");
                    // Password, ReadOnlyPassword and SmsPassword are copied as stored into the
                    // record, so any list this method returns holds those column values and should
                    // not be serialized back to a client as is.
                    X.Password = Utils.GetDBString(rdr["Password"], "");
                    X.ReadOnlyPassword = Utils.GetDBString(rdr["ReadOnlyPassword"], "");
                    X.SmsPassword = Utils.GetDBString(rdr["SmsPassword"], "");
                    X.ipAddress = Utils.GetDBString(rdr["ipAddress"], "");
                    X.IsEmployee = Utils.GetDBBool(rdr["IsEmployee"], false);
                    X.IsCustomer = Utils.GetDBBool(rdr["IsCustomer"], false);
                    X.DeviceToken = Utils.GetDBString(rdr["DeviceToken"], "");
                    X.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    X.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    X.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    X.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    X.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    X.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    X.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    R.Add(X);
                }
                return R;
            }
        }

        //UserDataAttachment Template ------------------------------------------------
        #if REPEAT // built in DTO.UserDevice-VatFiling.cs
        public static async Task<List<UserDataAttachment>> UserDataAttachment(string sql)
        {
            return await Task.Run(() => UserDataAttachment(new SqlCommand(sql, WzSqlConnection.WzSqlCon()).ExecuteReader()));
        }
        #endif
        public static List<UserDataAttachment> UserDataAttachment_X(string sql)
        {
            return UserDataAttachment(Utils.W(sql));
        }
        public static List<UserDataAttachment> UserDataAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<UserDataAttachment> R = new List<UserDataAttachment>();
                while (rdr.Read())
                {
                    UserDataAttachment X = new UserDataAttachment();
                    X.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    // UserDataFK ties the attachment to its user and reads as 0 when NULL.
                    X.UserDataFK = Utils.GetDBInt32(rdr["UserDataFK"], 0);
                    X.Filename = Utils.GetDBString(rdr["Filename"], "");
                    // FileSize and AttachmentType stay null when unset, so a null FileSize means
                    // "not recorded", not a zero-byte file.
                    X.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
                    X.MimeType = Utils.GetDBString(rdr["MimeType"], "");
                    X.IsProfileImage = Utils.GetDBBool(rdr["IsProfileImage"], false);
                    X.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
                    X.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    X.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    X.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    X.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    X.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    X.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    X.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    R.Add(X);
                }
                return R;
            }
        }

        //UserDataAttachmentType Template ------------------------------------------------
        #if REPEAT // built in DTO.UserDevice-VatFiling.cs
        public static async Task<List<UserDataAttachmentType>> UserDataAttachmentType(string sql)
        {
            // The async loader depends on a UserDataAttachmentType overload that takes a
            // SqlDataReader; any change to its signature must keep the argument type distinct from
            // string so overload resolution still picks it.
            return await Task.Run(() => UserDataAttachmentType(new SqlCommand(sql, WzSqlConnection.WzSqlCon()).ExecuteReader()));
        }
        #endif
        public static List<UserDataAttachmentType> UserDataAttachmentType_X(string sql)
        {
            return UserDataAttachmentType(Utils.W(sql));
        }
    }
}
