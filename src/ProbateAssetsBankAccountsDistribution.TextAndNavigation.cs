using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    ///<remarks>工作表明细，代表数据源[dbo].[vwProbateAssetsBankAccountsDistribution]中的数据记录</remarks>
    [Table("tbProbateAssetsBankAccountsDistribution", Schema = "dbo")]
    public partial class ProbateAssetsBankAccountsDistribution
    {
        ///<remarks>数据库字段[dbo].[vwProbateAssetsBankAccountsDistribution].[ProbateAssetsBankAccountsFK]的说明为：银行账户</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _probateAssetsBankAccountsFK;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBankAccountsDistribution].[ProbateRelativesFK]的说明为：亲属</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _probateRelativesFK;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBankAccountsDistribution].[EntryID]的说明为：记录号</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _entryID;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBankAccountsDistribution].[AmountDue]的说明为：到期款项</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal _amountDue;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBankAccountsDistribution].[CreatedBy]的说明为：建立人</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _createdBy;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBankAccountsDistribution].[CreatedOn]的说明为：建立日</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _createdOn;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBankAccountsDistribution].[UpdatedBy]的说明为：修改人</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _updatedBy;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBankAccountsDistribution].[UpdatedOn]的说明为：修改日</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _updatedOn;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBankAccountsDistribution].[IsDeleted]的说明为：删除否</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _isDeleted;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBankAccountsDistribution].[SysRowVersion]的说明为：数据版本号</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _sysRowVersion;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBankAccountsDistribution].[SysRef]的说明为：跨系统ID</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _sysRef;

        #region 构造方法，序列化和反序列接口
        /// <summary>
        /// 数据记录工作表明细的构造方法
        /// </summary>
        #if REPEAT // built in ProbateAssetsBankAccountsDistribution.cs
        public ProbateAssetsBankAccountsDistribution() { }
        #endif
        #endregion

        #region 模型及工作表基本属性
        /// <summary>
        /// 返回模型的名字
        /// </summary>
        public String _ModelName => "ProbateAssetsBankAccountsDistribution";

        /// <summary>
        /// 返回表IP通讯服务器物理名字
        /// </summary>
        public String _TableName => "tbProbateAssetsBankAccountsDistribution";

        /// <summary>
        /// 返回读取数据的SQL语句名
        /// </summary>
        public String _SelectSQL => "vwProbateAssetsBankAccountsDistribution";
        #endregion

        #region 序列化的转换处理
        /// <summary>
        /// 返回工作表明细内容字符串，[field:value] 格式
        /// </summary>
        /// <returns>工作表明细内容字符串，[field:value] 格式</returns>
        public override String ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("\",\"", "],[")
                .Replace(":\"", "{ ")
                .Replace("\"", "");
        }

        /// <summary>
        /// 返回工作表明细内容字符串，json 格式
        /// </summary>
        /// <returns>工作表明细内容字符串，json 格式</returns>
        public String ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\",\"", "],[").Replace(":\"", "{ ").Replace("{", "{\"").Replace("}", "\"}").Replace(":", "\":");
        }

        /// <summary>
        /// 返回工作表明细内容字符串，URL参数 格式
        /// </summary>
        /// <returns>工作表明细内容字符串，URL参数 格式</returns>
        public String ToStringUrlParameters(Boolean withParents = false)
        {
            return "{ "                                                                       //-----记录的类名对象名服务名
                + (EntryID >= 1 ? "\"EntryID\":\"" + EntryID.ToString() + "\"" : "\"EntryID\":null")
                + (ProbateAssetsBankAccountsFK < 1 ? ""
                : withParents ? ",\"ProbateAssetsBankAccountsFK\":\"" + ProbateAssetsBankAccountsProbateAssetsBankAccountsFK.ToStringUrlParameters(withParents) + "\"" 
                : ",\"ProbateAssetsBankAccountsFK\":\"" + ProbateAssetsBankAccountsFK.ToString() + "\"")                                   //-----*银行账户(银行账户)   辅助类主键从字段[ProbateAssetsBankAccounts.EntryID]到达
                + (ProbateRelativesFK < 1 ? ""
                : withParents ? ",\"ProbateRelativesFK\":\"" + ProbateRelativesProbateRelativesFK.ToStringUrlParameters(withParents) + "\"" 
                : ",\"ProbateRelativesFK\":\"" + ProbateRelativesFK.ToString() + "\"")                                   //-----*亲属(亲属)   辅助类主键从字段[ProbateRelatives.EntryID]到达
                + (AmountDue < 1 ? ",\"AmountDue\":null" : ",\"AmountDue\":\"" + AmountDue.ToString() + "\"")                                    //-----*到期款项
                + (CreatedBy == null ? ",\"CreatedBy\":null" : ",\"CreatedBy\":\"" + CreatedBy.ToString() + "\"")                                              //-----系统字段
                + (CreatedOn == null ? ",\"CreatedOn\":null" : ",\"CreatedOn\":\"" + CreatedOn.ToString() + "\"")                                             //-----系统字段
                + (UpdatedBy == null ? ",\"UpdatedBy\":null" : ",\"UpdatedBy\":\"" + UpdatedBy.ToString() + "\"")                                             //-----系统字段
                + (UpdatedOn == null ? ",\"UpdatedOn\":null" : ",\"UpdatedOn\":\"" + UpdatedOn.ToString() + "\"")                                             //-----系统字段
                + ",\"IsDeleted\":\"" + IsDeleted.ToString() + "\""               //-----删除否        系统字段
                + ",\"SysRowVersion\":\"" + SysRowVersion.ToString() + "\""       //-----数据版本号    系统字段
                + (String.IsNullOrEmpty(SysRef) ? ",\"SysRef\":null" : ",\"SysRef\":\"" + SysRef + "\"")                                                          //-----系统字段
                + " }";
        }

        /// <summary>
        /// 返回工作表明细内容字符串，URL 格式
        /// </summary>
        /// <returns>工作表明细内容字符串，URL 格式</returns>
        #if REPEAT // built in ProbateAssetsBankAccountsDistribution.cs
        public String ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{ ", "").Replace(" }", "").Replace("\"", "");     //-----将序列化为字符串的记录内容中的标识符删除
        }
        #endif
        #endregion

        #region 辅助类
        /// <summary>
        /// 由工作表的本表外键[ProbateAssetsBankAccountsDistribution.ProbateAssetsBankAccountsFK]访问本表记录，直到从本表外键[ProbateAssetsBankAccounts[EntryID]获得的字段值不为空
        /// </summary>
        ///<remarks>
        /// 数据库字段 [dbo].[vwProbateAssetsBankAccountsDistribution].[ProbateAssetsBankAccountsFK] 的说明为：银行账户
        /// 访问 数据源[dbo].[vwProbateAssetsBankAccounts] 中的数据记录
        /// 工作集合模型根据一对多关系辅助类的类名与实例存储结构都取名为 【ProbateAssetsBankAccounts】
        ///</remarks>
        [InverseProperty("ProbateAssetsBankAccountsDistributionProbateAssetsBankAccountsFKs")]    //-----辅助和返回类可以共享一个外键数据库字段
        [ForeignKey("ProbateAssetsBankAccountsFK")]
        public virtual ProbateAssetsBankAccounts ProbateAssetsBankAccountsProbateAssetsBankAccountsFK
        {
            get
            {
                return ProbateAssetsBankAccountsFK < 1 ? null               //-----判断当前的外键数据库字段有无记录号
                    : _probateAssetsBankAccountsProbateAssetsBankAccountsFK
                    ?? (_probateAssetsBankAccountsProbateAssetsBankAccountsFK
                        = ErpWeb.Services.Models.DTO.ProbateAssetsBankAccounts_X("SELECT * FROM tbProbateAssetsBankAccounts WHERE EntryID=" + ProbateAssetsBankAccountsFK.ToString()).FirstOrDefault());
            }
        }
        private ProbateAssetsBankAccounts _probateAssetsBankAccountsProbateAssetsBankAccountsFK;

        /// <summary>
        /// 由工作表的本表外键[ProbateAssetsBankAccountsDistribution.ProbateRelativesFK]访问本表记录，直到从本表外键[ProbateRelatives[EntryID]获得的字段值不为空
        /// </summary>
        ///<remarks>
        /// 数据库字段 [dbo].[vwProbateAssetsBankAccountsDistribution].[ProbateRelativesFK] 的说明为：亲属
        /// 访问 数据源[dbo].[vwProbateRelatives] 中的数据记录
        /// 工作集合模型根据一对多关系辅助类的类名与实例存储结构都取名为 【ProbateRelatives】
        ///</remarks>
        [InverseProperty("ProbateAssetsBankAccountsDistributionProbateRelativesFKs")]    //-----辅助和返回类可以共享一个外键数据库字段
        [ForeignKey("ProbateRelativesFK")]
        public virtual ProbateRelatives ProbateRelativesProbateRelativesFK
        {
            get
            {
                return ProbateRelativesFK < 1 ? null               //-----判断当前的外键数据库字段有无记录号
                    : _probateRelativesProbateRelativesFK
                    ?? (_probateRelativesProbateRelativesFK
                        = ErpWeb.Services.Models.DTO.ProbateRelatives_X("SELECT * FROM tbProbateRelatives WHERE EntryID=" + ProbateRelativesFK.ToString()).FirstOrDefault());
            }
        }
        private ProbateRelatives _probateRelativesProbateRelativesFK;
        #endregion

        #region 数据行集相关处理
        /// <summary>
        /// 工作表数据源名
        /// </summary>
        public static String SysDataSP { private get; set; } = "spSysDataProbateAssetsBankAccountsDistribution";

        /// <summary>
        /// 单页行集查询字符串
        /// </summary>
        /// <param name="search">String 查询条件,按";"分隔每个条件,';*,*,*'都可以添加前缀如"EntryID_1:1",多个条件是 AND 逻辑关系</param>
        /// <param name="pageNo">Int 获得数据行集的页码,缺省为 1</param>
        /// <param name="pageSize">Int 获得数据行集的记录数,缺省为 25，0 返回服务器设置最大记录数的行集</param>
        /// <returns>String 单页行集查询字符串</returns>
        #if REPEAT // built in ProbateAssetsBankAccountsDistribution.cs
        public static String ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " "
                + " @UserEntryID="      + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " ,@SessionID="       + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " ,@SearchString="   + Utils.valNull(search)
                + " ,@PageNO="          + pageNo.ToString(CultureInfo.InvariantCulture)
                + " ,@PageSize="        + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// 单页行集的第一个记录查询字符串
        /// </summary>
        /// <param name="id">Int 第一个记录的记录号</param>
        /// <param name="search">String 查询条件,按";"分隔每个条件,';*,*,*'都可以添加前缀如"EntryID_1:1",多个条件是 AND 逻辑关系</param>
        /// <returns>String 单页行集的第一个记录查询字符串</returns>
        #if REPEAT // built in ProbateAssetsBankAccountsDistribution.cs
        public static String RowFirst(int id, String search = "")
        {//-----1、用指定的记录为基准， 2、按排序从基准记录往上方，3、获得刚好一页的记录行集，4、行集排序调整为与指定的排序顺序一致
            return "EXEC " + SysDataSP + " "
                + " @UserEntryID="      + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " ,@SessionID="       + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " ,@SearchString="   + Utils.valNull(search)
                + " ,@ID_First="        + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// 单页行集的最后一个记录查询字符串
        /// </summary>
        /// <param name="id">Int 最后一个记录的记录号</param>
        /// <param name="search">String 查询条件,按";"分隔每个条件,';*,*,*'都可以添加前缀如"EntryID_1:1",多个条件是 AND 逻辑关系</param>
        /// <returns>String 单页行集的最后一个记录查询字符串</returns>
        #if REPEAT // built in ProbateAssetsBankAccountsDistribution.cs
        public static String RowLast(int id, String search = "")
        {//-----1、用指定的记录为基准，2、按排序从基准记录往下方，3、获得刚好一页的记录行集，4、行集排序调整为与指定的排序顺序一致
            return "EXEC " + SysDataSP + " "
                + " @UserEntryID="      + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " ,@SessionID="       + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " ,@SearchString="   + Utils.valNull(search)
                + " ,@ID_Last="         + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// 从当前位置往上一页行集查询字符串
        /// </summary>
        /// <param name="id">Int 当前记录的记录号</param>
        /// <param name="search">String 查询条件,按";"分隔每个条件,';*,*,*'都可以添加前缀如"EntryID_1:1",多个条件是 AND 逻辑关系</param>
        /// <returns>String 从当前位置往上一页行集查询字符串</returns>
        #if REPEAT // built in ProbateAssetsBankAccountsDistribution.cs
        public static String RowPrevious(int id, String search = "")
        {//-----参见 RowFirst(Int32 id)
            return "EXEC " + SysDataSP + " "
                + " @UserEntryID="      + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " ,@SessionID="       + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " ,@SearchString="   + Utils.valNull(search)
                + " ,@ID_First="        + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        /// <summary>
        /// 从当前位置往下一页行集查询字符串
        /// </summary>
        /// <param name="id">Int 当前记录的记录号</param>
        /// <param name="search">String 查询条件,按";"分隔每个条件,';*,*,*'都可以添加前缀如"EntryID_1:1",多个条件是 AND 逻辑关系</param>
        /// <returns>String 从当前位置往下一页行集查询字符串</returns>
        #if REPEAT // built in ProbateAssetsBankAccountsDistribution.cs
        public static String RowNext(int id, String search = "")
        {//-----参见 RowLast(Int32 id)
            return "EXEC " + SysDataSP + " "
                + " @UserEntryID="      + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " ,@SessionID="       + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " ,@SearchString="   + Utils.valNull(search)
                + " ,@ID_Last="         + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #endregion
    }
    /// <summary>
    /// 工作表数据查询的条件模型
    /// </summary>
    public partial class ProbateAssetsBankAccountsDistribution_Search
    {
        /// <summary>
        /// 记录号 =
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _entryID_1;
        /// <summary>
        /// 记录号 =
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _entryID_2;
        /// <summary>
        /// 银行账户 {=}
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _probateAssetsBankAccountsFK_1;
        /// <summary>
        /// 到 =
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _probateAssetsBankAccountsFK_2;
        /// <summary>
        /// 亲属 {=}
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _probateRelativesFK_1;
        /// <summary>
        /// 到 =
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _probateRelativesFK_2;
        /// <summary>
        /// 到期款项 =
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Decimal> _amountDue_1;
        /// <summary>
        /// 到 =
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Decimal> _amountDue_2;

        /// <summary>
        /// 工作表数据源
        /// </summary>
        #if REPEAT // built in ProbateAssetsBankAccountsDistribution_Search.cs
        public String SysDataSP { private get; set; } = "spSysDataProbateAssetsBankAccountsDistribution";
        #endif

        /// <summary>
        /// 返回查询条件字符串
        /// </summary>
        /// <returns>组成的查询条件</returns>
        #if REPEAT // built in ProbateAssetsBankAccountsDistribution_Search.cs
        public String Search()
        {
            return "EXEC " + SysDataSP + " "
                + " @UserEntryID="  + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " ,@SessionID="   + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " ,@SearchString='"
                + (EntryID_1 == null ? "" : ";EntryID_1:" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ";EntryID_2:" + Utils.valNull(EntryID_2.ToString(), true))
                + (ProbateAssetsBankAccountsFK_1 == null ? "" : ";ProbateAssetsBankAccountsFK_1:" + Utils.valNull(ProbateAssetsBankAccountsFK_1.ToString(), true))
                + (ProbateAssetsBankAccountsFK_2 == null ? "" : ";ProbateAssetsBankAccountsFK_2:" + Utils.valNull(ProbateAssetsBankAccountsFK_2.ToString(), true))
                + (ProbateRelativesFK_1 == null ? "" : ";ProbateRelativesFK_1:" + Utils.valNull(ProbateRelativesFK_1.ToString(), true))
                + (ProbateRelativesFK_2 == null ? "" : ";ProbateRelativesFK_2:" + Utils.valNull(ProbateRelativesFK_2.ToString(), true))
                + (AmountDue_1 == null ? "" : ";AmountDue_1:" + Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (AmountDue_2 == null ? "" : ";AmountDue_2:" + Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + "'";
        }
        #endif
    }
}
