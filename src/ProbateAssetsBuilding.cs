using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    ///<remarks>工作表明细，代表数据源[dbo].[vwProbateAssetsBuilding]中的数据记录</remarks>
    [Table("tbProbateAssetsBuilding", Schema = "dbo")]
    public partial class ProbateAssetsBuilding
    {
        ///<remarks>数据库字段[dbo].[vwProbateAssetsBuilding].[ProbateFK]的说明为：遗产</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _probateFK;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBuilding].[AddressLocationFK]的说明为：地点</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _addressLocationFK;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBuilding].[EntryID]的说明为：记录号</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _entryID;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBuilding].[CurrentValuation]的说明为：（不动产）当时的估值，只是个估计值</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Decimal _currentValuation;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBuilding].[ValuationDate]的说明为：评估日期</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _valuationDate;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBuilding].[Notes]的说明为：备注</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _notes;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBuilding].[ProbateAttachmentFK]的说明为：附件</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _probateAttachmentFK;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBuilding].[CreatedBy]的说明为：建立人</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _createdBy;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBuilding].[CreatedOn]的说明为：建立日</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _createdOn;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBuilding].[UpdatedBy]的说明为：修改人</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _updatedBy;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBuilding].[UpdatedOn]的说明为：修改日</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _updatedOn;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBuilding].[IsDeleted]的说明为：删除否</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _isDeleted;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBuilding].[SysRowVersion]的说明为：数据版本号</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _sysRowVersion;

        ///<remarks>数据库字段[dbo].[vwProbateAssetsBuilding].[SysRef]的说明为：跨系统ID</remarks>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _sysRef;

        #region 构造方法，序列化和反序列接口
        /// <summary>
        /// 数据记录工作表明细的构造方法
        /// </summary>
        public ProbateAssetsBuilding() { }
        #endregion

        #region 模型及工作表基本属性
        /// <summary>
        /// 返回模型的名字
        /// </summary>
        public String _ModelName => "ProbateAssetsBuilding";

        /// <summary>
        /// 返回表IP通讯服务器物理名字
        /// </summary>
        public String _TableName => "tbProbateAssetsBuilding";

        /// <summary>
        /// 返回读取数据的SQL语句名
        /// </summary>
        public String _SelectSQL => "vwProbateAssetsBuilding";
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
                + (ProbateFK < 1 ? ""
                : withParents ? ",\"ProbateFK\":\"" + ProbateProbateFK.ToStringUrlParameters(withParents) + "\"" 
                : ",\"ProbateFK\":\"" + ProbateFK.ToString() + "\"")                                   //-----*遗产(遗产)   辅助类主键从字段[Probate.EntryID]到达
                + (AddressLocationFK < 1 ? ""
                : withParents ? ",\"AddressLocationFK\":\"" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "\"" 
                : ",\"AddressLocationFK\":\"" + AddressLocationFK.ToString() + "\"")                                   //-----*地点(地点)   辅助类主键从字段[AddressLocation.EntryID]到达
                + (CurrentValuation < 1 ? ",\"CurrentValuation\":null" : ",\"CurrentValuation\":\"" + CurrentValuation.ToString() + "\"")                                    //-----（不动产）当时的估值，只是个估计值
                + ",\"ValuationDate\":\"" + ValuationDate.ToString() + "\""                                  //-----*评估日期
                + (String.IsNullOrEmpty(Notes) ? ",\"Notes\":null" : ",\"Notes\":\"" + Notes + "\"")                                                             //-----备注
                + (ProbateAttachmentFK == null ? ""
                : withParents ? ",\"ProbateAttachmentFK\":\"" + ProbateAttachmentProbateAttachmentFK.ToStringUrlParameters(withParents) + "\"" 
                : ",\"ProbateAttachmentFK\":\"" + ProbateAttachmentFK.ToString() + "\"")                                   //-----附件           辅助类主键可为空,到字段[ProbateAttachment.EntryID]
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
        public String ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{ ", "").Replace(" }", "").Replace("\"", "");     //-----将序列化为字符串的记录内容中的标识符删除
        }
        #endregion

        #region 辅助类
        /// <summary>
        /// 工作集合模型[ProbateAssetsBuildingDistribution]，通过本表[ProbateAssetsBuilding.EntryID]到集合[ProbateAssetsBuildingDistribution]主动外键[ProbateAssetsBuildingFK]的一对多关系 访问数据源[vwProbateAssetsBuildingDistribution]中的数据记录
        /// </summary>
        ///<remarks>
        /// 数据库字段 [dbo].[vwProbateAssetsBuilding].[EntryID] 的说明为：记录号
        /// 被 数据源[dbo].[vwProbateAssetsBuildingDistribution] 中的数据记录 访问
        /// 被工作集合模型[ProbateAssetsBuildingDistribution]根据辅助类属性名【ProbateAssetsBuildingProbateAssetsBuildingFK】的外键数据库字段[dbo].[vwProbateAssetsBuildingDistribution].[ProbateAssetsBuildingFK]对应
        ///</remarks>
        [DebuggerStepThrough]
        public virtual async Task<ICollection<ProbateAssetsBuildingDistribution>> ProbateAssetsBuildingDistributionProbateAssetsBuildingFKs(String sqlFilter = "")
        {   //-----根据当前表的实体属性获得指定辅助类[ProbateAssetsBuildingDistribution]符合条件的数据行集
            return ErpWeb.Services.Models.DTO.ProbateAssetsBuildingDistribution_X(
                "ProbateAssetsBuildingFK:" + EntryID.ToString() + (String.IsNullOrEmpty(sqlFilter) ? "" : ";" + sqlFilter));
        }

        /// <summary>
        /// 由工作表的本表外键[ProbateAssetsBuilding.ProbateFK]访问本表记录，直到从本表外键[Probate[EntryID]获得的字段值不为空
        /// </summary>
        ///<remarks>
        /// 数据库字段 [dbo].[vwProbateAssetsBuilding].[ProbateFK] 的说明为：遗产
        /// 访问 数据源[dbo].[vwProbate] 中的数据记录
        /// 工作集合模型根据一对多关系辅助类的类名与实例存储结构都取名为 【Probate】
        ///</remarks>
        [InverseProperty("ProbateAssetsBuildingProbateFKs")]    //-----辅助和返回类可以共享一个外键数据库字段
        [ForeignKey("ProbateFK")]
        public virtual Probate ProbateProbateFK
        {
            get
            {
                return ProbateFK < 1 ? null               //-----判断当前的外键数据库字段有无记录号
                    : _probateProbateFK
                    ?? (_probateProbateFK
                        = ErpWeb.Services.Models.DTO.Probate_X("SELECT * FROM tbProbate WHERE EntryID=" + ProbateFK.ToString()).FirstOrDefault());
            }
        }
        private Probate _probateProbateFK;

        /// <summary>
        /// 由工作表的本表外键[ProbateAssetsBuilding.AddressLocationFK]访问本表记录，直到从本表外键[AddressLocation[EntryID]获得的字段值不为空
        /// </summary>
        ///<remarks>
        /// 数据库字段 [dbo].[vwProbateAssetsBuilding].[AddressLocationFK] 的说明为：地点
        /// 访问 数据源[dbo].[vwAddressLocation] 中的数据记录
        /// 工作集合模型根据一对多关系辅助类的类名与实例存储结构都取名为 【AddressLocation】
        ///</remarks>
        [ForeignKey("AddressLocationFK")]
        [InverseProperty("ProbateAssetsBuildingAddressLocationFKs")]    //-----辅助和返回类可以共享一个外键数据库字段
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get
            {
                return AddressLocationFK < 1 ? null               //-----判断当前的外键数据库字段有无记录号
                    : _addressLocationAddressLocationFK
                    ?? (_addressLocationAddressLocationFK
                        = ErpWeb.Services.Models.DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + AddressLocationFK.ToString()).FirstOrDefault());
            }
        }
        private AddressLocation _addressLocationAddressLocationFK;

        /// <summary>
        /// 由工作表的本表外键[ProbateAssetsBuilding.ProbateAttachmentFK]访问本表记录，直到从本表外键[ProbateAttachment[EntryID]获得的字段值不为空
        /// </summary>
        ///<remarks>
        /// 数据库字段 [dbo].[vwProbateAssetsBuilding].[ProbateAttachmentFK] 的说明为：附件
        /// 访问 数据源[dbo].[vwProbateAttachment] 中的数据记录
        /// 工作集合模型根据一对多关系辅助类的类名与实例存储结构都取名为 【ProbateAttachment】
        ///</remarks>
        [ForeignKey("ProbateAttachmentFK")]
        [InverseProperty("ProbateAssetsBuildingProbateAttachmentFKs")]    //-----辅助和返回类可以共享一个外键数据库字段
        public virtual ProbateAttachment ProbateAttachmentProbateAttachmentFK
        {
            get
            {
                return ProbateAttachmentFK == null ? null               //-----判断当前的外键数据库字段有无记录号
                    : _probateAttachmentProbateAttachmentFK
                    ?? (_probateAttachmentProbateAttachmentFK
                        = ErpWeb.Services.Models.DTO.ProbateAttachment_X("SELECT * FROM tbProbateAttachment WHERE EntryID=" + ProbateAttachmentFK.ToString()).FirstOrDefault());
            }
        }
        private ProbateAttachment _probateAttachmentProbateAttachmentFK;
        #endregion

        #region 数据行集相关处理
        /// <summary>
        /// 工作表数据源名
        /// </summary>
        public static String SysDataSP { private get; set; } = "spSysDataProbateAssetsBuilding";

        /// <summary>
        /// 单页行集查询字符串
        /// </summary>
        /// <param name="search">String 查询条件,按";"分隔每个条件,';*,*,*'都可以添加前缀如"EntryID_1:1",多个条件是 AND 逻辑关系</param>
        /// <param name="pageNo">Int 获得数据行集的页码,缺省为 1</param>
        /// <param name="pageSize">Int 获得数据行集的记录数,缺省为 25，0 返回服务器设置最大记录数的行集</param>
        /// <returns>String 单页行集查询字符串</returns>
        public static String ALL(String search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " "
                + " @UserEntryID="      + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " ,@SessionID="       + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " ,@SearchString="   + Utils.valNull(search)
                + " ,@PageNO="          + pageNo.ToString(CultureInfo.InvariantCulture)
                + " ,@PageSize="        + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 单页行集的第一个记录查询字符串
        /// </summary>
        /// <param name="id">Int 第一个记录的记录号</param>
        /// <param name="search">String 查询条件,按";"分隔每个条件,';*,*,*'都可以添加前缀如"EntryID_1:1",多个条件是 AND 逻辑关系</param>
        /// <returns>String 单页行集的第一个记录查询字符串</returns>
        public static String RowFirst(int id, String search = "")
        {//-----1、用指定的记录为基准， 2、按排序从基准记录往上方，3、获得刚好一页的记录行集，4、行集排序调整为与指定的排序顺序一致
            return "EXEC " + SysDataSP + " "
                + " @UserEntryID="      + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " ,@SessionID="       + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " ,@SearchString="   + Utils.valNull(search)
                + " ,@ID_First="        + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 单页行集的最后一个记录查询字符串
        /// </summary>
        /// <param name="id">Int 最后一个记录的记录号</param>
        /// <param name="search">String 查询条件,按";"分隔每个条件,';*,*,*'都可以添加前缀如"EntryID_1:1",多个条件是 AND 逻辑关系</param>
        /// <returns>String 单页行集的最后一个记录查询字符串</returns>
        public static String RowLast(int id, String search = "")
        {//-----1、用指定的记录为基准，2、按排序从基准记录往下方，3、获得刚好一页的记录行集，4、行集排序调整为与指定的排序顺序一致
            return "EXEC " + SysDataSP + " "
                + " @UserEntryID="      + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " ,@SessionID="       + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " ,@SearchString="   + Utils.valNull(search)
                + " ,@ID_Last="         + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 从当前位置往上一页行集查询字符串
        /// </summary>
        /// <param name="id">Int 当前记录的记录号</param>
        /// <param name="search">String 查询条件,按";"分隔每个条件,';*,*,*'都可以添加前缀如"EntryID_1:1",多个条件是 AND 逻辑关系</param>
        /// <returns>String 从当前位置往上一页行集查询字符串</returns>
        public static String RowPrevious(int id, String search = "")
        {//-----参见 RowFirst(Int32 id)
            return "EXEC " + SysDataSP + " "
                + " @UserEntryID="      + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " ,@SessionID="       + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " ,@SearchString="   + Utils.valNull(search)
                + " ,@ID_First="        + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 从当前位置往下一页行集查询字符串
        /// </summary>
        /// <param name="id">Int 当前记录的记录号</param>
        /// <param name="search">String 查询条件,按";"分隔每个条件,';*,*,*'都可以添加前缀如"EntryID_1:1",多个条件是 AND 逻辑关系</param>
        /// <returns>String 从当前位置往下一页行集查询字符串</returns>
        public static String RowNext(int id, String search = "")
        {//-----参见 RowLast(Int32 id)
            return "EXEC " + SysDataSP + " "
                + " @UserEntryID="      + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " ,@SessionID="       + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " ,@SearchString="   + Utils.valNull(search)
                + " ,@ID_Last="         + id.ToString(CultureInfo.InvariantCulture);
        }

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int AddressLocationFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public decimal CurrentValuation { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public int? ProbateAttachmentFK { get; set; }
        public int ProbateFK { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public DateTime ValuationDate { get; set; }
    }
    /// <summary>
    /// 工作表数据查询的条件模型
    /// </summary>
    public partial class ProbateAssetsBuilding_Search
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
        /// 遗产 {=}
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _probateFK_1;
        /// <summary>
        /// 到 =
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _probateFK_2;
        /// <summary>
        /// 地点 {=}
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _addressLocationFK_1;
        /// <summary>
        /// 到 =
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _addressLocationFK_2;
        /// <summary>
        /// （不动产）当时的估值，只是个估计值 >=
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Decimal> _currentValuation_1;
        /// <summary>
        /// 到 =
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Decimal> _currentValuation_2;

        /// <summary>
        /// 工作表数据源
        /// </summary>
        #if REPEAT // built in ProbateAssetsBuilding_Search.cs
        public String SysDataSP { get; set; } = "spSysDataProbateAssetsBuilding";
        #endif

        /// <summary>
        /// 返回查询条件字符串
        /// </summary>
        /// <returns>组成的查询条件</returns>
        #if REPEAT // built in ProbateAssetsBuilding_Search.cs
        public String Search()
        {
            return "EXEC " + SysDataSP + " "
                + " @UserEntryID="  + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " ,@SessionID="   + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " ,@SearchString='"
                + (EntryID_1 == null ? "" : ";EntryID_1:" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ";EntryID_2:" + Utils.valNull(EntryID_2.ToString(), true))
                + (ProbateFK_1 == null ? "" : ";ProbateFK_1:" + Utils.valNull(ProbateFK_1.ToString(), true))
                + (ProbateFK_2 == null ? "" : ";ProbateFK_2:" + Utils.valNull(ProbateFK_2.ToString(), true))
                + (AddressLocationFK_1 == null ? "" : ";AddressLocationFK_1:" + Utils.valNull(AddressLocationFK_1.ToString(), true))
                + (AddressLocationFK_2 == null ? "" : ";AddressLocationFK_2:" + Utils.valNull(AddressLocationFK_2.ToString(), true))
                + (CurrentValuation_1 == null ? "" : ";CurrentValuation_1:" + Utils.valNull(CurrentValuation_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CurrentValuation_2 == null ? "" : ";CurrentValuation_2:" + Utils.valNull(CurrentValuation_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + "'";
        }
        #endif
    }
}
