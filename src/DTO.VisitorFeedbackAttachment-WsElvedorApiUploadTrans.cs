using System.Collections.Generic;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Each method here awaits V with the query text q and hands the result to the DTO overload
        /// of the same name, which builds the typed list. q is passed on unchanged, so any checking
        /// of it depends on V.
        /// </summary>
        public static async Task<List<VisitorFeedbackAttachment>> VisitorFeedbackAttachment(string q)
        {
            var dataReader = await V(q);
            // This call cannot bind back to the string overload. The async method must return a
            // List<VisitorFeedbackAttachment>, so only a reader-taking overload returning that
            // list compiles here.
            var model = DTO.VisitorFeedbackAttachment(dataReader);

            return model;
        }
        public static async Task<List<VisitorFeedbackAttachmentType>> VisitorFeedbackAttachmentType(string q)
        {
            var dataReader = await V(q);
            var model = DTO.VisitorFeedbackAttachmentType(dataReader);
            return model;
        }
        public static async Task<List<VisitorFeedbackDetails>> VisitorFeedbackDetails(string q)
        {
            var dataReader = await V(q);
            var model = DTO.VisitorFeedbackDetails(dataReader);
            return model;
        }
        public static async Task<List<WsNibssppApi>> WsNibssppApi(string q)
        {
            var dataReader = await V(q);
            var model = DTO.WsNibssppApi(dataReader);
            return model;
        }
        /// <summary>
        /// Each upload set has an Hdr list and an In list, fetched by separate queries. Nothing
        /// here relates the two lists, so callers must pair headers with their rows.
        /// </summary>
        public static async Task<List<WsSynenexUploadDocumentHdr>> WsSynenexUploadDocumentHdr(string q)
        {
            var dataReader = await V(q);
            var model = DTO.WsSynenexUploadDocumentHdr(dataReader);
            return model;
        }
        public static async Task<List<WsSynenexUploadDocumentIn>> WsSynenexUploadDocumentIn(string q)
        {
            var dataReader = await V(q);
            var model = DTO.WsSynenexUploadDocumentIn(dataReader);
            return model;
        }
        public static async Task<List<WsSynenexUploadNewVendorsHdr>> WsSynenexUploadNewVendorsHdr(string q)
        {
            var dataReader = await V(q);
            var model = DTO.WsSynenexUploadNewVendorsHdr(dataReader);
            return model;
        }
        public static async Task<List<WsSynenexUploadNewVendorsIn>> WsSynenexUploadNewVendorsIn(string q)
        {
            var dataReader = await V(q);
            var model = DTO.WsSynenexUploadNewVendorsIn(dataReader);
            return model;
        }
        public static async Task<List<WsSynenexUploadPmtSchHdr>> WsSynenexUploadPmtSchHdr(string q)
        {
            var dataReader = await V(q);
            var model = DTO.WsSynenexUploadPmtSchHdr(dataReader);
            return model;
        }
        #if REPEAT // built in DTO.WsSynenexUploadPmtSchHdr-WsElvedorApiUploadTrans.cs
        public static async Task<List<WsSynenexUploadPmtSchIn>> WsSynenexUploadPmtSchIn(string q)
        {
            var dataReader = await V(q);
            var model = DTO.WsSynenexUploadPmtSchIn(dataReader);
            return model;
        }
        public static async Task<List<PayerPayee>> PayerPayee(string q)
        {
            var dataReader = await V(q);
            var model = DTO.PayerPayee(dataReader);
            return model;
        }
        #endif
        /// <summary>
        /// Transactions are fetched apart from PayerPayee, so any join to their owners happens in
        /// the query or the caller.
        /// </summary>
        #if REPEAT // built in DTO.WsSynenexUploadPmtSchHdr-WsElvedorApiUploadTrans.cs
        public static async Task<List<PayerPayeeTrans>> PayerPayeeTrans(string q)
        {
            var dataReader = await V(q);
            var model = DTO.PayerPayeeTrans(dataReader);
            return model;
        }
        public static async Task<List<PaymentGateway>> PaymentGateway(string q)
        {
            var dataReader = await V(q);
            var model = DTO.PaymentGateway(dataReader);
            return model;
        }
        public static async Task<List<WsElvedorApi>> WsElvedorApi(string q)
        {
            var dataReader = await V(q);
            var model = DTO.WsElvedorApi(dataReader);
            return model;
        }
        public static async Task<List<WsElvedorApiUploadFile>> WsElvedorApiUploadFile(string q)
        {
            var dataReader = await V(q);
            var model = DTO.WsElvedorApiUploadFile(dataReader);
            return model;
        }
        public static async Task<List<WsElvedorApiUploadTrans>> WsElvedorApiUploadTrans(string q)
        {
            var dataReader = await V(q);
            var model = DTO.WsElvedorApiUploadTrans(dataReader);
            return model;
        }
        #endif
    }
}
