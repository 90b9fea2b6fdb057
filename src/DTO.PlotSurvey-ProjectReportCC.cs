using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Each mapper here shares one contract. It reads the reader to the end, disposes it, and
    /// returns one item per row in the order the rows arrive. Inside this class a bare call such as
    /// PlotSurvey(reader) binds to the mapper method. In List&lt;PlotSurvey&gt; or new PlotSurvey
    /// the same name means the model type.
    /// </summary>
    public static partial class DTO
    {

        #region PlotSurvey
        /// <summary>
        /// 从“查询地块测量信息”返回的 SqlDataReader 对象中读取数据，形成对象列表。
        /// </summary>
        /// <param name="streamReader"></param>
        /// <returns></returns>
        public static List<PlotSurvey> PlotSurvey(SqlDataReader streamReader)
        {
            // The list is created before the first Read, so a query that yields no rows returns an
            // empty list, never null.
            List<PlotSurvey> list = new List<PlotSurvey>();

            // The reader is forward-only, so the list order is the result-set order and any ORDER
            // BY in the query carries through. Rows are not deduplicated, so a query that returns
            // the same row twice gives two items.
            while (streamReader.Read())
            {
                // Columns are looked up by name, so every query passed here must return each
                // column named below, including the seven shared sys columns. A missing column
                // makes the indexer throw IndexOutOfRangeException while the first row is mapped,
                // and the exception leaves this method without returning a list.
                PlotSurvey item = new PlotSurvey
                {
                    //sys
                    ID = Utils.GetDBInt32(streamReader["ID"]),
                    Note = Utils.GetDBString(streamReader["Note"]),
                    Creator = Utils.GetDBString(streamReader["Creator"]),
                    Created = Utils.GetDBDateTimeNull(streamReader["Created"]),
                    Modifier = Utils.GetDBString(streamReader["Modifier"]),
                    Modified = Utils.GetDBDateTimeNull(streamReader["Modified"]),
                    Flag = Utils.GetDBInt32(streamReader["Flag"]),

                    //biz
                    PlotCode = Utils.GetDBString(streamReader["PlotCode"]),
                    PlotName = Utils.GetDBString(streamReader["PlotName"]),
                    SurveyCompany = Utils.GetDBString(streamReader["SurveyCompany"]),
                    SurveyCompanyTel = Utils.GetDBString(streamReader["SurveyCompanyTel"]),
                    SurveyFolder = Utils.GetDBString(streamReader["SurveyFolder"]),
                    SurveyResponsibleMan = Utils.GetDBString(streamReader["SurveyResponsibleMan"]),
                    SurveyResponsibleManTel = Utils.GetDBString(streamReader["SurveyResponsibleManTel"]),
                    SurveyResult = Utils.GetDBString(streamReader["SurveyResult"]),
                    SurveyResultFolder = Utils.GetDBString(streamReader["SurveyResultFolder"])

                };
                // The item is added only after every column of its row has been converted, so the
                // list never holds a half-filled item.
                list.Add(item);
            }
            // Disposing here means the caller hands over the reader. After this method returns,
            // the reader cannot be read again and nothing it returned is left open by this method.
            streamReader.Dispose();

            return list;
        }

        /// <summary>
        /// This fetches and maps in one step. Only obtaining the reader is awaited; the row loop in
        /// the mapper calls the blocking Read.
        /// </summary>
        private static async Task<List<PlotSurvey>> QueryPlotSurveyAsync(string strSql)
        {
            SqlDataReader myReader = await ErpWeb.Services.MyCode.Utils.V(strSql);
            // The reader is passed on and disposed inside the mapper, so it must not be used again
            // after this line.
            List<PlotSurvey> dtl = Models.DTO.PlotSurvey(myReader);

            return dtl;
        }
        #endregion

        #region PlotSurveyAttachment
        /// <summary>
        /// 从“查询地块测量附件信息”返回的 SqlDataReader 对象中读取数据，形成对象列表。
        /// </summary>
        /// <param name="streamReader"></param>
        /// <returns></returns>
        public static List<PlotSurveyAttachment> PlotSurveyAttachment(SqlDataReader streamReader)
        {
            // Same contract as the survey mapper, and the query must supply PlotCode plus the
            // three Attachment columns alongside the sys columns.
            List<PlotSurveyAttachment> list = new List<PlotSurveyAttachment>();

            while (streamReader.Read())
            {
                PlotSurveyAttachment item = new PlotSurveyAttachment
                {
                    //sys
                    ID = Utils.GetDBInt32(streamReader["ID"]),
                    Note = Utils.GetDBString(streamReader["Note"]),
                    Creator = Utils.GetDBString(streamReader["Creator"]),
                    Created = Utils.GetDBDateTimeNull(streamReader["Created"]),
                    Modifier = Utils.GetDBString(streamReader["Modifier"]),
                    Modified = Utils.GetDBDateTimeNull(streamReader["Modified"]),
                    Flag = Utils.GetDBInt32(streamReader["Flag"]),

                    //biz
                    PlotCode = Utils.GetDBString(streamReader["PlotCode"]),
                    AttachmentName = Utils.GetDBString(streamReader["AttachmentName"]),
                    AttachmentType = Utils.GetDBInt32Null(streamReader["AttachmentType"]),
                    AttachmentPath = Utils.GetDBString(streamReader["AttachmentPath"]),

                };
                list.Add(item);
            }
            // After this point the reader is closed, so callers cannot read a further result set
            // from it.
            streamReader.Dispose();

            return list;
        }

        /// <summary>
        /// Only the wait for the reader is asynchronous; the mapping that follows runs on the
        /// continuation.
        /// </summary>
        private static async Task<List<PlotSurveyAttachment>> QueryPlotSurveyAttachmentAsync(string strSql)
        {
            SqlDataReader myReader = await ErpWeb.Services.MyCode.Utils.V(strSql);
            List<PlotSurveyAttachment> dtl = Models.DTO.PlotSurveyAttachment(myReader);

            return dtl;
        }
        #endregion 

        #region PlotSurveyAttachmentType
        /// <summary>
        /// 从“查询地块测量附件类型信息”返回的 SqlDataReader 对象中读取数据，形成对象列表。
        /// </summary>
        /// <param name="streamReader"></param>
        /// <returns></returns>
        public static List<PlotSurveyAttachmentType> PlotSurveyAttachmentType(SqlDataReader streamReader)
        {
            // The query must return the ttname and ttorder columns under exactly those names.
            List<PlotSurveyAttachmentType> list = new List<PlotSurveyAttachmentType>();

            while (streamReader.Read())
            {
                PlotSurveyAttachmentType item = new PlotSurveyAttachmentType
                {
                    //sys
                    ID = Utils.GetDBInt32(streamReader["ID"]),
                    Note = Utils.GetDBString(streamReader["Note"]),
                    Creator = Utils.GetDBString(streamReader["Creator"]),
                    Created = Utils.GetDBDateTimeNull(streamReader["Created"]),
                    Modifier = Utils.GetDBString(streamReader["Modifier"]),
                    Modified = Utils.GetDBDateTimeNull(streamReader["Modified"]),
                    Flag = Utils.GetDBInt32(streamReader["Flag"]),

                    //biz
                    ttname = Utils.GetDBString(streamReader["ttname"]),
                    ttorder = Utils.GetDBString(streamReader["ttorder"]),

                };
                list.Add(item);
            }
            // The reader is disposed once every row has been mapped.
            streamReader.Dispose();

            return list;
        }

        private static async Task<List<PlotSurveyAttachmentType>> QueryPlotSurveyAttachmentTypeAsync(string strSql)
        {
            SqlDataReader myReader = await ErpWeb.Services.MyCode.Utils.V(strSql);
            List<PlotSurveyAttachmentType> dtl = Models.DTO.PlotSurveyAttachmentType(myReader);

            return dtl;
        }
        #endregion

        #region Poll
        /// <summary>
        /// 从“查询民调信息”返回的 SqlDataReader 对象中读取数据，形成对象列表。
        /// </summary>
        /// <param name="streamReader"></param>
        /// <returns></returns>
        public static List<Poll> Poll(SqlDataReader streamReader)
        {
            // The result set must carry both the poll columns and the ProjectCode and ProjectName
            // columns. If the query returns them from a join, a poll that matches several rows
            // appears once per row.
            List<Poll> list = new List<Poll>();

            while (streamReader.Read())
            {
                Poll item = new Poll
                {
                    //sys
                    ID = Utils.GetDBInt32(streamReader["ID"]),
                    Note = Utils.GetDBString(streamReader["Note"]),
                    Creator = Utils.GetDBString(streamReader["Creator"]),
                    Created = Utils.GetDBDateTimeNull(streamReader["Created"]),
                    Modifier = Utils.GetDBString(streamReader["Modifier"]),
                    Modified = Utils.GetDBDateTimeNull(streamReader["Modified"]),
                    Flag = Utils.GetDBInt32(streamReader["Flag"]),

                    //biz
                    PollCode = Utils.GetDBString(streamReader["PollCode"]),
                    PollName = Utils.GetDBString(streamReader["PollName"]),
                    ProjectCode = Utils.GetDBString(streamReader["ProjectCode"]),
                    ProjectName = Utils.GetDBString(streamReader["ProjectName"])

                };
                list.Add(item);
            }
            // The reader is disposed once every row has been mapped.
            streamReader.Dispose();

            return list;
        }

        private static async Task<List<Poll>> QueryPollAsync(string strSql)
        {
            SqlDataReader myReader = await ErpWeb.Services.MyCode.Utils.V(strSql);
            List<Poll> dtl = Models.DTO.Poll(myReader);

            return dtl;
        }
        #endregion 

        #region PollAnswer
        /// <summary>
        /// 从“查询民调答卷信息”返回的 SqlDataReader 对象中读取数据，形成对象列表。
        /// </summary>
        /// <param name="streamReader"></param>
        /// <returns></returns>
        public static List<PollAnswer> PollAnswer(SqlDataReader streamReader)
        {
            // One item is made per answer row. PollCode and PollQuestionCode are copied as text,
            // so grouping answers by question is left to the caller.
            List<PollAnswer> list = new List<PollAnswer>();

            while (streamReader.Read())
            {
                PollAnswer item = new PollAnswer
                {
                    //sys
                    ID = Utils.GetDBInt32(streamReader["ID"]),
                    Note = Utils.GetDBString(streamReader["Note"]),
                    Creator = Utils.GetDBString(streamReader["Creator"]),
                    Created = Utils.GetDBDateTimeNull(streamReader["Created"]),
                    Modifier = Utils.GetDBString(streamReader["Modifier"]),
                    Modified = Utils.GetDBDateTimeNull(streamReader["Modified"]),
                    Flag = Utils.GetDBInt32(streamReader["Flag"]),

                    //biz
                    PollCode = Utils.GetDBString(streamReader["PollCode"]),
                    PollQuestionCode = Utils.GetDBString(streamReader["PollQuestionCode"]),
                    PollQuestionName = Utils.GetDBString(streamReader["PollQuestionName"]),
                    AnswerCode = Utils.GetDBString(streamReader["AnswerCode"]),
                    AnswerName = Utils.GetDBString(streamReader["AnswerName"])

                };
                list.Add(item);
            }
            // The reader is disposed once every row has been mapped.
            streamReader.Dispose();

            return list;
        }

        private static async Task<List<PollAnswer>> QueryPollAnswerAsync(string strSql)
        {
            SqlDataReader myReader = await ErpWeb.Services.MyCode.Utils.V(strSql);
            List<PollAnswer> dtl = Models.DTO.PollAnswer(myReader);

            return dtl;
        }
        #endregion

        #region PollAnswerOption
        /// <summary>
        /// 从“查询民调答卷选项信息”返回的 SqlDataReader 对象中读取数据，形成对象列表。
        /// </summary>
        /// <param name="streamReader"></param>
        /// <returns></returns>
        public static List<PollAnswerOption> PollAnswerOption(SqlDataReader streamReader)
        {
            // The query must return all eight option columns. IfOther, QuestionOrder and
            // QuestionType come through ObjectToString, so this mapper does not interpret them.
            List<PollAnswerOption> list = new List<PollAnswerOption>();

            while (streamReader.Read())
            {
                PollAnswerOption item = new PollAnswerOption
                {
                    //sys
                    ID = Utils.GetDBInt32(streamReader["ID"]),
                    Note = Utils.GetDBString(streamReader["Note"]),
                    Creator = Utils.GetDBString(streamReader["Creator"]),
                    Created = Utils.GetDBDateTimeNull(streamReader["Created"]),
                    Modifier = Utils.GetDBString(streamReader["Modifier"]),
                    Modified = Utils.GetDBDateTimeNull(streamReader["Modified"]),
                    Flag = Utils.GetDBInt32(streamReader["Flag"]),

                    //biz
                    PollCode = Utils.GetDBString(streamReader["PollCode"]),
                    PollQuestionCode = Utils.GetDBString(streamReader["PollQuestionCode"]),
                    PollQuestionName = Utils.GetDBString(streamReader["PollQuestionName"]),
                    PollOptionCode = Utils.GetDBString(streamReader["PollOptionCode"]),
                    PollOptionName = Utils.GetDBString(streamReader["PollOptionName"]),
                    IfOther = Utils.GetDBString(streamReader["IfOther"]),
                    QuestionOrder = Utils.GetDBString(streamReader["QuestionOrder"]),
                    QuestionType = Utils.GetDBString(streamReader["QuestionType"])

                };
                list.Add(item);
            }
            // The reader is disposed once every row has been mapped.
            streamReader.Dispose();

            return list;
        }

        private static async Task<List<PollAnswerOption>> QueryPollAnswerOptionAsync(string strSql)
        {
            SqlDataReader myReader = await ErpWeb.Services.MyCode.Utils.V(strSql);
            List<PollAnswerOption> dtl = Models.DTO.PollAnswerOption(myReader);

            return dtl;
        }
        #endregion

        #region PollQuestion
        /// <summary>
        /// 从“查询民调题目信息”返回的 SqlDataReader 对象中读取数据，形成对象列表。
        /// </summary>
        /// <param name="streamReader"></param>
        /// <returns></returns>
        public static List<PollQuestion> PollQuestion(SqlDataReader streamReader)
        {
            // PollQuestionOrder goes through DecimalToInt while IfRequest and IfMultiAnswer stay
            // text. A query that returns those flags in another form reaches the model unchanged
            // as strings.
            List<PollQuestion> list = new List<PollQuestion>();

            while (streamReader.Read())
            {
                PollQuestion item = new PollQuestion
                {
                    //sys
                    ID = Utils.GetDBInt32(streamReader["ID"]),
                    Note = Utils.GetDBString(streamReader["Note"]),
                    Creator = Utils.GetDBString(streamReader["Creator"]),
                    Created = Utils.GetDBDateTimeNull(streamReader["Created"]),
                    Modifier = Utils.GetDBString(streamReader["Modifier"]),
                    Modified = Utils.GetDBDateTimeNull(streamReader["Modified"]),
                    Flag = Utils.GetDBInt32(streamReader["Flag"]),

                    //biz
                    PollCode = Utils.GetDBString(streamReader["PollCode"]),
                    PollQuestionCode = Utils.GetDBString(streamReader["PollQuestionCode"]),
                    PollQuestionName = Utils.GetDBString(streamReader["PollQuestionName"]),
                    PollQuestionOrder = Utils.GetDBInt32(streamReader["PollQuestionOrder"]),
                    IfRequest = Utils.GetDBString(streamReader["IfRequest"]),
                    IfMultiAnswer = Utils.GetDBString(streamReader["IfMultiAnswer"])

                };
                list.Add(item);
            }
            // The reader is disposed once every row has been mapped.
            streamReader.Dispose();

            return list;
        }

        private static async Task<List<PollQuestion>> QueryPollQuestionAsync(string strSql)
        {
            SqlDataReader myReader = await ErpWeb.Services.MyCode.Utils.V(strSql);
            List<PollQuestion> dtl = Models.DTO.PollQuestion(myReader);

            return dtl;
        }
        #endregion

        #region PriceCatalog
        /// <summary>
        /// 从“查询价格目录信息”返回的 SqlDataReader 对象中读取数据，形成对象列表。
        /// </summary>
        /// <param name="streamReader"></param>
        /// <returns></returns>
        public static List<PriceCatalog> PriceCatalog(SqlDataReader streamReader)
        {
            // Each catalog level is stored as a code and name pair, so the query must return both
            // columns of every pair as well as the three price columns.
            List<PriceCatalog> list = new List<PriceCatalog>();

            while (streamReader.Read())
            {
                PriceCatalog item = new PriceCatalog
                {
                    //sys
                    ID = Utils.GetDBInt32(streamReader["ID"]),
                    Note = Utils.GetDBString(streamReader["Note"]),
                    Creator = Utils.GetDBString(streamReader["Creator"]),
                    Created = Utils.GetDBDateTimeNull(streamReader["Created"]),
                    Modifier = Utils.GetDBString(streamReader["Modifier"]),
                    Modified = Utils.GetDBDateTimeNull(streamReader["Modified"]),
                    Flag = Utils.GetDBInt32(streamReader["Flag"]),

                    //biz
                    CatalogType = Utils.GetDBString(streamReader["CatalogType"]),
                    CatalogTypeName = Utils.GetDBString(streamReader["CatalogTypeName"]),
                    CatalogCategory = Utils.GetDBString(streamReader["CatalogCategory"]),
                    CatalogCategoryName = Utils.GetDBString(streamReader["CatalogCategoryName"]),
                    CatalogSubCategory = Utils.GetDBString(streamReader["CatalogSubCategory"]),
                    CatalogSubCategoryName = Utils.GetDBString(streamReader["CatalogSubCategoryName"]),
                    ResourceType = Utils.GetDBString(streamReader["ResourceType"]),
                    ResourceTypeName = Utils.GetDBString(streamReader["ResourceTypeName"]),
                    ResourceCategory = Utils.GetDBString(streamReader["ResourceCategory"]),
                    ResourceCategoryName = Utils.GetDBString(streamReader["ResourceCategoryName"]),
                    CatalogName = Utils.GetDBString(streamReader["CatalogName"]),
                    PriceUnit = Utils.GetDBString(streamReader["PriceUnit"]),
                    SupplyCost = Utils.DoubleToDouble(streamReader["SupplyCost"], 2),
                    ServicePrice = Utils.DoubleToDouble(streamReader["ServicePrice"], 2),
                    ProductCost = Utils.DoubleToDouble(streamReader["ProductCost"], 2),
                    Remark = Utils.GetDBString(streamReader["Remark"]),

                };
                list.Add(item);
            }
            // The reader is disposed once every row has been mapped.
            streamReader.Dispose();

            return list;
        }

        private static async Task<List<PriceCatalog>> QueryPriceCatalogAsync(string strSql)
        {
            SqlDataReader myReader = await ErpWeb.Services.MyCode.Utils.V(strSql);
            List<PriceCatalog> dtl = Models.DTO.PriceCatalog(myReader);

            return dtl;
        }
        #endregion

        #region Probate
        /// <summary>
        /// 从“查询招标投标信息”返回的 SqlDataReader 对象中读取数据，形成对象列表。
        /// </summary>
        /// <param name="streamReader"></param>
        /// <returns></returns>
        #if REPEAT // built in DTO.PollAnswerOption-ProjectReportCC.cs
        public static List<Probate> Probate(SqlDataReader streamReader)
        {
            // ProjectId and ProbateTypeId are read as numbers here, while elsewhere in this class
            // projects are keyed by the text ProjectCode. A query that joins the two must match on
            // the right column.
            List<Probate> list = new List<Probate>();

            while (streamReader.Read())
            {
                Probate item = new Probate
                {
                    //sys
                    ID = Utils.GetDBInt32(streamReader["ID"]),
                    Note = Utils.GetDBString(streamReader["Note"]),
                    Creator = Utils.GetDBString(streamReader["Creator"]),
                    Created = Utils.GetDBDateTimeNull(streamReader["Created"]),
                    Modifier = Utils.GetDBString(streamReader["Modifier"]),
                    Modified = Utils.GetDBDateTimeNull(streamReader["Modified"]),
                    Flag = Utils.GetDBInt32(streamReader["Flag"]),

                    //biz
                    ProbateNo = Utils.GetDBString(streamReader["ProbateNo"]),
                    ProjectId = Utils.GetDBInt32(streamReader["ProjectId"]),
                    ProbateTypeId = Utils.GetDBInt32(streamReader["ProbateTypeId"]),
                    ProbateTypeName = Utils.GetDBString(streamReader["ProbateTypeName"]),
                    ProbateName = Utils.GetDBString(streamReader["ProbateName"]),
                    ProbateTimes = Utils.GetDBInt32(streamReader["ProbateTimes"]),
                    ProbateRate = Utils.GetDBInt32(streamReader["ProbateRate"]),
                    ProbateDate = Utils.DateTimeToDateWithoutTime(streamReader["ProbateDate"])

                };
                list.Add(item);
            }
            // The reader is disposed once every row has been mapped.
            streamReader.Dispose();

            return list;
        }
        #endif

        private static async Task<List<Probate>> QueryProbateAsync(string strSql)
        {
            SqlDataReader myReader = await ErpWeb.Services.MyCode.Utils.V(strSql);
            List<Probate> dtl = Models.DTO.Probate(myReader);

            return dtl;
        }
        #endregion

        #region ProbateApplicant
        /// <summary>
        /// 从“查询招标投标申请人信息”返回的 SqlDataReader 对象中读取数据，形成对象列表
        /// </summary>
        /// <param name="streamReader"></param>
        /// <returns></returns>
        public static List<ProbateApplicant> ProbateApplicant(SqlDataReader streamReader)
        {
            // Beyond the applicant and organisation columns, the query must return all nine
            // Qualification columns. Each of the three grades is read as an Id plus a name, so
            // both columns of each pair are needed.
            List<ProbateApplicant> list = new List<ProbateApplicant>();

            while (streamReader.Read())
            {
                ProbateApplicant item = new ProbateApplicant
                {
                    //sys
                    ID = Utils.GetDBInt32(streamReader["ID"]),
                    Note = Utils.GetDBString(streamReader["Note"]),
                    Creator = Utils.GetDBString(streamReader["Creator"]),
                    Created = Utils.GetDBDateTimeNull(streamReader["Created"]),
                    Modifier = Utils.GetDBString(streamReader["Modifier"]),
                    Modified = Utils.GetDBDateTimeNull(streamReader["Modified"]),
                    Flag = Utils.GetDBInt32(streamReader["Flag"]),

                    //biz
                    ProbateId = Utils.GetDBInt32(streamReader["ProbateId"]),
                    ApplicantName = Utils.GetDBString(streamReader["ApplicantName"]),
                    ApplicantIdNo = Utils.GetDBString(streamReader["ApplicantIdNo"]),
                    ApplicantTel = Utils.GetDBString(streamReader["ApplicantTel"]),
                    OrgName = Utils.GetDBString(streamReader["OrgName"]),
                    OrgUnitedCreditCode = Utils.GetDBString(streamReader["OrgUnitedCreditCode"]),
                    OrgTel = Utils.GetDBString(streamReader["OrgTel"])

                    ,
                    QualificationCertificateNo = Utils.GetDBString(streamReader["QualificationCertificateNo"]),
                    QualificationGradeId = Utils.GetDBInt32(streamReader["QualificationGradeId"]),
                    QualificationGradeName = Utils.GetDBString(streamReader["QualificationGradeName"]),
                    QualificationSupervisorNo = Utils.GetDBString(streamReader["QualificationSupervisorNo"]),
                    QualificationSupervisorGradeId = Utils.GetDBInt32(streamReader["QualificationSupervisorGradeId"]),
                    QualificationSupervisorGradeName = Utils.GetDBString(streamReader["QualificationSupervisorGradeName"]),
                    QualificationConstructorNo = Utils.GetDBString(streamReader["QualificationConstructorNo"]),
                    QualificationConstructorGradeId = Utils.GetDBInt32(streamReader["QualificationConstructorGradeId"]),
                    QualificationConstructorGradeName = Utils.GetDBString(streamReader["QualificationConstructorGradeName"])

                };
                list.Add(item);
            }
            // The reader is disposed once every row has been mapped.
            streamReader.Dispose();

            return list;
        }

        private static async Task<List<ProbateApplicant>> QueryProbateApplicantAsync(string strSql)
        {
            SqlDataReader myReader = await ErpWeb.Services.MyCode.Utils.V(strSql);
            List<ProbateApplicant> dtl = Models.DTO.ProbateApplicant(myReader);

            return dtl;
        }
        #endregion

        #region ProbateAttachment
        /// <summary>
        /// 从“查询招标投标附件”返回的 SqlDataReader 对象中读取数据，形成对象列表。
        /// </summary>
        /// <param name="streamReader"></param>
        /// <returns></returns>
        public static List<ProbateAttachment> ProbateAttachment(SqlDataReader streamReader)
        {
            // ItemOrder is read as a number here, so ordering attachments by this property is
            // numeric, unlike the text order fields on the poll and plot types.
            List<ProbateAttachment> list = new List<ProbateAttachment>();

            while (streamReader.Read())
            {
                ProbateAttachment item = new ProbateAttachment
                {
                    //sys
                    ID = Utils.GetDBInt32(streamReader["ID"]),
                    Note = Utils.GetDBString(streamReader["Note"]),
                    Creator = Utils.GetDBString(streamReader["Creator"]),
                    Created = Utils.GetDBDateTimeNull(streamReader["Created"]),
                    Modifier = Utils.GetDBString(streamReader["Modifier"]),
                    Modified = Utils.GetDBDateTimeNull(streamReader["Modified"]),
                    Flag = Utils.GetDBInt32(streamReader["Flag"]),

                    //biz
                    ProbateId = Utils.GetDBInt32(streamReader["ProbateId"]),
                    AttachmentName = Utils.GetDBString(streamReader["AttachmentName"]),
                    AttachmentTypeId = Utils.GetDBInt32(streamReader["AttachmentTypeId"]),
                    AttachmentTypeName = Utils.GetDBString(streamReader["AttachmentTypeName"]),
                    ItemOrder = Utils.GetDBInt32(streamReader["ItemOrder"]),
                    Path = Utils.GetDBString(streamReader["Path"])

                };
                list.Add(item);
            }
            // The reader is disposed once every row has been mapped.
            streamReader.Dispose();

            return list;
        }

        private static async Task<List<ProbateAttachment>> QueryProbateAttachmentAsync(string strSql)
        {
            SqlDataReader myReader = await ErpWeb.Services.MyCode.Utils.V(strSql);
            List<ProbateAttachment> dtl = Models.DTO.ProbateAttachment(myReader);

            return dtl;
        }
        #endregion

        #region ProbateAttachmentType
        /// <summary>
        /// 从“查询招标投标附件类型”返回的 SqlDataReader 对象中读取数据，形成对象列表。
        /// </summary>
        /// <param name="streamReader"></param>
        /// <returns></returns>
        public static List<ProbateAttachmentType> ProbateAttachmentType(SqlDataReader streamReader)
        {
            // Beyond the sys columns, only TypeName is read.
            List<ProbateAttachmentType> list = new List<ProbateAttachmentType>();

            while (streamReader.Read())
            {
                ProbateAttachmentType item = new ProbateAttachmentType
                {
                    //sys
                    ID = Utils.GetDBInt32(streamReader["ID"]),
                    Note = Utils.GetDBString(streamReader["Note"]),
                    Creator = Utils.GetDBString(streamReader["Creator"]),
                    Created = Utils.GetDBDateTimeNull(streamReader["Created"]),
                    Modifier = Utils.GetDBString(streamReader["Modifier"]),
                    Modified = Utils.GetDBDateTimeNull(streamReader["Modified"]),
                    Flag = Utils.GetDBInt32(streamReader["Flag"]),

                    //biz
                    TypeName = Utils.GetDBString(streamReader["TypeName"])

                };
                list.Add(item);
            }
            // The reader is disposed once every row has been mapped.
            streamReader.Dispose();

            return list;
        }

        private static async Task<List<ProbateAttachmentType>> QueryProbateAttachmentTypeAsync(string strSql)
        {
            SqlDataReader myReader = await ErpWeb.Services.MyCode.Utils.V(strSql);
            List<ProbateAttachmentType> dtl = Models.DTO.ProbateAttachmentType(myReader);

            return dtl;
        }
        #endregion

        #region ProceedingType
        /// <summary>
        /// 从“查询工程工序类型”返回的 SqlDataReader 对象中读取数据，形成对象列表。
        /// </summary>
        /// <param name="streamReader"></param>
        /// <returns></returns>
        public static List<ProceedingType> ProceedingType(SqlDataReader streamReader)
        {
            // This reads the same column set as the tender attachment types, with TypeName as the
            // only business column, so one query shape can feed either mapper.
            List<ProceedingType> list = new List<ProceedingType>();

            while (streamReader.Read())
            {
                ProceedingType item = new ProceedingType
                {
                    //sys
                    ID = Utils.GetDBInt32(streamReader["ID"]),
                    Note = Utils.GetDBString(streamReader["Note"]),
                    Creator = Utils.GetDBString(streamReader["Creator"]),
                    Created = Utils.GetDBDateTimeNull(streamReader["Created"]),
                    Modifier = Utils.GetDBString(streamReader["Modifier"]),
                    Modified = Utils.GetDBDateTimeNull(streamReader["Modified"]),
                    Flag = Utils.GetDBInt32(streamReader["Flag"]),

                    //biz
                    TypeName = Utils.GetDBString(streamReader["TypeName"])

                };
                list.Add(item);
            }
            // The reader is disposed once every row has been mapped.
            streamReader.Dispose();

            return list;
        }

        private static async Task<List<ProceedingType>> QueryProceedingTypeAsync(string strSql)
        {
            SqlDataReader myReader = await ErpWeb.Services.MyCode.Utils.V(strSql);
            List<ProceedingType> dtl = Models.DTO.ProceedingType(myReader);

            return dtl;
        }
        #endregion

        #region ProcessingAction
        /// <summary>
        /// 从“查询工序清单”返回的 SqlDataReader 对象中读取数据，形成对象列表。
        /// </summary>
        /// <param name="streamReader"></param>
        /// <returns></returns>
        public static List<ProcessingAction> ProcessingAction(SqlDataReader streamReader)
        {
            // Every business column, including the Id columns and ProceedingRealQuantity, goes
            // through ObjectToString. Quantities and ids therefore reach the model as text and are
            // never parsed or checked here.
            List<ProcessingAction> list = new List<ProcessingAction>();

            while (streamReader.Read())
            {
                ProcessingAction item = new ProcessingAction
                {
                    //sys
                    ID = Utils.GetDBInt32(streamReader["ID"]),
                    Note = Utils.GetDBString(streamReader["Note"]),
                    Creator = Utils.GetDBString(streamReader["Creator"]),
                    Created = Utils.GetDBDateTimeNull(streamReader["Created"]),
                    Modifier = Utils.GetDBString(streamReader["Modifier"]),
                    Modified = Utils.GetDBDateTimeNull(streamReader["Modified"]),
                    Flag = Utils.GetDBInt32(streamReader["Flag"]),

                    //biz
                    PlotCode = Utils.GetDBString(streamReader["PlotCode"]),
                    ProjectCode = Utils.GetDBString(streamReader["ProjectCode"]),
                    ProcessingId = Utils.GetDBString(streamReader["ProcessingId"]),
                    ProcessingName = Utils.GetDBString(streamReader["ProcessingName"]),
                    ProceedingTypeId = Utils.GetDBString(streamReader["ProceedingTypeId"]),
                    ProceedingTypeName = Utils.GetDBString(streamReader["ProceedingTypeName"]),
                    ProceedingId = Utils.GetDBString(streamReader["ProceedingId"]),
                    ProceedingName = Utils.GetDBString(streamReader["ProceedingName"]),
                    ProceedingResourceType = Utils.GetDBString(streamReader["ProceedingResourceType"]),
                    ProceedingResourceTypeName = Utils.GetDBString(streamReader["ProceedingResourceTypeName"]),
                    ProceedingResourceCategory = Utils.GetDBString(streamReader["ProceedingResourceCategory"]),
                    ProceedingResourceCategoryName = Utils.GetDBString(streamReader["ProceedingResourceCategoryName"]),
                    ProceedingRealQuantity = Utils.GetDBString(streamReader["ProceedingRealQuantity"]),
                    ProceedingQuantityUtil = Utils.GetDBString(streamReader["ProceedingQuantityUtil"]),
                    ProceedingComment = Utils.GetDBString(streamReader["ProceedingComment"])

                };
                list.Add(item);
            }
            // The reader is disposed once every row has been mapped.
            streamReader.Dispose();

            return list;
        }

        private static async Task<List<ProcessingAction>> QueryProcessingActionAsync(string strSql)
        {
            SqlDataReader myReader = await ErpWeb.Services.MyCode.Utils.V(strSql);
            List<ProcessingAction> dtl = Models.DTO.ProcessingAction(myReader);

            return dtl;
        }
        #endregion

        #region Project
        /// <summary>
        /// 从“查询工程信息”返回的 SqlDataReader 对象中读取数据，形成对象列表。
        /// </summary>
        /// <param name="streamReader"></param>
        /// <returns></returns>
        public static List<Project> Project(SqlDataReader streamReader)
        {
            // ProjectTypeName is read without a matching type code column, so the query must
            // supply the name itself. All five area and cost figures go through DoubleToDouble
            // with the argument 2.
            List<Project> list = new List<Project>();

            while (streamReader.Read())
            {
                Project item = new Project
                {
                    //sys
                    ID = Utils.GetDBInt32(streamReader["ID"]),
                    Note = Utils.GetDBString(streamReader["Note"]),
                    Creator = Utils.GetDBString(streamReader["Creator"]),
                    Created = Utils.GetDBDateTimeNull(streamReader["Created"]),
                    Modifier = Utils.GetDBString(streamReader["Modifier"]),
                    Modified = Utils.GetDBDateTimeNull(streamReader["Modified"]),
                    Flag = Utils.GetDBInt32(streamReader["Flag"]),

                    //biz
                    ProjectCode = Utils.GetDBString(streamReader["ProjectCode"]),
                    ProjectName = Utils.GetDBString(streamReader["ProjectName"]),
                    ProjectTypeName = Utils.GetDBString(streamReader["ProjectTypeName"]),
                    ProjectArea = Utils.DoubleToDouble(streamReader["ProjectArea"], 2),
                    ProjectLaborCost = Utils.DoubleToDouble(streamReader["ProjectLaborCost"], 2),
                    ProjectMaterielCost = Utils.DoubleToDouble(streamReader["ProjectMaterielCost"], 2),
                    ProjectServicedCost = Utils.DoubleToDouble(streamReader["ProjectServicedCost"], 2),
                    ProjectGrandCost = Utils.DoubleToDouble(streamReader["ProjectGrandCost"], 2)

                };
                list.Add(item);
            }
            // The reader is disposed once every row has been mapped.
            streamReader.Dispose();

            return list;
        }

        private static async Task<List<Project>> QueryProjectAsync(string strSql)
        {
            SqlDataReader myReader = await ErpWeb.Services.MyCode.Utils.V(strSql);
            List<Project> dtl = Models.DTO.Project(myReader);

            return dtl;
        }
        #endregion

        #region ProjectReportCC
        /// <summary>
        /// 从“查询工程上报成本明细信息”返回的 SqlDataReader 对象中读取数据，形成对象列表。
        /// </summary>
        /// <param name="streamReader"></param>
        /// <returns></returns>
        public static List<ProjectReportCC> ProjectReportCC(SqlDataReader streamReader)
        {
            // Each row carries resource-level prices and quantities together with the four Project
            // cost columns. The query must return all of them even when the project totals repeat
            // across that project's rows.
            List<ProjectReportCC> list = new List<ProjectReportCC>();

            while (streamReader.Read())
            {
                ProjectReportCC item = new ProjectReportCC
                {
                    //sys
                    ID = Utils.GetDBInt32(streamReader["ID"]),
                    Note = Utils.GetDBString(streamReader["Note"]),
                    Creator = Utils.GetDBString(streamReader["Creator"]),
                    Created = Utils.GetDBDateTimeNull(streamReader["Created"]),
                    Modifier = Utils.GetDBString(streamReader["Modifier"]),
                    Modified = Utils.GetDBDateTimeNull(streamReader["Modified"]),
                    Flag = Utils.GetDBInt32(streamReader["Flag"]),

                    //biz
                    ProjectCode = Utils.GetDBString(streamReader["ProjectCode"]),
                    ProjectName = Utils.GetDBString(streamReader["ProjectName"]),
                    ResourceType = Utils.GetDBString(streamReader["ResourceType"]),
                    ResourceTypeName = Utils.GetDBString(streamReader["ResourceTypeName"]),
                    ResourceCategory = Utils.GetDBString(streamReader["ResourceCategory"]),
                    ResourceCategoryName = Utils.GetDBString(streamReader["ResourceCategoryName"]),
                    ResourceItemType = Utils.GetDBString(streamReader["ResourceItemType"]),
                    ResourceItemTypeName = Utils.GetDBString(streamReader["ResourceItemTypeName"]),

                    ResourceItem = Utils.GetDBString(streamReader["ResourceItem"]),
                    ResourceItemName = Utils.GetDBString(streamReader["ResourceItemName"]),
                    ResourceQuantityMonCount = Utils.GetDBInt32(streamReader["ResourceQuantityMonCount"]),
                    ResourceQuantityCount = Utils.GetDBInt32(streamReader["ResourceQuantityCount"]),
                    ResourceQuantityRest = Utils.GetDBInt32(streamReader["ResourceQuantityRest"]),
                    ResourceQuantityUtil = Utils.GetDBString(streamReader["ResourceQuantityUtil"]),
                    ResourcePriceSuppy = Utils.DoubleToDouble(streamReader["ResourcePriceSuppy"], 2),
                    ResourcePriceService = Utils.DoubleToDouble(streamReader["ResourcePriceService"], 2),
                    ResourcePriceProduct = Utils.DoubleToDouble(streamReader["ResourcePriceProduct"], 2),
                    ProjectLaborCost = Utils.DoubleToDouble(streamReader["ProjectLaborCost"], 2),
                    ProjectMaterielCost = Utils.DoubleToDouble(streamReader["ProjectMaterielCost"], 2),
                    ProjectServicedCost = Utils.DoubleToDouble(streamReader["ProjectServicedCost"], 2),
                    ProjectGrandCost = Utils.DoubleToDouble(streamReader["ProjectGrandCost"], 2)

                };
                list.Add(item);
            }
            // The reader is disposed once every row has been mapped.
            streamReader.Dispose();

            return list;
        }

        /// <summary>
        /// This awaits the reader and then maps it synchronously, and the reader is disposed inside
        /// ProjectReportCC before the list is returned.
        /// </summary>
        private static async Task<List<ProjectReportCC>> QueryProjectReportCCAsync(string strSql)
        {
            SqlDataReader myReader = await ErpWeb.Services.MyCode.Utils.V(strSql);
            List<ProjectReportCC> dtl = Models.DTO.ProjectReportCC(myReader);

            return dtl;
        }
        #endregion

    }
}
