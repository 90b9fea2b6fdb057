namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Web;

    using ErpWeb.Services.MyCode;

    public static partial class DTO
    {
        //--StudentAppraisalCriteria

        #if REPEAT // built in DTO.CourseAssignmentDetails-WsEcoGetStatementTrans.cs
        public static async System.Threading.Tasks.Task<List<StudentAppraisalCriteria>> StudentAppraisalCriteria(string sql)
        { return StudentAppraisalCriteria(await Utils.V(sql)); }
        #endif
        /// <summary>
        /// This is the same mapping as the async overload, but it blocks on Utils.W instead of
        /// awaiting Utils.R.
        /// </summary>
        public static List<StudentAppraisalCriteria> StudentAppraisalCriteria_X(string sql) 
        { return StudentAppraisalCriteria(Utils.W(sql)); }

        /// <summary>
        /// This turns every row of the reader into one item, in the order the query returns them.
        /// The method takes ownership of the reader and disposes it.
        /// </summary>
        public static List<StudentAppraisalCriteria> StudentAppraisalCriteria(SqlDataReader rdr)
        {
            // A using block accepts a null reader and simply skips disposal, so the null check can
            // sit inside it. The reader is always closed when this method returns, including when
            // a column lookup throws.
            using (rdr)
            {
                // A null reader gives a null list, not an empty one. Callers must tell this apart
                // from a query that matched no rows.
                if (rdr == null) return null;
                // Rows are copied into a materialised list so they can still be used after the
                // reader is disposed.
                List<StudentAppraisalCriteria> s = new List<StudentAppraisalCriteria>();
                // This is forward-only and reads a single result set. Any further result sets from
                // the query are ignored.
                while (rdr.Read())
                {
                    // Every column named here must exist in the query's result set, or the name
                    // indexer throws. A NULL value maps to the default given (0, "" or false), or
                    // to null for the nullable members.
                    StudentAppraisalCriteria t = new StudentAppraisalCriteria
                    {

                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        CriteriaName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["CriteriaName"], ""),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),	//Active begins
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)	//Active ends
                    };
                    s.Add(t);
                }
                // If the query matched no rows, this returns an empty list.
                return s;
            }
        }


        //--StudentAppraisalPeriod

        #if REPEAT // built in DTO.CourseAssignmentDetails-WsEcoGetStatementTrans.cs
        public static async System.Threading.Tasks.Task<List<StudentAppraisalPeriod>> StudentAppraisalPeriod(string sql)
        { return StudentAppraisalPeriod(await Utils.V(sql)); }
        #endif
        /// <summary>
        /// This is the blocking variant; it runs the query through Utils.W.
        /// </summary>
        public static List<StudentAppraisalPeriod> StudentAppraisalPeriod_X(string sql) 
        { return StudentAppraisalPeriod(Utils.W(sql)); }

        /// <summary>
        /// This has the same reader rules as the criteria mapper. It takes ownership of the reader,
        /// returns null for a null reader, and returns an empty list when there are no rows.
        /// </summary>
        public static List<StudentAppraisalPeriod> StudentAppraisalPeriod(SqlDataReader rdr)
        {
            // The using block closes the reader even if the mapping throws part-way through.
            using (rdr)
            {
                if (rdr == null) return null;
                List<StudentAppraisalPeriod> s = new List<StudentAppraisalPeriod>();
                while (rdr.Read())
                {
                    // AppraisalDate stays nullable, so a period with no date keeps null rather
                    // than getting a default date.
                    StudentAppraisalPeriod t = new StudentAppraisalPeriod
                    {

                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        AppraisalPeriodName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["AppraisalPeriodName"], ""),
                        AppraisalDate = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["AppraisalDate"]),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),	//Active begins
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)	//Active ends
                    };
                    s.Add(t);
                }
                return s;
            }
        }


        //--StudentAssessment

        #if REPEAT // built in DTO.CourseAssignmentDetails-WsEcoGetStatementTrans.cs
        public static async System.Threading.Tasks.Task<List<StudentAssessment>> StudentAssessment(string sql)
        { return StudentAssessment(await Utils.V(sql)); }
        #endif
        /// <summary>
        /// This is the blocking variant; it runs the query through Utils.W.
        /// </summary>
        public static List<StudentAssessment> StudentAssessment_X(string sql) 
        { return StudentAssessment(Utils.W(sql)); }

        /// <summary>
        /// This has the same reader rules as the criteria mapper: it takes ownership of the reader,
        /// returns null for a null reader, and returns an empty list when there are no rows.
        /// </summary>
        public static List<StudentAssessment> StudentAssessment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<StudentAssessment> s = new List<StudentAssessment>();
                while (rdr.Read())
                {
                    // A NULL foreign key or score reads as 0 here. Code that checks these members
                    // cannot tell a missing link from the value 0.
                    StudentAssessment t = new StudentAssessment
                    {

                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        StudentFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["StudentFK"], 0),
                        ClassTeacherFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["ClassTeacherFK"], 0),
                        PeriodFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["PeriodFK"], 0),
                        CriteriaFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["CriteriaFK"], 0),
                        NumericScore = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["NumericScore"], 0),
                        AlphabeticScore = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["AlphabeticScore"], ""),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),	//Active begins
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")	//Active ends
                    };
                    s.Add(t);
                }
                return s;
            }
        }


        //--WsEcoApi

        #if REPEAT // built in DTO.CourseAssignmentDetails-WsEcoGetStatementTrans.cs
        public static async System.Threading.Tasks.Task<List<WsEcoApi>> WsEcoApi(string sql)
        { return WsEcoApi(await Utils.V(sql)); }
        #endif
        /// <summary>
        /// This is the blocking variant; it runs the query through Utils.W.
        /// </summary>
        public static List<WsEcoApi> WsEcoApi_X(string sql) 
        { return WsEcoApi(Utils.W(sql)); }

        /// <summary>
        /// This has the same reader rules as the criteria mapper. Every text column that is NULL
        /// becomes "", so callers test for empty strings, not null.
        /// </summary>
        public static List<WsEcoApi> WsEcoApi(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<WsEcoApi> s = new List<WsEcoApi>();
                while (rdr.Read())
                {
                    // All ten text columns must be in the select list, even ones the caller does
                    // not use.
                    WsEcoApi t = new WsEcoApi
                    {

                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        FunctionName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["FunctionName"], ""),
                        HttpEndPoint = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["HttpEndPoint"], ""),
                        HttpMethod = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["HttpMethod"], ""),
                        XmlRoot = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["XmlRoot"], ""),
                        XmlRootHdr = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["XmlRootHdr"], ""),
                        XmlRootIn = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["XmlRootIn"], ""),
                        XmlRootOut = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["XmlRootOut"], ""),
                        Notes = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Notes"], ""),
                        HttpResponseEndPoint = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["HttpResponseEndPoint"], ""),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),	//Active begins
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)	//Active ends
                    };
                    s.Add(t);
                }
                return s;
            }
        }


        //--WsEcoGetBalance

        #if REPEAT // built in DTO.CourseAssignmentDetails-WsEcoGetStatementTrans.cs
        public static async System.Threading.Tasks.Task<List<WsEcoGetBalance>> WsEcoGetBalance(string sql)
        { return WsEcoGetBalance(await Utils.V(sql)); }
        #endif
        /// <summary>
        /// This is the blocking variant; it runs the query through Utils.W.
        /// </summary>
        public static List<WsEcoGetBalance> WsEcoGetBalance_X(string sql) 
        { return WsEcoGetBalance(Utils.W(sql)); }

        /// <summary>
        /// This has the same reader rules as the criteria mapper: it takes ownership of the reader,
        /// returns null for a null reader, and returns an empty list when there are no rows.
        /// </summary>
        public static List<WsEcoGetBalance> WsEcoGetBalance(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<WsEcoGetBalance> s = new List<WsEcoGetBalance>();
                while (rdr.Read())
                {
                    // BalanceDate goes through the non-nullable date getter, while DateOfBalance
                    // stays nullable. The two are read with different NULL handling, so a schema
                    // change to either column has to keep its getter in step.
                    WsEcoGetBalance t = new WsEcoGetBalance
                    {

                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsEcoApiFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["WsEcoApiFK"], 0),
                        AppId = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["AppId"], ""),
                        AppKey = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["AppKey"], ""),
                        AccountNumber = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["AccountNumber"], ""),
                        BalanceDate = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["BalanceDate"]),
                        StatusCode = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["StatusCode"], ""),
                        StatusMessage = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["StatusMessage"], ""),
                        DrAvailableBalance = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr["DrAvailableBalance"], 0),
                        CrAvailableBalance = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr["CrAvailableBalance"], 0),
                        AccountName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["AccountName"], ""),
                        Nuban = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Nuban"], ""),
                        BankSortCode = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["BankSortCode"], ""),
                        AccountCurrency = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["AccountCurrency"], ""),
                        DateOfBalance = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateOfBalance"]),
                        DrBookBalance = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr["DrBookBalance"], 0),
                        CrBookBalance = ErpWeb.Services.MyCode.Utils.GetDBDecimalNull(rdr["CrBookBalance"], 0),
                        CustomerBankAccountFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["CustomerBankAccountFK"], 0),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),	//Active begins
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")	//Active ends
                    };
                    s.Add(t);
                }
                return s;
            }
        }


        //--WsEcoGetStatement

        #if REPEAT // built in DTO.CourseAssignmentDetails-WsEcoGetStatementTrans.cs
        public static async System.Threading.Tasks.Task<List<WsEcoGetStatement>> WsEcoGetStatement(string sql)
        { return WsEcoGetStatement(await Utils.V(sql)); }
        #endif
        /// <summary>
        /// This is the blocking variant; it runs the query through Utils.W.
        /// </summary>
        public static List<WsEcoGetStatement> WsEcoGetStatement_X(string sql) 
        { return WsEcoGetStatement(Utils.W(sql)); }

        /// <summary>
        /// This has the same reader rules as the criteria mapper. It takes ownership of the reader,
        /// returns null for a null reader, and returns an empty list when there are no rows.
        /// </summary>
        public static List<WsEcoGetStatement> WsEcoGetStatement(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<WsEcoGetStatement> s = new List<WsEcoGetStatement>();
                while (rdr.Read())
                {
                    // StartDate and EndDate use the non-nullable date getter, unlike the audit
                    // dates below it.
                    WsEcoGetStatement t = new WsEcoGetStatement
                    {

                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsEcoApiFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["WsEcoApiFK"], 0),
                        AppId = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["AppId"], ""),
                        AppKey = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["AppKey"], ""),
                        AccountNumber = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["AccountNumber"], ""),
                        StartDate = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["StartDate"]),
                        EndDate = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["EndDate"]),
                        StatusCode = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["StatusCode"], ""),
                        StatusMessage = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["StatusMessage"], ""),
                        CustomerBankAccountFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["CustomerBankAccountFK"], 0),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),	//Active begins
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")	//Active ends
                    };
                    s.Add(t);
                }
                return s;
            }
        }


        //--WsEcoGetStatementTrans

        #if REPEAT // built in DTO.CourseAssignmentDetails-WsEcoGetStatementTrans.cs
        public static async System.Threading.Tasks.Task<List<WsEcoGetStatementTrans>> WsEcoGetStatementTrans(string sql)
        { return WsEcoGetStatementTrans(await Utils.V(sql)); }
        #endif
        /// <summary>
        /// This is the blocking variant; it runs the query through Utils.W.
        /// </summary>
        public static List<WsEcoGetStatementTrans> WsEcoGetStatementTrans_X(string sql) 
        { return WsEcoGetStatementTrans(Utils.W(sql)); }

        /// <summary>
        /// This has the same reader rules as the criteria mapper. It takes ownership of the reader,
        /// returns null for a null reader, and returns an empty list when there are no rows.
        /// </summary>
        public static List<WsEcoGetStatementTrans> WsEcoGetStatementTrans(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<WsEcoGetStatementTrans> s = new List<WsEcoGetStatementTrans>();
                while (rdr.Read())
                {
                    // TransAmount and Balance use the non-nullable decimal getter with default 0,
                    // so a NULL amount reads as 0. TransPartyBankAccountFK stays nullable, unlike
                    // the other foreign keys in this file.
                    WsEcoGetStatementTrans t = new WsEcoGetStatementTrans
                    {

                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        WsEcoGetStatementFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["WsEcoGetStatementFK"], 0),
                        TransAmount = ErpWeb.Services.MyCode.Utils.GetDBDecimal(rdr["TransAmount"], 0),
                        Narration = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["Narration"], ""),
                        TransType = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["TransType"], ""),
                        TransactionDate = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["TransactionDate"]),
                        ValueDate = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["ValueDate"]),
                        Balance = ErpWeb.Services.MyCode.Utils.GetDBDecimal(rdr["Balance"], 0),
                        TransactionReference = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["TransactionReference"], ""),
                        TransPartyBankSortcode = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["TransPartyBankSortcode"], ""),
                        TransPartyBankAccountNumber = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["TransPartyBankAccountNumber"], ""),
                        TransPartyEmailCsv = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["TransPartyEmailCsv"], ""),
                        TransPartyPhoneCsv = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["TransPartyPhoneCsv"], ""),
                        BankUniqueID = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["BankUniqueID"], ""),
                        TransPartyBankAccountFK = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["TransPartyBankAccountFK"]),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),	//Active begins
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")	//Active ends
                    };
                    s.Add(t);
                }
                return s;
            }
        }


        //--Cadre

        #if REPEAT // built in DTO.Cadre-FormqAttachment.cs
        public static async System.Threading.Tasks.Task<List<Cadre>> Cadre(string sql)
        { return Cadre(await Utils.V(sql)); }
        #endif
        /// <summary>
        /// This is the blocking variant; it runs the query through Utils.W.
        /// </summary>
        public static List<Cadre> Cadre_X(string sql) 
        { return Cadre(Utils.W(sql)); }

        /// <summary>
        /// This has the same reader rules as the criteria mapper. It takes ownership of the reader,
        /// returns null for a null reader, and returns an empty list when there are no rows.
        /// </summary>
        public static List<Cadre> Cadre(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<Cadre> s = new List<Cadre>();
                while (rdr.Read())
                {
                    Cadre t = new Cadre
                    {

                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        CadreName = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["CadreName"], ""),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),	//Active begins
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0)	//Active ends
                    };
                    s.Add(t);
                }
                return s;
            }
        }


        //--SchoolFeesClass

        #if REPEAT // built in DTO.Cadre-FormqAttachment.cs
        public static async System.Threading.Tasks.Task<List<SchoolFeesClass>> SchoolFeesClass(string sql)
        { return SchoolFeesClass(await Utils.V(sql)); }
        #endif
        /// <summary>
        /// This is the blocking variant; it runs the query through Utils.W.
        /// </summary>
        public static List<SchoolFeesClass> SchoolFeesClass_X(string sql) 
        { return SchoolFeesClass(Utils.W(sql)); }

        /// <summary>
        /// This has the same reader rules as the criteria mapper. It takes ownership of the reader,
        /// returns null for a null reader, and returns an empty list when there are no rows.
        /// </summary>
        public static List<SchoolFeesClass> SchoolFeesClass(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<SchoolFeesClass> s = new List<SchoolFeesClass>();
                while (rdr.Read())
                {
                    // DateStopped is nullable while DateStarted is not. A NULL OncePerYear or
                    // OncePerAcademicPeriod reads as false.
                    SchoolFeesClass t = new SchoolFeesClass
                    {

                        EntryID = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["EntryID"], 0),
                        SchoolClassFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["SchoolClassFK"], 0),
                        BillItemFK = ErpWeb.Services.MyCode.Utils.GetDBInt32(rdr["BillItemFK"], 0),
                        Amount = ErpWeb.Services.MyCode.Utils.GetDBDecimal(rdr["Amount"], 0),
                        DateStarted = ErpWeb.Services.MyCode.Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        OncePerYear = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["OncePerYear"], false),
                        OncePerAcademicPeriod = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["OncePerAcademicPeriod"], false),
                        CreatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["CreatedBy"]),	//Active begins
                        CreatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = ErpWeb.Services.MyCode.Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = ErpWeb.Services.MyCode.Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = ErpWeb.Services.MyCode.Utils.GetDBBool(rdr["IsDeleted"], false),
                        SysRowVersion = ErpWeb.Services.MyCode.Utils.GetDBInt64(rdr["SysRowVersion"], 0),
                        SysRef = ErpWeb.Services.MyCode.Utils.GetDBString(rdr["SysRef"], "")	//Active ends
                    };
                    s.Add(t);
                }
                return s;
            }
        }


        //--SchoolFeesCourse

        #if REPEAT // built in DTO.Cadre-FormqAttachment.cs
        public static async System.Threading.Tasks.Task<List<SchoolFeesCourse>> SchoolFeesCourse(string sql)
        { return SchoolFeesCourse(await Utils.V(sql)); }
        #endif
        public static List<SchoolFeesCourse> SchoolFeesCourse_X(string sql) 
        { return SchoolFeesCourse(Utils.W(sql)); }
    }
}
