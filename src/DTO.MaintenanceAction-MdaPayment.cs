namespace ErpWeb.Services.Models {
    public static partial class DTO {

        /// <summary>
        /// Turns each row of the reader into one MaintenanceAction, keeping the rows in reader
        /// order, so three rows give a list of three. Only the first result set is read. This
        /// method owns the reader and disposes it on return or on an exception, so the caller must
        /// not use the reader afterwards.
        /// </summary>
        public static System.Collections.Generic.List<MaintenanceAction> MaintenanceAction(System.Data.SqlClient.SqlDataReader rdr) {
            // A using block accepts a null reader and simply skips disposal, which is why the null
            // check can sit inside it.
            using (rdr) {
                if (rdr == null) {
                    // A null reader gives null rather than an empty list. A query with zero rows
                    // gives an empty list, so callers can tell the two cases apart.
                    return null;
                } else {
                    System.Collections.Generic.List<MaintenanceAction> theList = new System.Collections.Generic.List<MaintenanceAction>();
                    while (rdr.Read()) {
                        // Every column is looked up by name, so the query must return all of these
                        // columns or the indexer throws. A NULL in a non-nullable field becomes
                        // its default: 0 for EntryID, "" for strings, false for IsDeleted. Because
                        // of this, a NULL IsDeleted reads the same as a row that is not deleted.
                        // The audit fields keep NULL as null.
                        MaintenanceAction _dto = new MaintenanceAction() { EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0), MaintenanceActionName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["MaintenanceActionName"], ""), CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0) };
                        theList.Add(_dto);
                    }
                    return theList;
                }
            }
        }

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        #if REPEAT // built in DTO.SchoolManager-MaintenanceProgress.cs
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<MaintenanceAttachment>> MaintenanceAttachment(string sql) {
            // The reader is handed straight to the overload below, which disposes it.
            return MaintenanceAttachment(await ErpWeb.Services.MyCode.Utils.V(sql));
        }
        #endif

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        public static System.Collections.Generic.List<MaintenanceAttachment> MaintenanceAttachment_X(string sql) {
            return MaintenanceAttachment(ErpWeb.Services.MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to MaintenanceAttachment in reader order. The reader is disposed here, and a
        /// null reader gives null.
        /// </summary>
        public static System.Collections.Generic.List<MaintenanceAttachment> MaintenanceAttachment(System.Data.SqlClient.SqlDataReader rdr) {
            using (rdr) {
                if (rdr == null) {
                    return null;
                } else {
                    System.Collections.Generic.List<MaintenanceAttachment> theList = new System.Collections.Generic.List<MaintenanceAttachment>();
                    while (rdr.Read()) {
                        // A NULL MaintenanceFK becomes 0, so a row with no parent reads as
                        // pointing at key 0. FileSize and AttachmentType stay null when the column
                        // is NULL. Filename, MimeType, Notes and SysRef become "".
                        MaintenanceAttachment _dto = new MaintenanceAttachment() { EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0), MaintenanceFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["MaintenanceFK"], 0), Filename = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Filename"], ""), FileSize = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["FileSize"]), MimeType = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["MimeType"], ""), Notes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Notes"], ""), AttachmentType = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["AttachmentType"]), CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "") };
                        theList.Add(_dto);
                    }
                    return theList;
                }
            }
        }

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        #if REPEAT // built in DTO.SchoolManager-MaintenanceProgress.cs
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<MaintenanceAttachmentType>> MaintenanceAttachmentType(string sql) {
            return MaintenanceAttachmentType(await ErpWeb.Services.MyCode.Utils.V(sql));
        }
        #endif

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        public static System.Collections.Generic.List<MaintenanceAttachmentType> MaintenanceAttachmentType_X(string sql) {
            return MaintenanceAttachmentType(ErpWeb.Services.MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to MaintenanceAttachmentType. The reader is disposed on every path.
        /// </summary>
        public static System.Collections.Generic.List<MaintenanceAttachmentType> MaintenanceAttachmentType(System.Data.SqlClient.SqlDataReader rdr) {
            using (rdr) {
                if (rdr == null) {
                    return null;
                } else {
                    System.Collections.Generic.List<MaintenanceAttachmentType> theList = new System.Collections.Generic.List<MaintenanceAttachmentType>();
                    while (rdr.Read()) {
                        // A NULL IsRequired becomes false, so an unset flag reads as not required.
                        // This query has no SysRef column, and adding SysRef to this mapping would
                        // throw for a query that leaves it out.
                        MaintenanceAttachmentType _dto = new MaintenanceAttachmentType() { EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0), MaintenanceAttachmentTypeName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["MaintenanceAttachmentTypeName"], ""), IsRequired = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsRequired"], false), CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0) };
                        theList.Add(_dto);
                    }
                    return theList;
                }
            }
        }

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        #if REPEAT // built in DTO.SchoolManager-MaintenanceProgress.cs
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<MaintenanceProgress>> MaintenanceProgress(string sql) {
            return MaintenanceProgress(await ErpWeb.Services.MyCode.Utils.V(sql));
        }
        #endif

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        public static System.Collections.Generic.List<MaintenanceProgress> MaintenanceProgress_X(string sql) {
            return MaintenanceProgress(ErpWeb.Services.MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Same contract as the other mappers, written with try/finally in place of using. The
        /// reader is disposed even if Read or a column lookup throws, and a null reader gives null.
        /// </summary>
        public static System.Collections.Generic.List<MaintenanceProgress> MaintenanceProgress(System.Data.SqlClient.SqlDataReader rdr) {
            try {
                if (rdr == null) {
                    return null;
                }
                System.Collections.Generic.List<MaintenanceProgress> theList = new System.Collections.Generic.List<MaintenanceProgress>();
                while (rdr.Read()) {
                    // ActionOn is read with the non-nullable date helper, unlike CompletedOn, so
                    // the query is expected to return a value for it. CompletedOn and CompletedBy
                    // stay null until they are set. A NULL MaintenanceFK or MaintenanceActionFK
                    // becomes 0.
                    MaintenanceProgress _dto = new MaintenanceProgress() { EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0), MaintenanceFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["MaintenanceFK"], 0), MaintenanceActionFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["MaintenanceActionFK"], 0), ActionOn = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["ActionOn"]), Notes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Notes"], ""), ActionBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["ActionBy"]), CompletedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CompletedOn"]), CompletedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CompletedBy"]), CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "") };
                    theList.Add(_dto);
                }
                return theList;
            } finally {
                // The check is needed because the try block can be left early with a null reader.
                if (rdr != null) {
                    rdr.Dispose();
                }
            }
        }

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        #if REPEAT // built in DTO.SchoolManager-MaintenanceProgress.cs
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ReminderEmail>> ReminderEmail(string sql) {
            return ReminderEmail(await ErpWeb.Services.MyCode.Utils.V(sql));
        }
        #endif

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        public static System.Collections.Generic.List<ReminderEmail> ReminderEmail_X(string sql) {
            return ReminderEmail(ErpWeb.Services.MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to ReminderEmail and disposes the reader. A null reader gives null, and zero
        /// rows give an empty list.
        /// </summary>
        public static System.Collections.Generic.List<ReminderEmail> ReminderEmail(System.Data.SqlClient.SqlDataReader rdr) {
            using (rdr) {
                if (rdr == null) {
                    return null;
                } else {
                    System.Collections.Generic.List<ReminderEmail> theList = new System.Collections.Generic.List<ReminderEmail>();
                    while (rdr.Read()) {
                        // A NULL ChatUserFK becomes 0, and a NULL Emailaddress becomes "", so an
                        // empty address is indistinguishable from a missing one.
                        ReminderEmail _dto = new ReminderEmail() { EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0), ChatUserFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["ChatUserFK"], 0), Emailaddress = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Emailaddress"], ""), CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "") };
                        theList.Add(_dto);
                    }
                    return theList;
                }
            }
        }

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        #if REPEAT // built in DTO.SchoolManager-MaintenanceProgress.cs
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<ReminderPhone>> ReminderPhone(string sql) {
            return ReminderPhone(await ErpWeb.Services.MyCode.Utils.V(sql));
        }
        #endif

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        public static System.Collections.Generic.List<ReminderPhone> ReminderPhone_X(string sql) {
            return ReminderPhone(ErpWeb.Services.MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to ReminderPhone. The early return still passes through the using block, which
        /// skips disposal for a null reader.
        /// </summary>
        public static System.Collections.Generic.List<ReminderPhone> ReminderPhone(System.Data.SqlClient.SqlDataReader rdr) {
            using (rdr) {
                if (rdr == null) return null;
                System.Collections.Generic.List<ReminderPhone> theList = new System.Collections.Generic.List<ReminderPhone>();
                while (rdr.Read()) {
                    // PhoneNumber is read as a 32-bit integer with 0 for NULL, so a NULL number
                    // and a stored 0 look the same.
                    ReminderPhone _dto = new ReminderPhone() { EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0), ChatUserFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["ChatUserFK"], 0), PhoneNumber = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["PhoneNumber"], 0), CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "") };
                    theList.Add(_dto);
                }
                return theList;
            }
        }

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        #if REPEAT // built in DTO.SchoolManager-MaintenanceProgress.cs
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<SchoolManager>> SchoolManager(string sql) {
            return SchoolManager(await ErpWeb.Services.MyCode.Utils.V(sql));
        }
        #endif

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        public static System.Collections.Generic.List<SchoolManager> SchoolManager_X(string sql) {
            return SchoolManager(ErpWeb.Services.MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to SchoolManager in reader order and disposes the reader.
        /// </summary>
        public static System.Collections.Generic.List<SchoolManager> SchoolManager(System.Data.SqlClient.SqlDataReader rdr) {
            using (rdr) {
                if (rdr == null) {
                    return null;
                } else {
                    System.Collections.Generic.List<SchoolManager> theList = new System.Collections.Generic.List<SchoolManager>();
                    while (rdr.Read()) {
                        // NULL SchoolFK or NoncorporateFK become 0 rather than null.
                        SchoolManager _dto = new SchoolManager() { EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0), SchoolFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["SchoolFK"], 0), NoncorporateFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["NoncorporateFK"], 0), CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "") };
                        theList.Add(_dto);
                    }
                    return theList;
                }
            }
        }

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<SchoolTimetable>> SchoolTimetable(string sql) {
            return SchoolTimetable(await ErpWeb.Services.MyCode.Utils.V(sql));
        }

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        public static System.Collections.Generic.List<SchoolTimetable> SchoolTimetable_X(string sql) {
            return SchoolTimetable(ErpWeb.Services.MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to SchoolTimetable and disposes the reader. A null reader gives null.
        /// </summary>
        public static System.Collections.Generic.List<SchoolTimetable> SchoolTimetable(System.Data.SqlClient.SqlDataReader rdr) {
            using (rdr) {
                if (rdr == null) return null;
                System.Collections.Generic.List<SchoolTimetable> theList = new System.Collections.Generic.List<SchoolTimetable>();
                while (rdr.Read()) {
                    // StartDate uses the non-nullable date helper, while EndDate stays null when
                    // open-ended. A NULL IsExamTimetable reads as false.
                    SchoolTimetable _dto = new SchoolTimetable() { EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0), CourseVenueFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["CourseVenueFK"], 0), StartDate = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["StartDate"]), EndDate = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["EndDate"]), IsExamTimetable = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsExamTimetable"], false), CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "") };
                    theList.Add(_dto);
                }
                return theList;
            }
        }

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<Mda>> Mda(string sql) {
            return Mda(await ErpWeb.Services.MyCode.Utils.V(sql));
        }

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        public static System.Collections.Generic.List<Mda> Mda_X(string sql) {
            return Mda(ErpWeb.Services.MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to Mda and disposes the reader. This query returns no SysRef column.
        /// </summary>
        public static System.Collections.Generic.List<Mda> Mda(System.Data.SqlClient.SqlDataReader rdr) {
            using (rdr) {
                if (rdr == null) return null;
                System.Collections.Generic.List<Mda> theList = new System.Collections.Generic.List<Mda>();
                while (rdr.Read()) {
                    // A NULL MdaName becomes "", and a NULL EntryID becomes 0.
                    Mda _dto = new Mda() { EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0), MdaName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["MdaName"], ""), CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0) };
                    theList.Add(_dto);
                }
                return theList;
            }
        }

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<MdaCustomer>> MdaCustomer(string sql) {
            return MdaCustomer(await ErpWeb.Services.MyCode.Utils.V(sql));
        }

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        public static System.Collections.Generic.List<MdaCustomer> MdaCustomer_X(string sql) {
            return MdaCustomer(ErpWeb.Services.MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to MdaCustomer and disposes the reader.
        /// </summary>
        public static System.Collections.Generic.List<MdaCustomer> MdaCustomer(System.Data.SqlClient.SqlDataReader rdr) {
            using (rdr) {
                if (rdr == null) return null;
                System.Collections.Generic.List<MdaCustomer> theList = new System.Collections.Generic.List<MdaCustomer>();
                while (rdr.Read()) {
                    // CustomerFK stays null when unset, unlike the other foreign keys here, which
                    // fall back to 0.
                    MdaCustomer _dto = new MdaCustomer() { EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0), CustomerName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["CustomerName"], ""), CustomerFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CustomerFK"]), CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0), SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "") };
                    theList.Add(_dto);
                }
                return theList;
            }
        }

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<MdaOfficer>> MdaOfficer(string sql) {
            return MdaOfficer(await ErpWeb.Services.MyCode.Utils.V(sql));
        }

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        public static System.Collections.Generic.List<MdaOfficer> MdaOfficer_X(string sql) {
            return MdaOfficer(ErpWeb.Services.MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps rows to MdaOfficer and disposes the reader. A null reader gives null, and this
        /// query has no SysRef column.
        /// </summary>
        public static System.Collections.Generic.List<MdaOfficer> MdaOfficer(System.Data.SqlClient.SqlDataReader rdr) {
            using (rdr) {
                if (rdr == null) {
                    return null;
                } else {
                    System.Collections.Generic.List<MdaOfficer> theList = new System.Collections.Generic.List<MdaOfficer>();
                    while (rdr.Read()) {
                        // Phone is read through the nullable decimal helper with 0M passed as its
                        // second argument.
                        MdaOfficer _dto = new MdaOfficer() { EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0), OfficerName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["OfficerName"], ""), Phone = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr["Phone"], 0M), CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]), CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]), UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]), UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]), IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false), SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0) };
                        theList.Add(_dto);
                    }
                    return theList;
                }
            }
        }

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        public static async System.Threading.Tasks.Task<System.Collections.Generic.List<MdaPayment>> MdaPayment(string sql) {
            // Hands the reader to the MdaPayment overload that takes a reader, which owns it from
            // then on.
            return MdaPayment(await ErpWeb.Services.MyCode.Utils.V(sql));
        }

        //This returns a List of classes which reflects the query/stored procedure (using sql text) given in the argument.
        public static System.Collections.Generic.List<MdaPayment> MdaPayment_X(string sql) {
            return MdaPayment(ErpWeb.Services.MyCode.Utils.W(sql));
        }
    }
}
