/*
 * Maps database rows into lists of model objects, with one mapper per entity: bank statement
 * transactions, bank API definitions, authorization tokens, equipment and several kinds of job
 * cost record. Each mapper takes over the reader it is given and disposes it when done. It returns
 * null for a null reader; otherwise it walks forward through every row and builds one object per
 * row, looking up each column by the model property's name. Most entities also get two string
 * entry points: an async one that awaits Utils.V(sql) and a synchronous _X one that calls
 * Utils.W(sql). Both pass their result straight to the mapper of the same name. Because columns
 * are found by name, any query feeding a mapper must return a column for every property that
 * mapper sets.
 */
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
        /// Builds one WsUbnAccountStmtTrans per row of rdr, in the order the reader returns the
        /// rows. A null reader yields null and a reader with no rows yields an empty list, so
        /// callers have to handle both outcomes. Extra columns in the result set are ignored. A
        /// single missing column makes the SqlDataReader name indexer throw
        /// IndexOutOfRangeException, and the list built so far is lost.
        /// </summary>
        public static List<WsUbnAccountStmtTrans> WsUbnAccountStmtTrans(SqlDataReader rdr)
        {
            // The using block disposes the reader on every exit, including the early null return
            // and any exception from a column lookup. The caller therefore hands the reader over
            // for good and must not read from it after this call.
            using (rdr)
            {
                // The check can sit inside the using because C# allows a null using resource and
                // then skips Dispose. Returning null here, not an empty list, keeps "no reader"
                // apart from "no rows".
                if (rdr == null) return null;

                // A new list is created per call, so callers each get their own collection and no
                // state is shared between calls.
                var list = new List<WsUbnAccountStmtTrans>();

                // Read advances the forward-only reader one row at a time and returns false after
                // the last row. For example, three rows run the body three times and yield Count
                // 3, while zero rows skip straight to the return with Count 0.
                while (rdr.Read())
                {
                    // Each column name comes from nameof on the model property:
                    // nameof(Models.WsUbnAccountStmtTrans.RefNo) is "RefNo", so renaming a
                    // property also renames the column this code expects. The Models. prefix is
                    // needed because inside DTO the bare name resolves to this method, not to the
                    // model type. CreatedBy and TransPartyBankAccountFK go through Null-suffixed
                    // helpers with no second argument. EntryID, RefNo and the balance columns pass
                    // an explicit 0 or "" as the second argument.
                    var Item = new WsUbnAccountStmtTrans
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.WsUbnAccountStmtTrans.EntryID)], 0)
                    ,
                        WsUbnAccountStmtFK = Utils.GetDBInt32(rdr[nameof(Models.WsUbnAccountStmtTrans.WsUbnAccountStmtFK)], 0)
                    ,
                        RefNo = Utils.GetDBString(rdr[nameof(Models.WsUbnAccountStmtTrans.RefNo)], "")
                    ,
                        Lodgement = Utils.GetDBDecimalNull(rdr[nameof(Models.WsUbnAccountStmtTrans.Lodgement)], 0)
                    ,
                        Withdraw = Utils.GetDBDecimalNull(rdr[nameof(Models.WsUbnAccountStmtTrans.Withdraw)], 0)
                    ,
                        Narration = Utils.GetDBString(rdr[nameof(Models.WsUbnAccountStmtTrans.Narration)], "")
                    ,
                        TxnDate = Utils.GetDBDateTime(rdr[nameof(Models.WsUbnAccountStmtTrans.TxnDate)])
                    ,
                        ValueDate = Utils.GetDBDateTime(rdr[nameof(Models.WsUbnAccountStmtTrans.ValueDate)])
                    ,
                        xrownumber = Utils.GetDBInt32Null(rdr[nameof(Models.WsUbnAccountStmtTrans.xrownumber)])
                    ,
                        DrXybalance = Utils.GetDBDecimalNull(rdr[nameof(Models.WsUbnAccountStmtTrans.DrXybalance)], 0)
                    ,
                        TransPartyBankSortcode = Utils.GetDBString(rdr[nameof(Models.WsUbnAccountStmtTrans.TransPartyBankSortcode)], "")
                    ,
                        TransPartyBankAccountNumber = Utils.GetDBString(rdr[nameof(Models.WsUbnAccountStmtTrans.TransPartyBankAccountNumber)], "")
                    ,
                        TransPartyEmailCsv = Utils.GetDBString(rdr[nameof(Models.WsUbnAccountStmtTrans.TransPartyEmailCsv)], "")
                    ,
                        TransPartyPhoneCsv = Utils.GetDBString(rdr[nameof(Models.WsUbnAccountStmtTrans.TransPartyPhoneCsv)], "")
                    ,
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsUbnAccountStmtTrans.CreatedBy)])
                    ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsUbnAccountStmtTrans.CreatedOn)])
                    ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsUbnAccountStmtTrans.UpdatedBy)])
                    ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsUbnAccountStmtTrans.UpdatedOn)])
                    ,
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.WsUbnAccountStmtTrans.IsDeleted)], false)
                    ,
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.WsUbnAccountStmtTrans.SysRowVersion)], 0)
                    ,
                        SysRef = Utils.GetDBString(rdr[nameof(Models.WsUbnAccountStmtTrans.SysRef)], "")
                    ,
                        BankUniqueID = Utils.GetDBString(rdr[nameof(Models.WsUbnAccountStmtTrans.BankUniqueID)], "")
                    ,
                        TransPartyBankAccountFK = Utils.GetDBInt32Null(rdr[nameof(Models.WsUbnAccountStmtTrans.TransPartyBankAccountFK)])
                    ,
                        CrXybalance = Utils.GetDBDecimalNull(rdr[nameof(Models.WsUbnAccountStmtTrans.CrXybalance)], 0)
                    ,

                    };

                    // The item is added only after every column of its row has been read, so an
                    // exception on any column leaves that row out.
                    list.Add(Item);
                }
                // Reached only once Read has returned false; the list leaves the method and the
                // using block then disposes the reader.
                return list;
            }
        }
        /// <summary>
        /// Async entry point that awaits Utils.V(sql) and hands the result to the WsUbnApi mapper
        /// of the same name.
        /// </summary>
        public static async Task<List<WsUbnApi>> WsUbnApi(string sql)
        {
            // The await completes before mapping starts, so the mapper itself runs synchronously
            // over the rows.
            return WsUbnApi(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous counterpart of the method above. The _X suffix is required because a second
        /// WsUbnApi(string) that differed only in return type would not compile. It calls Utils.W
        /// in place of the awaited Utils.V and feeds the same mapper.
        /// </summary>
        public static List<WsUbnApi> WsUbnApi_X(string sql)
        {
            return WsUbnApi(Utils.W(sql));
        }
        /// <summary>
        /// Maps each row of rdr to a WsUbnApi carrying a function name, HTTP endpoint, method,
        /// response endpoint, XML root names and notes. It follows the same contract as the other
        /// mappers: null in gives null out, zero rows give an empty list, and the reader is
        /// disposed before the method returns.
        /// </summary>
        public static List<WsUbnApi> WsUbnApi(SqlDataReader rdr)
        {
            // Since the reader is disposed here, passing the same reader a second time would call
            // Read on a closed reader, which SqlDataReader rejects with InvalidOperationException.
            using (rdr)
            {
                if (rdr == null) return null;

                var list = new List<WsUbnApi>();

                while (rdr.Read())
                {
                    // Every string column here passes "" as the second argument. SysRowVersion
                    // goes through the Int64 helper while EntryID uses the Int32 one. The model's
                    // property types must accept what each helper returns, or the initializer will
                    // not compile. The trailing comma after the last assignment is legal C#.
                    var Item = new WsUbnApi
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.WsUbnApi.EntryID)], 0)
                    ,
                        FunctionName = Utils.GetDBString(rdr[nameof(Models.WsUbnApi.FunctionName)], "")
                    ,
                        HttpEndPoint = Utils.GetDBString(rdr[nameof(Models.WsUbnApi.HttpEndPoint)], "")
                    ,
                        HttpMethod = Utils.GetDBString(rdr[nameof(Models.WsUbnApi.HttpMethod)], "")
                    ,
                        XmlRoot = Utils.GetDBString(rdr[nameof(Models.WsUbnApi.XmlRoot)], "")
                    ,
                        XmlRootHdr = Utils.GetDBString(rdr[nameof(Models.WsUbnApi.XmlRootHdr)], "")
                    ,
                        XmlRootIn = Utils.GetDBString(rdr[nameof(Models.WsUbnApi.XmlRootIn)], "")
                    ,
                        XmlRootOut = Utils.GetDBString(rdr[nameof(Models.WsUbnApi.XmlRootOut)], "")
                    ,
                        Notes = Utils.GetDBString(rdr[nameof(Models.WsUbnApi.Notes)], "")
                    ,
                        HttpResponseEndPoint = Utils.GetDBString(rdr[nameof(Models.WsUbnApi.HttpResponseEndPoint)], "")
                    ,
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsUbnApi.CreatedBy)])
                    ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsUbnApi.CreatedOn)])
                    ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsUbnApi.UpdatedBy)])
                    ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsUbnApi.UpdatedOn)])
                    ,
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.WsUbnApi.IsDeleted)], false)
                    ,
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.WsUbnApi.SysRowVersion)], 0)
                    ,

                    };

                    // Rows are appended in reader order, so any ordering set by the query is kept
                    // in the list.
                    list.Add(Item);
                }
                return list;
            }
        }

        /// <summary>
        /// Async string entry point for authorization tokens: it awaits Utils.V(sql) and forwards
        /// the result to the mapper of the same name.
        /// </summary>
        public static async Task<List<WsUbnAuthorizationToken>> WsUbnAuthorizationToken(string sql)
        {
            return WsUbnAuthorizationToken(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous variant that uses Utils.W in place of the awaited Utils.V and forwards to
        /// the same mapper.
        /// </summary>
        public static List<WsUbnAuthorizationToken> WsUbnAuthorizationToken_X(string sql)
        {
            return WsUbnAuthorizationToken(Utils.W(sql));
        }
        /// <summary>
        /// Maps rows into WsUbnAuthorizationToken objects, each linked to an API definition through
        /// WsUbnApiFK. UserName, Password, Token, ResponseCode and ErrorMessage are copied from
        /// their columns as strings, so whatever the row holds ends up in the returned objects.
        /// </summary>
        public static List<WsUbnAuthorizationToken> WsUbnAuthorizationToken(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var list = new List<WsUbnAuthorizationToken>();

                while (rdr.Read())
                {
                    // WsUbnApiFK uses the non-null Int32 helper with 0 as its second argument. The
                    // audit columns CreatedBy and UpdatedBy use the Null-suffixed helper with no
                    // second argument.
                    var Item = new WsUbnAuthorizationToken
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.WsUbnAuthorizationToken.EntryID)], 0)
                    ,
                        WsUbnApiFK = Utils.GetDBInt32(rdr[nameof(Models.WsUbnAuthorizationToken.WsUbnApiFK)], 0)
                    ,
                        CustomerID = Utils.GetDBString(rdr[nameof(Models.WsUbnAuthorizationToken.CustomerID)], "")
                    ,
                        UserName = Utils.GetDBString(rdr[nameof(Models.WsUbnAuthorizationToken.UserName)], "")
                    ,
                        Password = Utils.GetDBString(rdr[nameof(Models.WsUbnAuthorizationToken.Password)], "")
                    ,
                        Token = Utils.GetDBString(rdr[nameof(Models.WsUbnAuthorizationToken.Token)], "")
                    ,
                        ResponseCode = Utils.GetDBString(rdr[nameof(Models.WsUbnAuthorizationToken.ResponseCode)], "")
                    ,
                        ErrorMessage = Utils.GetDBString(rdr[nameof(Models.WsUbnAuthorizationToken.ErrorMessage)], "")
                    ,
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsUbnAuthorizationToken.CreatedBy)])
                    ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsUbnAuthorizationToken.CreatedOn)])
                    ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.WsUbnAuthorizationToken.UpdatedBy)])
                    ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.WsUbnAuthorizationToken.UpdatedOn)])
                    ,
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.WsUbnAuthorizationToken.IsDeleted)], false)
                    ,
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.WsUbnAuthorizationToken.SysRowVersion)], 0)
                    ,
                        SysRef = Utils.GetDBString(rdr[nameof(Models.WsUbnAuthorizationToken.SysRef)], "")
                    ,

                    };

                    list.Add(Item);
                }
                return list;
            }
        }

        /// <summary>
        /// Async entry point for equipment rows, awaiting Utils.V(sql) before mapping.
        /// </summary>
        public static async Task<List<Equipment>> Equipment(string sql)
        {
            return Equipment(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous equipment entry point built on Utils.W.
        /// </summary>
        public static List<Equipment> Equipment_X(string sql)
        {
            return Equipment(Utils.W(sql));
        }
        /// <summary>
        /// Maps rows into Equipment objects. GoodsReceivedNotesFK goes through the Null-suffixed
        /// Int32 helper, while EntryID uses the plain Int32 helper with 0.
        /// </summary>
        public static List<Equipment> Equipment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var list = new List<Equipment>();

                while (rdr.Read())
                {
                    // Worked example: for SerialNumber the lookup is rdr["SerialNumber"], because
                    // nameof keeps only the final member name and drops the Models.Equipment
                    // qualifier.
                    var Item = new Equipment
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.Equipment.EntryID)], 0)
                    ,
                        EquipmentName = Utils.GetDBString(rdr[nameof(Models.Equipment.EquipmentName)], "")
                    ,
                        GoodsReceivedNotesFK = Utils.GetDBInt32Null(rdr[nameof(Models.Equipment.GoodsReceivedNotesFK)])
                    ,
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.Equipment.CreatedBy)])
                    ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.Equipment.CreatedOn)])
                    ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.Equipment.UpdatedBy)])
                    ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.Equipment.UpdatedOn)])
                    ,
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.Equipment.IsDeleted)], false)
                    ,
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.Equipment.SysRowVersion)], 0)
                    ,
                        SysRef = Utils.GetDBString(rdr[nameof(Models.Equipment.SysRef)], "")
                    ,
                        SerialNumber = Utils.GetDBString(rdr[nameof(Models.Equipment.SerialNumber)], "")
                    ,

                    };

                    list.Add(Item);
                }
                return list;
            }
        }

        /// <summary>
        /// Async entry point for bandwidth job records.
        /// </summary>
        public static async Task<List<JobBandwidth>> JobBandwidth(string sql)
        {
            return JobBandwidth(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous bandwidth entry point via Utils.W.
        /// </summary>
        public static List<JobBandwidth> JobBandwidth_X(string sql)
        {
            return JobBandwidth(Utils.W(sql));
        }
        /// <summary>
        /// Maps rows into JobBandwidth records. Here NoncorporateFK, EquipmentFK and
        /// AddressLocationFK go through the Null-suffixed helper, while JobFK and ServiceProviderFK
        /// use the Int32 helper with 0. Amount is read through the non-null decimal helper with 0.
        /// </summary>
        public static List<JobBandwidth> JobBandwidth(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var list = new List<JobBandwidth>();

                while (rdr.Read())
                {
                    // TransDate uses GetDBDateTime with no second argument, whereas CreatedOn and
                    // UpdatedOn use the Null variant. BandWidthCapacityMB, DataLimitGB,
                    // CostAllocation and ItemCount all go through GetDBInt32Null.
                    var Item = new JobBandwidth
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.JobBandwidth.EntryID)], 0)
                    ,
                        JobFK = Utils.GetDBInt32(rdr[nameof(Models.JobBandwidth.JobFK)], 0)
                    ,
                        NoncorporateFK = Utils.GetDBInt32Null(rdr[nameof(Models.JobBandwidth.NoncorporateFK)])
                    ,
                        EquipmentFK = Utils.GetDBInt32Null(rdr[nameof(Models.JobBandwidth.EquipmentFK)])
                    ,
                        AddressLocationFK = Utils.GetDBInt32Null(rdr[nameof(Models.JobBandwidth.AddressLocationFK)])
                    ,
                        ServiceProviderFK = Utils.GetDBInt32(rdr[nameof(Models.JobBandwidth.ServiceProviderFK)], 0)
                    ,
                        Amount = Utils.GetDBDecimal(rdr[nameof(Models.JobBandwidth.Amount)], 0)
                    ,
                        CurrencyFK = Utils.GetDBInt32Null(rdr[nameof(Models.JobBandwidth.CurrencyFK)])
                    ,
                        TransDate = Utils.GetDBDateTime(rdr[nameof(Models.JobBandwidth.TransDate)])
                    ,
                        Reference = Utils.GetDBString(rdr[nameof(Models.JobBandwidth.Reference)], "")
                    ,
                        Notes = Utils.GetDBString(rdr[nameof(Models.JobBandwidth.Notes)], "")
                    ,
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.JobBandwidth.CreatedBy)])
                    ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.JobBandwidth.CreatedOn)])
                    ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.JobBandwidth.UpdatedBy)])
                    ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.JobBandwidth.UpdatedOn)])
                    ,
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.JobBandwidth.IsDeleted)], false)
                    ,
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.JobBandwidth.SysRowVersion)], 0)
                    ,
                        SysRef = Utils.GetDBString(rdr[nameof(Models.JobBandwidth.SysRef)], "")
                    ,
                        BandWidthCapacityMB = Utils.GetDBInt32Null(rdr[nameof(Models.JobBandwidth.BandWidthCapacityMB)])
                    ,
                        DataLimitGB = Utils.GetDBInt32Null(rdr[nameof(Models.JobBandwidth.DataLimitGB)])
                    ,
                        CostAllocation = Utils.GetDBInt32Null(rdr[nameof(Models.JobBandwidth.CostAllocation)])
                    ,
                        ItemCount = Utils.GetDBInt32Null(rdr[nameof(Models.JobBandwidth.ItemCount)])
                    ,

                    };

                    // The column lookups for a row all run before this add, in the order written
                    // in the initializer.
                    list.Add(Item);
                }
                return list;
            }
        }

        /// <summary>
        /// Async entry point for building maintenance jobs.
        /// </summary>
        public static async Task<List<JobBuildingMtce>> JobBuildingMtce(string sql)
        {
            return JobBuildingMtce(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous building maintenance entry point via Utils.W.
        /// </summary>
        public static List<JobBuildingMtce> JobBuildingMtce_X(string sql)
        {
            return JobBuildingMtce(Utils.W(sql));
        }
        /// <summary>
        /// Maps rows into JobBuildingMtce records. It has the same shape as the bandwidth mapper
        /// but without the noncorporate, equipment, capacity and data limit fields.
        /// AddressLocationFK and MaintenanceTypeFK are read through the non-null Int32 helper with
        /// 0 as second argument.
        /// </summary>
        public static List<JobBuildingMtce> JobBuildingMtce(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var list = new List<JobBuildingMtce>();

                while (rdr.Read())
                {
                    // CurrencyFK is the only foreign key here read through the Null-suffixed
                    // helper. JobFK, AddressLocationFK, MaintenanceTypeFK and ServiceProviderFK
                    // all pass 0.
                    var Item = new JobBuildingMtce
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.JobBuildingMtce.EntryID)], 0)
                    ,
                        JobFK = Utils.GetDBInt32(rdr[nameof(Models.JobBuildingMtce.JobFK)], 0)
                    ,
                        AddressLocationFK = Utils.GetDBInt32(rdr[nameof(Models.JobBuildingMtce.AddressLocationFK)], 0)
                    ,
                        MaintenanceTypeFK = Utils.GetDBInt32(rdr[nameof(Models.JobBuildingMtce.MaintenanceTypeFK)], 0)
                    ,
                        ServiceProviderFK = Utils.GetDBInt32(rdr[nameof(Models.JobBuildingMtce.ServiceProviderFK)], 0)
                    ,
                        Amount = Utils.GetDBDecimal(rdr[nameof(Models.JobBuildingMtce.Amount)], 0)
                    ,
                        CurrencyFK = Utils.GetDBInt32Null(rdr[nameof(Models.JobBuildingMtce.CurrencyFK)])
                    ,
                        TransDate = Utils.GetDBDateTime(rdr[nameof(Models.JobBuildingMtce.TransDate)])
                    ,
                        Reference = Utils.GetDBString(rdr[nameof(Models.JobBuildingMtce.Reference)], "")
                    ,
                        Notes = Utils.GetDBString(rdr[nameof(Models.JobBuildingMtce.Notes)], "")
                    ,
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.JobBuildingMtce.CreatedBy)])
                    ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.JobBuildingMtce.CreatedOn)])
                    ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.JobBuildingMtce.UpdatedBy)])
                    ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.JobBuildingMtce.UpdatedOn)])
                    ,
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.JobBuildingMtce.IsDeleted)], false)
                    ,
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.JobBuildingMtce.SysRowVersion)], 0)
                    ,
                        SysRef = Utils.GetDBString(rdr[nameof(Models.JobBuildingMtce.SysRef)], "")
                    ,
                        CostAllocation = Utils.GetDBInt32Null(rdr[nameof(Models.JobBuildingMtce.CostAllocation)])
                    ,
                        ItemCount = Utils.GetDBInt32Null(rdr[nameof(Models.JobBuildingMtce.ItemCount)])
                    ,

                    };

                    list.Add(Item);
                }
                return list;
            }
        }

        /// <summary>
        /// Async entry point for electricity job records.
        /// </summary>
        public static async Task<List<JobElectricty>> JobElectricty(string sql)
        {
            return JobElectricty(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous electricity entry point via Utils.W.
        /// </summary>
        public static List<JobElectricty> JobElectricty_X(string sql)
        {
            return JobElectricty(Utils.W(sql));
        }
        /// <summary>
        /// Maps rows into JobElectricty records. MetreReading takes the place of the maintenance
        /// type column and is read through GetDBInt32Null.
        /// </summary>
        public static List<JobElectricty> JobElectricty(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var list = new List<JobElectricty>();

                while (rdr.Read())
                {
                    // AddressLocationFK and ServiceProviderFK use the non-null Int32 helper with
                    // 0, and Amount the decimal helper with 0. CurrencyFK, CostAllocation and
                    // ItemCount go through the Null-suffixed helper.
                    var Item = new JobElectricty
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.JobElectricty.EntryID)], 0)
                    ,
                        JobFK = Utils.GetDBInt32(rdr[nameof(Models.JobElectricty.JobFK)], 0)
                    ,
                        AddressLocationFK = Utils.GetDBInt32(rdr[nameof(Models.JobElectricty.AddressLocationFK)], 0)
                    ,
                        MetreReading = Utils.GetDBInt32Null(rdr[nameof(Models.JobElectricty.MetreReading)])
                    ,
                        ServiceProviderFK = Utils.GetDBInt32(rdr[nameof(Models.JobElectricty.ServiceProviderFK)], 0)
                    ,
                        Amount = Utils.GetDBDecimal(rdr[nameof(Models.JobElectricty.Amount)], 0)
                    ,
                        CurrencyFK = Utils.GetDBInt32Null(rdr[nameof(Models.JobElectricty.CurrencyFK)])
                    ,
                        TransDate = Utils.GetDBDateTime(rdr[nameof(Models.JobElectricty.TransDate)])
                    ,
                        Reference = Utils.GetDBString(rdr[nameof(Models.JobElectricty.Reference)], "")
                    ,
                        Notes = Utils.GetDBString(rdr[nameof(Models.JobElectricty.Notes)], "")
                    ,
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.JobElectricty.CreatedBy)])
                    ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.JobElectricty.CreatedOn)])
                    ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.JobElectricty.UpdatedBy)])
                    ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.JobElectricty.UpdatedOn)])
                    ,
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.JobElectricty.IsDeleted)], false)
                    ,
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.JobElectricty.SysRowVersion)], 0)
                    ,
                        SysRef = Utils.GetDBString(rdr[nameof(Models.JobElectricty.SysRef)], "")
                    ,
                        CostAllocation = Utils.GetDBInt32Null(rdr[nameof(Models.JobElectricty.CostAllocation)])
                    ,
                        ItemCount = Utils.GetDBInt32Null(rdr[nameof(Models.JobElectricty.ItemCount)])
                    ,

                    };

                    list.Add(Item);
                }
                return list;
            }
        }

        /// <summary>
        /// Async entry point for equipment maintenance jobs.
        /// </summary>
        public static async Task<List<JobEquipmentMtce>> JobEquipmentMtce(string sql)
        {
            return JobEquipmentMtce(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous equipment maintenance entry point via Utils.W.
        /// </summary>
        public static List<JobEquipmentMtce> JobEquipmentMtce_X(string sql)
        {
            return JobEquipmentMtce(Utils.W(sql));
        }
        /// <summary>
        /// Maps rows into JobEquipmentMtce records. EquipmentFK is read through the non-null Int32
        /// helper with 0, whereas the bandwidth mapper reads the same-named column through the Null
        /// variant.
        /// </summary>
        public static List<JobEquipmentMtce> JobEquipmentMtce(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;

                var list = new List<JobEquipmentMtce>();

                while (rdr.Read())
                {
                    // This initializer reads the most foreign keys of the job mappers shown:
                    // JobFK, EquipmentFK, AddressLocationFK, MaintenanceTypeFK and
                    // ServiceProviderFK, all with 0 as the second argument.
                    var Item = new JobEquipmentMtce
                    {
                        EntryID = Utils.GetDBInt32(rdr[nameof(Models.JobEquipmentMtce.EntryID)], 0)
                    ,
                        JobFK = Utils.GetDBInt32(rdr[nameof(Models.JobEquipmentMtce.JobFK)], 0)
                    ,
                        EquipmentFK = Utils.GetDBInt32(rdr[nameof(Models.JobEquipmentMtce.EquipmentFK)], 0)
                    ,
                        AddressLocationFK = Utils.GetDBInt32(rdr[nameof(Models.JobEquipmentMtce.AddressLocationFK)], 0)
                    ,
                        MaintenanceTypeFK = Utils.GetDBInt32(rdr[nameof(Models.JobEquipmentMtce.MaintenanceTypeFK)], 0)
                    ,
                        ServiceProviderFK = Utils.GetDBInt32(rdr[nameof(Models.JobEquipmentMtce.ServiceProviderFK)], 0)
                    ,
                        Amount = Utils.GetDBDecimal(rdr[nameof(Models.JobEquipmentMtce.Amount)], 0)
                    ,
                        CurrencyFK = Utils.GetDBInt32Null(rdr[nameof(Models.JobEquipmentMtce.CurrencyFK)])
                    ,
                        TransDate = Utils.GetDBDateTime(rdr[nameof(Models.JobEquipmentMtce.TransDate)])
                    ,
                        Reference = Utils.GetDBString(rdr[nameof(Models.JobEquipmentMtce.Reference)], "")
                    ,
                        Notes = Utils.GetDBString(rdr[nameof(Models.JobEquipmentMtce.Notes)], "")
                    ,
                        CreatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.JobEquipmentMtce.CreatedBy)])
                    ,
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.JobEquipmentMtce.CreatedOn)])
                    ,
                        UpdatedBy = Utils.GetDBInt32Null(rdr[nameof(Models.JobEquipmentMtce.UpdatedBy)])
                    ,
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[nameof(Models.JobEquipmentMtce.UpdatedOn)])
                    ,
                        IsDeleted = Utils.GetDBBool(rdr[nameof(Models.JobEquipmentMtce.IsDeleted)], false)
                    ,
                        SysRowVersion = Utils.GetDBInt64(rdr[nameof(Models.JobEquipmentMtce.SysRowVersion)], 0)
                    ,
                        SysRef = Utils.GetDBString(rdr[nameof(Models.JobEquipmentMtce.SysRef)], "")
                    ,
                        CostAllocation = Utils.GetDBInt32Null(rdr[nameof(Models.JobEquipmentMtce.CostAllocation)])
                    ,
                        ItemCount = Utils.GetDBInt32Null(rdr[nameof(Models.JobEquipmentMtce.ItemCount)])
                    ,

                    };

                    list.Add(Item);
                }
                return list;
            }
        }

        /// <summary>
        /// Async entry point for fuel supply jobs: it awaits Utils.V(sql) and passes the result to
        /// the JobFuelSupply mapper of the same name.
        /// </summary>
        public static async Task<List<JobFuelSupply>> JobFuelSupply(string sql)
        {
            return JobFuelSupply(await Utils.V(sql));
        }
        /// <summary>
        /// Synchronous twin of the method above, calling Utils.W and forwarding to the same mapper.
        /// The _X suffix again avoids a signature clash with the async JobFuelSupply(string).
        /// </summary>
        public static List<JobFuelSupply> JobFuelSupply_X(string sql)
        {
            return JobFuelSupply(Utils.W(sql));
        }
    }
}
