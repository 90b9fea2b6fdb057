using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Every method below follows one pattern: await Utils.V with the SQL text, then pass the
        /// resulting SqlDataReader to the same-named overload that takes a reader. The string and
        /// reader parameter types keep the two overloads apart, so the call is not recursive.
        /// </summary>
        public static async Task<List<WasteTruck>> WasteTruck(string strSQL)
        {
            // The reader is awaited here and then used synchronously. The reader overload returns
            // the list directly, which is why no await follows. Nothing in this method closes or
            // disposes the reader.
            SqlDataReader SQLReader = await Utils.V(strSQL);
            // If the other overload's parameter became a string, this call would resolve to itself
            // and recurse without end.
            return WasteTruck(SQLReader);
        }


        #region 會簽婚宴禮金單
        /// <summary>
        /// Wedding records, attachments, attachment types and witnesses each come from a separate
        /// query, and nothing here links them.
        /// </summary>
        public static async Task<List<Wedding>> Wedding(string strSQL)
        {
            SqlDataReader SQLReader = await Utils.V(strSQL);
            return Wedding(SQLReader);
        }
        #endregion

        #region 會簽婚宴禮金單-附件檔案
        public static async Task<List<WeddingAttachment>> WeddingAttachment(string strSQL)
        {
            SqlDataReader SQLReader = await Utils.V(strSQL);
            return WeddingAttachment(SQLReader);
        }
        #endregion

        #region 會簽婚宴禮金單-附件檔案類別
        public static async Task<List<WeddingAttachmentType>> WeddingAttachmentType(string strSQL)
        {
            SqlDataReader SQLReader = await Utils.V(strSQL);
            return WeddingAttachmentType(SQLReader);
        }
        #endregion

        #region 會簽婚宴禮金單-見證人
        public static async Task<List<WeddingWitness>> WeddingWitness(string strSQL)
        {
            SqlDataReader SQLReader = await Utils.V(strSQL);
            return WeddingWitness(SQLReader);
        }
        #endregion

        #region 其他所得-來臺營業人(不含營利事業)銀行存款利息
        public static async Task<List<WhtOnBankInterest>> WhtOnBankInterest(string strSQL)
        {
            SqlDataReader SQLReader = await Utils.V(strSQL);
            return WhtOnBankInterest(SQLReader);
        }
        #endregion

        #region 其他所得-來臺營業人(不含營利事業)銀行存款利息 - 匯款列表
        /// <summary>
        /// Each remittance list is fetched separately from its parent withholding case. The same
        /// holds for every Wht pair below.
        /// </summary>
        public static async Task<List<WhtOnBankInterestRemittance>> WhtOnBankInterestRemittance(string strSQL)
        {
            SqlDataReader SQLReader = await Utils.V(strSQL);
            return WhtOnBankInterestRemittance(SQLReader);
        }
        #endregion

        #region 其他所得-工程技術顧問費
        public static async Task<List<WhtOnContract>> WhtOnContract(string strSQL)
        {
            SqlDataReader SQLReader = await Utils.V(strSQL);
            return WhtOnContract(SQLReader);
        }
        #endregion

        #region 其他所得-工程技術顧問費 - 匯款列表
        #if REPEAT // built in DTO.WhtOnBankInterestRemittance-XValidation.cs
        public static async Task<List<WhtOnContractRemittance>> WhtOnContractRemittance(string strSQL)
        {
            SqlDataReader SQLReader = await Utils.V(strSQL);
            return WhtOnContractRemittance(SQLReader);
        }
        #endif
        #endregion
        #region 其他所得-股利給付
        #if REPEAT // built in DTO.WhtOnBankInterestRemittance-XValidation.cs
        public static async Task<List<WhtOnDividend>> WhtOnDividend(string strSQL)
        {
            SqlDataReader SQLReader = await Utils.V(strSQL);
            return WhtOnDividend(SQLReader);
        }
        #endif
        #endregion

        #region 其他所得-股利給付 - 匯款列表
        #if REPEAT // built in DTO.WhtOnBankInterestRemittance-XValidation.cs
        public static async Task<List<WhtOnDividendRemittance>> WhtOnDividendRemittance(string strSQL)
        {
            SqlDataReader SQLReader = await Utils.V(strSQL);
            return WhtOnDividendRemittance(SQLReader);
        }
        #endif
        #endregion

        #region 其他所得-給付受益人或出貸人

        #if REPEAT // built in DTO.WhtOnBankInterestRemittance-XValidation.cs
        public static async Task<List<WhtOnDividendBeneficiaries>> WhtOnDividendBeneficiaries(string strSQL)
        {
            SqlDataReader SQLReader = await Utils.V(strSQL);
            return WhtOnDividendBeneficiaries(SQLReader);
        }
        #endif
        #endregion



        #if REPEAT // built in DTO.WhtOnBankInterestRemittance-XValidation.cs
        public static async Task<List<WhtOnRent>> WhtOnRent(string strSQL)
        {
            SqlDataReader SQLReader = await Utils.V(strSQL);
            return WhtOnRent(SQLReader);
        }
        #endif

        #if REPEAT // built in DTO.WhtOnBankInterestRemittance-XValidation.cs
        public static async Task<List<WhtOnRentRemittance>> WhtOnRentRemittance(string strSQL)
        {
            SqlDataReader SQLReader = await Utils.V(strSQL);
            return WhtOnRentRemittance(SQLReader);
        }
        #endif

        #region  檢核列表
        #if REPEAT // built in DTO.WhtOnBankInterestRemittance-XValidation.cs
        public static async Task<List<XValidation>> XValidation(string strSQL)
        {
            SqlDataReader SQLReader = await Utils.V(strSQL);
            return XValidation(SQLReader);
        }
        #endif
        #endregion
    }

}
