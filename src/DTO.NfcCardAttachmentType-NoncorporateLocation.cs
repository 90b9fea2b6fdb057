/*
 * Turns query results into in-memory lists of entity objects, with one group of public static
 * methods per entity in the shared partial DTO class. For most entities, an async method awaits
 * MyCode.Utils.V(sql) and an _X method calls MyCode.Utils.W(sql) without awaiting. Both pass that
 * result to a reader-taking overload of the same name. That overload owns the reader: it disposes
 * it on exit, reads every row forward-only, and copies named columns into one new object per row
 * through the MyCode.Utils.GetDB helpers. A null reader yields a null list and a reader with no
 * rows yields an empty list, so callers must tell those two outcomes apart.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        // NfcCardAttachmentType
        public static List<NfcCardAttachmentType> NfcCardAttachmentType(SqlDataReader rdr)
        {
            // The using block takes ownership of the reader, so it is disposed on every exit path.
            // That includes the early null return and any exception thrown while mapping a row,
            // and callers must not touch the reader afterwards. C# allows a using statement on a
            // null reference and then simply skips disposal, which is why the null check can sit
            // inside the block.
            using (rdr)
            {
                // Null in gives null out rather than an empty list, so callers that iterate the
                // result need their own null check. A reader with zero rows still reaches the loop
                // below and returns an empty list.
                if (rdr == null) return null;
                // The list grows row by row and holds the whole result set in memory before
                // anything is returned.
                var s = new List<NfcCardAttachmentType>();
                // Read advances a forward-only cursor and returns false after the last row. Each
                // row is therefore visited once, in the order the query produced it.
                while (rdr.Read())
                {
                    // Columns are looked up by name, so the query's column order does not matter
                    // and extra columns are ignored. Every name listed here must be present in the
                    // result, though: SqlDataReader throws IndexOutOfRangeException for an unknown
                    // column name, and that aborts the whole list.
                    var o = new NfcCardAttachmentType
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"]),
                        NfcCardAttachmentTypeName = MyCode.Utils.GetDBString(rdr["NfcCardAttachmentTypeName"]),
                        IsRequired = MyCode.Utils.GetDBBool(rdr["IsRequired"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"]),
                    };
                    // Rows keep their read order; with rows for EntryID 4 and then 7, the list
                    // ends up as [4, 7].
                    s.Add(o);
                }
                // The list is returned only after the loop finishes. A failure on, say, the third
                // of five rows discards the two objects already built, and the exception surfaces
                // instead.
                return s;
            }
        }


        // NfcPayment
        public static async System.Threading.Tasks.Task<List<NfcPayment>> NfcPayment(string sql)
        {
            // The result of V is awaited, but the mapping that follows uses the synchronous Read,
            // so the rows themselves are fetched without further awaiting.
            var rdr = await MyCode.Utils.V(sql);
            // Overload resolution sends the awaited result to the reader-taking NfcPayment below,
            // which disposes it and maps its rows. A null result therefore becomes a null list.
            return NfcPayment(rdr);
        }

        /// <summary>
        /// Synchronous counterpart of the async overload: it takes W's result directly instead of
        /// awaiting V, and otherwise follows the same mapping and the same null and empty rules.
        /// </summary>
        public static List<NfcPayment> NfcPayment_X(string sql)
        {
            return NfcPayment(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Builds one NfcPayment per row, disposing the reader when done, exactly like the other
        /// reader overloads.
        /// </summary>
        public static List<NfcPayment> NfcPayment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<NfcPayment>();
                while (rdr.Read())
                {
                    // Amount, PayingCardFK, ReceivingCardFK and TransDate go through helpers
                    // without the Null suffix, while UserDeviceFK, Lat, Lng and Fee use the Null
                    // variants. Moving a column between the two groups means changing both the
                    // helper here and the matching property's type.
                    var o = new NfcPayment
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"]),
                        Amount = MyCode.Utils.GetDBDecimal(rdr["Amount"]),
                        PayingCardFK = MyCode.Utils.GetDBInt32(rdr["PayingCardFK"]),
                        ReceivingCardFK = MyCode.Utils.GetDBInt32(rdr["ReceivingCardFK"]),
                        UserDeviceFK = MyCode.Utils.GetDBInt32Null(rdr["UserDeviceFK"]),
                        TransDate = MyCode.Utils.GetDBDateTime(rdr["TransDate"]),
                        Ref = MyCode.Utils.GetDBString(rdr["Ref"]),
                        EncryptedCardPIN = MyCode.Utils.GetDBString(rdr["EncryptedCardPIN"]),
                        GoogleStreetName = MyCode.Utils.GetDBString(rdr["GoogleStreetName"]),
                        Lat = MyCode.Utils.GetDBDecimalNull(rdr["Lat"]),
                        Lng = MyCode.Utils.GetDBDecimalNull(rdr["Lng"]),
                        Fee = MyCode.Utils.GetDBDecimalNull(rdr["Fee"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"]),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"]),
                        NfcCollectionFK = MyCode.Utils.GetDBInt32Null(rdr["NfcCollectionFK"]),
                    };
                    // One object per row; twenty-one columns are copied, and any column not named
                    // above is never read.
                    s.Add(o);
                }
                return s;
            }
        }


        // Noncorporate
        public static async System.Threading.Tasks.Task<List<Noncorporate>> Noncorporate(string sql)
        {
            // Awaits V and hands its result to the reader overload, so the null and empty rules of
            // that overload apply to this task's result too.
            var rdr = await MyCode.Utils.V(sql);
            return Noncorporate(rdr);
        }

        /// <summary>
        /// Blocking form of the Noncorporate query, built on W instead of V.
        /// </summary>
        public static List<Noncorporate> Noncorporate_X(string sql)
        {
            return Noncorporate(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Maps a person-style row with thirty-one columns, the widest mapping here, so a query for
        /// it must select every one of them by these exact names.
        /// </summary>
        public static List<Noncorporate> Noncorporate(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<Noncorporate>();
                while (rdr.Read())
                {
                    // MotherFK and FatherFK are read with the nullable integer helper, as are the
                    // other FK columns except none here is required. PhoneNumber goes through
                    // GetDBDecimalNull rather than a string helper, so it arrives as whatever that
                    // helper returns for a numeric column.
                    var o = new Noncorporate
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"]),
                        NoncorporateFullName = MyCode.Utils.GetDBString(rdr["NoncorporateFullName"]),
                        FirstName = MyCode.Utils.GetDBString(rdr["FirstName"]),
                        SurName = MyCode.Utils.GetDBString(rdr["SurName"]),
                        TitleFK = MyCode.Utils.GetDBInt32Null(rdr["TitleFK"]),
                        IsFemale = MyCode.Utils.GetDBBool(rdr["IsFemale"]),
                        MotherFK = MyCode.Utils.GetDBInt32Null(rdr["MotherFK"]),
                        FatherFK = MyCode.Utils.GetDBInt32Null(rdr["FatherFK"]),
                        BirthDate = MyCode.Utils.GetDBDateTimeNull(rdr["BirthDate"]),
                        StateOfBirth = MyCode.Utils.GetDBInt32Null(rdr["StateOfBirth"]),
                        Nationality = MyCode.Utils.GetDBInt32Null(rdr["Nationality"]),
                        UserDataFK = MyCode.Utils.GetDBInt32Null(rdr["UserDataFK"]),
                        AcctOfficer = MyCode.Utils.GetDBInt32Null(rdr["AcctOfficer"]),
                        BVN = MyCode.Utils.GetDBString(rdr["BVN"]),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"]),
                        IsFromJtb = MyCode.Utils.GetDBBool(rdr["IsFromJtb"]),
                        JtbTaxPayerNo = MyCode.Utils.GetDBInt32Null(rdr["JtbTaxPayerNo"]),
                        JtbAllocatedTin = MyCode.Utils.GetDBInt32Null(rdr["JtbAllocatedTin"]),
                        EbsPayerID = MyCode.Utils.GetDBInt32Null(rdr["EbsPayerID"]),
                        NameClean = MyCode.Utils.GetDBString(rdr["NameClean"]),
                        PhoneCountryCodeFK = MyCode.Utils.GetDBInt32Null(rdr["PhoneCountryCodeFK"]),
                        PhoneNumber = MyCode.Utils.GetDBDecimalNull(rdr["PhoneNumber"]),
                        EmailAddress = MyCode.Utils.GetDBString(rdr["EmailAddress"]),
                        ReligionFK = MyCode.Utils.GetDBInt32Null(rdr["ReligionFK"]),
                    };
                    // Rows are appended as read; nothing here removes duplicates or filters on
                    // IsDeleted, so rows flagged as deleted reach the caller unless the query
                    // excludes them.
                    s.Add(o);
                }
                return s;
            }
        }


        // NoncorporateAttachment
        public static async System.Threading.Tasks.Task<List<NoncorporateAttachment>> NoncorporateAttachment(string sql)
        {
            // Async entry point for attachment rows tied to a Noncorporate record.
            var rdr = await MyCode.Utils.V(sql);
            return NoncorporateAttachment(rdr);
        }

        /// <summary>
        /// Synchronous entry point for the same rows, built on W.
        /// </summary>
        public static List<NoncorporateAttachment> NoncorporateAttachment_X(string sql)
        {
            return NoncorporateAttachment(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Owns and disposes the reader; null in gives null out, and no rows gives an empty list.
        /// </summary>
        public static List<NoncorporateAttachment> NoncorporateAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<NoncorporateAttachment>();
                while (rdr.Read())
                {
                    // Shares every column with the NoncorporateIdentificationAttachment mapping
                    // below except the key column: NoncorporateFK here versus
                    // NoncorporateIdentificationFK there. A change to the shared columns should be
                    // made in both to keep them alike.
                    var o = new NoncorporateAttachment
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"]),
                        NoncorporateFK = MyCode.Utils.GetDBInt32(rdr["NoncorporateFK"]),
                        Filename = MyCode.Utils.GetDBString(rdr["Filename"]),
                        FileSize = MyCode.Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = MyCode.Utils.GetDBString(rdr["MimeType"]),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"]),
                        AttachmentType = MyCode.Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"]),
                    };
                    s.Add(o);
                }
                return s;
            }
        }


        // NoncorporateAttachmentType
        public static async System.Threading.Tasks.Task<List<NoncorporateAttachmentType>> NoncorporateAttachmentType(string sql)
        {
            // Async entry point for the attachment type lookup rows.
            var rdr = await MyCode.Utils.V(sql);
            return NoncorporateAttachmentType(rdr);
        }

        /// <summary>
        /// Synchronous entry point for the same lookup, built on W.
        /// </summary>
        public static List<NoncorporateAttachmentType> NoncorporateAttachmentType_X(string sql)
        {
            return NoncorporateAttachmentType(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Same shape as the NfcCardAttachmentType overload at the top: only the name column
        /// differs.
        /// </summary>
        public static List<NoncorporateAttachmentType> NoncorporateAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<NoncorporateAttachmentType>();
                while (rdr.Read())
                {
                    // Type rows map nine columns and, unlike the attachment rows, read no SysRef
                    // column, so a query for this type need not select it.
                    var o = new NoncorporateAttachmentType
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"]),
                        NoncorporateAttachmentTypeName = MyCode.Utils.GetDBString(rdr["NoncorporateAttachmentTypeName"]),
                        IsRequired = MyCode.Utils.GetDBBool(rdr["IsRequired"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"]),
                    };
                    s.Add(o);
                }
                return s;
            }
        }


        // NoncorporateIdentification
        public static async System.Threading.Tasks.Task<List<NoncorporateIdentification>> NoncorporateIdentification(string sql)
        {
            // Async entry point for identification rows of a Noncorporate record.
            var rdr = await MyCode.Utils.V(sql);
            return NoncorporateIdentification(rdr);
        }

        /// <summary>
        /// Synchronous entry point for the same rows, built on W.
        /// </summary>
        public static List<NoncorporateIdentification> NoncorporateIdentification_X(string sql)
        {
            return NoncorporateIdentification(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Disposes the reader on every exit path and preserves the row order from the query.
        /// </summary>
        public static List<NoncorporateIdentification> NoncorporateIdentification(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<NoncorporateIdentification>();
                while (rdr.Read())
                {
                    // IssuedDate and ExpiryDate use GetDBDateTime without the Null suffix, unlike
                    // CreatedOn and UpdatedOn. Both dates are therefore read as required values,
                    // whatever that helper does with an empty column.
                    var o = new NoncorporateIdentification
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"]),
                        NoncorporateFK = MyCode.Utils.GetDBInt32(rdr["NoncorporateFK"]),
                        IdentificationTypeFK = MyCode.Utils.GetDBInt32(rdr["IdentificationTypeFK"]),
                        IssuedBy = MyCode.Utils.GetDBInt32Null(rdr["IssuedBy"]),
                        RefCode = MyCode.Utils.GetDBString(rdr["RefCode"]),
                        IssuedDate = MyCode.Utils.GetDBDateTime(rdr["IssuedDate"]),
                        ExpiryDate = MyCode.Utils.GetDBDateTime(rdr["ExpiryDate"]),
                        StateOfIssue = MyCode.Utils.GetDBInt32Null(rdr["StateOfIssue"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"]),
                    };
                    s.Add(o);
                }
                return s;
            }
        }


        // NoncorporateIdentificationAttachment
        public static async System.Threading.Tasks.Task<List<NoncorporateIdentificationAttachment>> NoncorporateIdentificationAttachment(string sql)
        {
            // Async entry point for attachments that hang off an identification record rather than
            // directly off a Noncorporate record.
            var rdr = await MyCode.Utils.V(sql);
            return NoncorporateIdentificationAttachment(rdr);
        }

        /// <summary>
        /// Synchronous entry point for the same rows, built on W.
        /// </summary>
        public static List<NoncorporateIdentificationAttachment> NoncorporateIdentificationAttachment_X(string sql)
        {
            return NoncorporateIdentificationAttachment(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Mirrors the NoncorporateAttachment overload column for column apart from the key column
        /// named in the mapping.
        /// </summary>
        public static List<NoncorporateIdentificationAttachment> NoncorporateIdentificationAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<NoncorporateIdentificationAttachment>();
                while (rdr.Read())
                {
                    // NoncorporateIdentificationFK is read with the non-null integer helper, while
                    // FileSize and AttachmentType use the nullable one.
                    var o = new NoncorporateIdentificationAttachment
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"]),
                        NoncorporateIdentificationFK = MyCode.Utils.GetDBInt32(rdr["NoncorporateIdentificationFK"]),
                        Filename = MyCode.Utils.GetDBString(rdr["Filename"]),
                        FileSize = MyCode.Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = MyCode.Utils.GetDBString(rdr["MimeType"]),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"]),
                        AttachmentType = MyCode.Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"]),
                    };
                    s.Add(o);
                }
                return s;
            }
        }


        // NoncorporateIdentificationAttachmentType
        public static async System.Threading.Tasks.Task<List<NoncorporateIdentificationAttachmentType>> NoncorporateIdentificationAttachmentType(string sql)
        {
            // Async entry point for the identification attachment type lookup.
            var rdr = await MyCode.Utils.V(sql);
            return NoncorporateIdentificationAttachmentType(rdr);
        }

        /// <summary>
        /// Synchronous entry point for the same lookup, built on W.
        /// </summary>
        public static List<NoncorporateIdentificationAttachmentType> NoncorporateIdentificationAttachmentType_X(string sql)
        {
            return NoncorporateIdentificationAttachmentType(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// The third of the nine-column type mappings in this file; like the other two, it reads no
        /// SysRef.
        /// </summary>
        public static List<NoncorporateIdentificationAttachmentType> NoncorporateIdentificationAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<NoncorporateIdentificationAttachmentType>();
                while (rdr.Read())
                {
                    // The name column is NoncorporateIdentificationAttachmentTypeName, so a query
                    // shared with the other type lookups must alias its name column to this exact
                    // label.
                    var o = new NoncorporateIdentificationAttachmentType
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"]),
                        NoncorporateIdentificationAttachmentTypeName = MyCode.Utils.GetDBString(rdr["NoncorporateIdentificationAttachmentTypeName"]),
                        IsRequired = MyCode.Utils.GetDBBool(rdr["IsRequired"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"]),
                    };
                    s.Add(o);
                }
                return s;
            }
        }


        // NoncorporateLink
        public static async System.Threading.Tasks.Task<List<NoncorporateLink>> NoncorporateLink(string sql)
        {
            // Async entry point for link rows of a Noncorporate record.
            var rdr = await MyCode.Utils.V(sql);
            return NoncorporateLink(rdr);
        }

        /// <summary>
        /// Synchronous entry point for the same rows, built on W.
        /// </summary>
        public static List<NoncorporateLink> NoncorporateLink_X(string sql)
        {
            return NoncorporateLink(MyCode.Utils.W(sql));
        }

        /// <summary>
        /// Reads eighteen columns per row into a NoncorporateLink and disposes the reader when the
        /// loop ends or throws.
        /// </summary>
        public static List<NoncorporateLink> NoncorporateLink(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var s = new List<NoncorporateLink>();
                while (rdr.Read())
                {
                    // VerificationCode, DateVerificationCodeSent, DateCodeVerified and
                    // CodeVerifiedBy are copied as stored. Nothing in this mapping compares or
                    // checks them, and IsActive and IsPrimary are likewise copied without any
                    // cross-row check, so several rows can come back marked primary.
                    var o = new NoncorporateLink
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr["EntryID"]),
                        NoncorporateFK = MyCode.Utils.GetDBInt32(rdr["NoncorporateFK"]),
                        LinkTypeFK = MyCode.Utils.GetDBInt32(rdr["LinkTypeFK"]),
                        LinkAddress = MyCode.Utils.GetDBString(rdr["LinkAddress"]),
                        Notes = MyCode.Utils.GetDBString(rdr["Notes"]),
                        IsActive = MyCode.Utils.GetDBBool(rdr["IsActive"]),
                        IsPrimary = MyCode.Utils.GetDBBool(rdr["IsPrimary"]),
                        VerificationCode = MyCode.Utils.GetDBString(rdr["VerificationCode"]),
                        DateVerificationCodeSent = MyCode.Utils.GetDBDateTimeNull(rdr["DateVerificationCodeSent"]),
                        DateCodeVerified = MyCode.Utils.GetDBDateTimeNull(rdr["DateCodeVerified"]),
                        CodeVerifiedBy = MyCode.Utils.GetDBInt32Null(rdr["CodeVerifiedBy"]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = MyCode.Utils.GetDBString(rdr["SysRef"]),
                    };
                    s.Add(o);
                }
                return s;
            }
        }


        // NoncorporateLocation
        public static async System.Threading.Tasks.Task<List<NoncorporateLocation>> NoncorporateLocation(string sql)
        {
            // Awaits V for location rows and passes the result on by overload resolution, exactly
            // as the other async entry points do.
            var rdr = await MyCode.Utils.V(sql);
            // The NoncorporateLocation call here resolves to a reader-taking overload of the same
            // name, which decides the null and empty behaviour of this result.
            return NoncorporateLocation(rdr);
        }

        /// <summary>
        /// Synchronous entry point for location rows, built on W.
        /// </summary>
        public static List<NoncorporateLocation> NoncorporateLocation_X(string sql)
        {
            // W's result goes straight into the reader-taking NoncorporateLocation overload, with
            // no await.
            return NoncorporateLocation(MyCode.Utils.W(sql));
        }
    }
}
