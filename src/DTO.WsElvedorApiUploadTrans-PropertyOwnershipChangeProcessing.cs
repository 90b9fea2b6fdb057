/*
 * Async wrappers turn a SQL string into a typed list for each of sixteen record kinds, from upload
 * transactions and payment requests to device tokens and property ownership changes. Every wrapper
 * awaits V with the SQL text and gets back a SqlDataReader. It then hands that reader straight to
 * the synchronous static DTO method of the matching name, which returns the list. The wrappers
 * share no state and hold the reader only in a local, so each call reads its own result.
 */
using System;
using System.Collections.Generic;
using System.Web;
using ErpWeb.Services.Models;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        public static async Task<List<WsElvedorApiUploadTrans>> WsElvedorApiUploadTransAsync(string SQLS, SqlCommand CMS)
        { 
            // The await covers only the call to V. The row reading on the next line runs
            // synchronously after it resumes, so a large result occupies that thread until the
            // whole list is built.
            SqlDataReader RSS = await V(SQLS);
            // The reader is passed on still open and nothing here closes it, so how long it lives
            // rests with the mapper. An exception from V or from the mapper surfaces through the
            // returned task.
            return WsElvedorApiUploadTrans(RSS);
        }
        public static async Task<List<WsBrarerexApi>> WsBrarerexApiAsync(string SQLS, SqlCommand CMS)
        { 
            SqlDataReader RSS = await V(SQLS);
            // WsBrarerexApi resolves here to the static method that takes the reader, not to the type
            // of the same name, because it is called with an argument list.
            return WsBrarerexApi(RSS);
        }
        public static async Task<List<WsBrarerexApiPaymentRequest>> WsBrarerexApiPaymentRequestAsync(string SQLS, SqlCommand CMS)
        { 
            SqlDataReader RSS = await V(SQLS);
            return WsBrarerexApiPaymentRequest(RSS);
        }
        public static async Task<List<WsBrarerexApiPaymentRequestTrans>> WsBrarerexApiPaymentRequestTransAsync(string SQLS, SqlCommand CMS)
        { 
            SqlDataReader RSS = await V(SQLS);
            return WsBrarerexApiPaymentRequestTrans(RSS);
        }
        public static async Task<List<WsZbApi>> WsZbApiAsync(string SQLS, SqlCommand CMS)
        { 
            SqlDataReader RSS = await V(SQLS);
            return WsZbApi(RSS);
        }
        public static async Task<List<WsZbSendRequestTrans>> WsZbSendRequestTransAsync(string SQLS, SqlCommand CMS)
        { 
            SqlDataReader RSS = await V(SQLS);
            return WsZbSendRequestTrans(RSS);
        }
        public static async Task<List<WsZbSendRequestUser>> WsZbSendRequestUserAsync(string SQLS, SqlCommand CMS)
        { 
            SqlDataReader RSS = await V(SQLS);
            return WsZbSendRequestUser(RSS);
        }
        /// <summary>
        /// Unlike its siblings, the method name carries the extra ListOddata, yet it maps through
        /// UserDeviceToken and so yields the same List&lt;UserDeviceToken&gt; as that mapper.
        /// </summary>
        public static async Task<List<UserDeviceToken>> UserDeviceTokenListOddataAsync(string SQLS, SqlCommand CMS)
        { 
            SqlDataReader RSS = await V(SQLS);
            return UserDeviceToken(RSS);
        }
        public static async Task<List<MobileApp>> MobileAppAsync(string SQLS, SqlCommand CMS)
        { 
            SqlDataReader RSS = await V(SQLS);
            return MobileApp(RSS);
        }
        public static async Task<List<UserDeviceApp>> UserDeviceAppAsync(string SQLS, SqlCommand CMS)
        { 
            SqlDataReader RSS = await V(SQLS);
            return UserDeviceApp(RSS);
        }
        public static async Task<List<WsRmtFirsPmtHdr>> WsRmtFirsPmtHdrAsync(string SQLS, SqlCommand CMS)
        { 
            SqlDataReader RSS = await V(SQLS);
            return WsRmtFirsPmtHdr(RSS);
        }
        public static async Task<List<WsRmtFirsPmtIn>> WsRmtFirsPmtInAsync(string SQLS, SqlCommand CMS)
        { 
            SqlDataReader RSS = await V(SQLS);
            return WsRmtFirsPmtIn(RSS);
        }
        /// <summary>
        /// The last four wrappers cover ownership changes, their attachments, attachment types and
        /// processing records, each read by its own query.
        /// </summary>
        public static async Task<List<PropertyOwnershipChange>> PropertyOwnershipChangeAsync(string SQLS, SqlCommand CMS)
        { 
            SqlDataReader RSS = await V(SQLS);
            return PropertyOwnershipChange(RSS);
        }
        public static async Task<List<PropertyOwnershipChangeAttachment>> PropertyOwnershipChangeAttachmentAsync(string SQLS, SqlCommand CMS)
        { 
            SqlDataReader RSS = await V(SQLS);
            return PropertyOwnershipChangeAttachment(RSS);
        }
        public static async Task<List<PropertyOwnershipChangeAttachmentType>> PropertyOwnershipChangeAttachmentTypeAsync(string SQLS, SqlCommand CMS)
        { 
            SqlDataReader RSS = await V(SQLS);
            return PropertyOwnershipChangeAttachmentType(RSS);
        }
        public static async Task<List<PropertyOwnershipChangeProcessing>> PropertyOwnershipChangeProcessingAsync(string SQLS, SqlCommand CMS)
        { 
            SqlDataReader RSS = await V(SQLS);
            // As in every wrapper, an empty result set still goes through the mapper, and whatever
            // it returns for zero rows is returned unchanged.
            return PropertyOwnershipChangeProcessing(RSS);
        }
    }
}
