/*
 * Maps one row of dbo.tbShipment to an object whose scalar properties carry the column values,
 * with attributes that describe how each column shows in lists, forms, filters and grids. The
 * read-only navigation getters turn the foreign-key values into related rows by passing a SELECT
 * on EntryID to the matching DTO reader, then keep each row in a private field.
 * ToStringUrlParameters builds a key=value& text of every column, and the other ToString forms are
 * text replacements over that result. The child-collection methods query tables whose ShipmentFK
 * equals EntryID. The static builders return EXEC statements that combine SysDataSP, two session
 * values and a quote-escaped search term.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using Newtonsoft.Json;
using Newtonsoft;

namespace ErpWeb.Services.Models
{
	[Table("tbShipment", Schema = "dbo")]
public partial class Shipment 
{
		/// <summary>
		/// Cache fields for the navigation getters below. Each is filled on the first access of its
		/// getter and then returned as is. Nothing in this class clears one when its key property
		/// changes, so the getter keeps returning the row loaded for the earlier key.
		/// </summary>
		private ContainerType containerTypeContainerTypeFK;
		/// <summary>
		/// Origin and destination share the PortLocation type but have separate caches, so each
		/// keeps the row for its own key.
		/// </summary>
		private PortLocation portLocationOriginPort;
		private PortLocation portLocationDestinationPort;
		/// <summary>
		/// One Customer cache per role: carrier, shipper, assignee, owner, clearing agent and
		/// notify party. If two roles point at the same customer, each still runs its own query and
		/// holds its own copy.
		/// </summary>
		private Customer customerCarrier;
		private CarriageMode carriageModeCarriageModeFK;
		private Customer customerShipper;
		private Customer customerAssignee;
		private Customer customerOwner;
		private Customer customerClearingAgent;
		private Customer customerNotifyParty;
		private Currency currencyCurrencyFK;
		/// <summary>
		/// Backing store for the static SysDataSP property. Because it is static, a value assigned
		/// through SysDataSP changes the first argument of every EXEC string built by ALL and the
		/// Row* methods, for all instances.
		/// </summary>
		private static string sysDataProcedure = "SYS_DATA_SP";

		/// <summary>
		/// Fixed literals returned on every call. They do not depend on the instance's state.
		/// </summary>
		public string _ModelName { get { return @"Shipment"; }}
		public string _TableName { get { return @"tbShipment"; }}
		public string _SelectSQL { get { return @"SelectEntryIDContainerTypeFKOriginPo"; }}

		
		/// <summary>
		/// EntryID
		/// </summary>
		[Plugin(PluginPropertyType.HiddenField)]
		[Plugin(PluginPropertyType.Label)]
		[MyDataList(true, System.Windows.Forms.HorizontalAlignment.Left)]
		[MyDataForm(MyControlType.None)]
		[MyDataFilter(MyControlType.None)]
		[MyDataColumn(MyControlType.Number, 7, IsSortable = true)]
		[Display(Name ="EntryID", Prompt ="EntryID", Description ="EntryID.", ShortName ="EntryID", AutoGenerateField =true, GroupName ="SYS_DATA")]
		[Key()]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }

		/// <summary>
		/// Container Type
		/// </summary>
		[Plugin(PluginPropertyType.Icon, "fa fa-file-text-o")]
		[Plugin(PluginPropertyType.ReadOnly)]
		[MyDataList(true, System.Windows.Forms.HorizontalAlignment.Left)]
		[MyDataForm(MyControlType.Select2, SqlName = "ContainerType_X")]
		[MyDataFilter(MyControlType.Select2, SqlName = "ContainerType_X", Width = 4, DataKey = "EntryID", DataColumns = "containerTypeCode,containerTypeName")]
		[MyDataColumn(MyControlType.Select2, 10, SqlName = "ContainerType_X", DataKey = "EntryID", DataColumns ="containerTypeCode,containerTypeName", DataDelimiter = " - ",  IsSortable = true)]
		[Display(Name ="Container Type", Prompt ="Container Type", Description ="Container Type.", ShortName ="Container Type", AutoGenerateField =true, GroupName ="SYS_DATA")]
		public int ContainerTypeFK { get; set; }

		/// <summary>
		/// Origin Port
		/// </summary>
		[Plugin(PluginPropertyType.Icon, "fa fa-file-text-o")]
		[MyDataList(true, System.Windows.Forms.HorizontalAlignment.Left)]
		[MyDataForm(MyControlType.Select2, SqlName = "PortLocation_X")]
		[MyDataFilter(MyControlType.Select2, SqlName = "PortLocation_X", Width = 4, DataKey = "EntryID", DataColumns = "portLocationCode,portLocationName")]
		[MyDataColumn(MyControlType.Select2, 10, SqlName = "PortLocation_X", DataKey = "EntryID", DataColumns ="portLocationCode,portLocationName", DataDelimiter = " - ",  IsSortable = true)]
		[Display(Name ="Origin Port", Prompt ="Origin Port", Description ="Origin Port.", ShortName ="Origin Port", AutoGenerateField =true, GroupName ="SYS_DATA")]
		public int OriginPort { get; set; }

		/// <summary>
		/// Destination Port
		/// </summary>
		[Plugin(PluginPropertyType.Icon, "fa fa-file-text-o")]
		[MyDataList(true, System.Windows.Forms.HorizontalAlignment.Left)]
		[MyDataForm(MyControlType.Select2, SqlName = "PortLocation_X")]
		[MyDataFilter(MyControlType.Select2, SqlName = "PortLocation_X", Width = 4, DataKey = "EntryID", DataColumns = "portLocationCode,portLocationName")]
		[MyDataColumn(MyControlType.Select2, 10, SqlName = "PortLocation_X", DataKey = "EntryID", DataColumns ="portLocationCode,portLocationName", DataDelimiter = " - ",  IsSortable = true)]
		[Display(Name ="Destination Port", Prompt ="Destination Port", Description ="Destination Port.", ShortName ="Destination Port", AutoGenerateField =true, GroupName ="SYS_DATA")]
		public Nullable<int> DestinationPort { get; set; }

		/// <summary>
		/// Shipment Date
		/// </summary>
		[Plugin(PluginPropertyType.Date, "d", DefaultValue=null)]
		[Plugin(PluginPropertyType.DateTimePicker, "yyyy-MM-dd HH:mm:ss", DefaultValue=null)]
		[MyDataList(true, System.Windows.Forms.HorizontalAlignment.Right)]
		[MyDataForm(MyControlType.Date)]
		[MyDataFilter(MyControlType.Date)]
		[MyDataColumn(MyControlType.Date, 8, IsSortable = true)]
		[Display(Name ="Shipment Date", Prompt ="Shipment Date", Description ="Shipment Date.", ShortName ="Shipment Date", AutoGenerateField =true, GroupName ="SYS_DATA")]
		public DateTime ShipmentDate { get; set; }

		/// <summary>
		/// Arrival Date
		/// </summary>
		[Plugin(PluginPropertyType.Date, "d", DefaultValue=null)]
		[Plugin(PluginPropertyType.DateTimePicker, "yyyy-MM-dd HH:mm:ss", DefaultValue=null)]
		[MyDataList(true, System.Windows.Forms.HorizontalAlignment.Right)]
		[MyDataForm(MyControlType.Date)]
		[MyDataFilter(MyControlType.Date)]
		[MyDataColumn(MyControlType.Date, 8, IsSortable = true)]
		[Display(Name ="Arrival Date", Prompt ="Arrival Date", Description ="Arrival Date.", ShortName ="Arrival Date", AutoGenerateField =true, GroupName ="SYS_DATA")]
		public Nullable<DateTime> ArrivalDate { get; set; }

		/// <summary>
		/// Clearance Date
		/// </summary>
		[Plugin(PluginPropertyType.Date, "d", DefaultValue=null)]
		[Plugin(PluginPropertyType.DateTimePicker, "yyyy-MM-dd HH:mm:ss", DefaultValue=null)]
		[MyDataList(true, System.Windows.Forms.HorizontalAlignment.Right)]
		[MyDataForm(MyControlType.Date)]
		[MyDataFilter(MyControlType.Date)]
		[MyDataColumn(MyControlType.Date, 8, IsSortable = true)]
		[Display(Name ="Clearance Date", Prompt ="Clearance Date", Description ="Clearance Date.", ShortName ="Clearance Date", AutoGenerateField =true, GroupName ="SYS_DATA")]
		public Nullable<DateTime> ClearanceDate { get; set; }

		/// <summary>
		/// Carrier
		/// </summary>
		[Plugin(PluginPropertyType.Icon, "fa fa-file-text-o")]
		[MyDataList(false, System.Windows.Forms.HorizontalAlignment.Left)]
		[MyDataForm(MyControlType.Select2, SqlName = "Customer_X")]
		[MyDataFilter(MyControlType.Select2, SqlName = "Customer_X", Width = 4, DataKey = "EntryID", DataColumns = "customerCode,customerName")]
		[MyDataColumn(MyControlType.Select2, 10, SqlName = "Customer_X", DataKey = "EntryID", DataColumns ="customerCode,customerName", DataDelimiter = " - ",  IsSortable = true)]
		[Display(Name ="Carrier", Prompt ="Carrier", Description ="Carrier.", ShortName ="Carrier", AutoGenerateField =true, GroupName ="SYS_DATA")]
		public Nullable<int> Carrier { get; set; }

		/// <summary>
		/// Carriage Mode
		/// </summary>
		[Plugin(PluginPropertyType.Icon, "fa fa-file-text-o")]
		[MyDataList(false, System.Windows.Forms.HorizontalAlignment.Left)]
		[MyDataForm(MyControlType.Select2, SqlName = "CarriageMode_X")]
		[MyDataFilter(MyControlType.Select2, SqlName = "CarriageMode_X", Width = 4, DataKey = "EntryID", DataColumns = "carriageModeCode,carriageModeName")]
		[MyDataColumn(MyControlType.Select2, 10, SqlName = "CarriageMode_X", DataKey = "EntryID", DataColumns ="carriageModeCode,carriageModeName", DataDelimiter = " - ",  IsSortable = true)]
		[Display(Name ="Carriage Mode", Prompt ="Carriage Mode", Description ="Carriage Mode.", ShortName ="Carriage Mode", AutoGenerateField =true, GroupName ="SYS_DATA")]
		public Nullable<int> CarriageModeFK { get; set; }

		/// <summary>
		/// Shipper
		/// </summary>
		[Plugin(PluginPropertyType.Icon, "fa fa-file-text-o")]
		[MyDataList(true, System.Windows.Forms.HorizontalAlignment.Left)]
		[MyDataForm(MyControlType.Select2, SqlName = "Customer_X")]
		[MyDataFilter(MyControlType.Select2, SqlName = "Customer_X", Width = 4, DataKey = "EntryID", DataColumns = "customerCode,customerName")]
		[MyDataColumn(MyControlType.Select2, 10, SqlName = "Customer_X", DataKey = "EntryID", DataColumns ="customerCode,customerName", DataDelimiter = " - ",  IsSortable = true)]
		[Display(Name ="Shipper", Prompt ="Shipper", Description ="Shipper.", ShortName ="Shipper", AutoGenerateField =true, GroupName ="SYS_DATA")]
		public int Shipper { get; set; }

		/// <summary>
		/// Assignee
		/// </summary>
		[Plugin(PluginPropertyType.Icon, "fa fa-file-text-o")]
		[MyDataList(true, System.Windows.Forms.HorizontalAlignment.Left)]
		[MyDataForm(MyControlType.Select2, SqlName = "Customer_X")]
		[MyDataFilter(MyControlType.Select2, SqlName = "Customer_X", Width = 4, DataKey = "EntryID", DataColumns = "customerCode,customerName")]
		[MyDataColumn(MyControlType.Select2, 10, SqlName = "Customer_X", DataKey = "EntryID", DataColumns ="customerCode,customerName", DataDelimiter = " - ",  IsSortable = true)]
		[Display(Name ="Assignee", Prompt ="Assignee", Description ="Assignee.", ShortName ="Assignee", AutoGenerateField =true, GroupName ="SYS_DATA")]
		public int Assignee { get; set; }

		/// <summary>
		/// Owner
		/// </summary>
		[Plugin(PluginPropertyType.Icon, "fa fa-file-text-o")]
		[MyDataList(false, System.Windows.Forms.HorizontalAlignment.Left)]
		[MyDataForm(MyControlType.Select2, SqlName = "Customer_X")]
		[MyDataFilter(MyControlType.Select2, SqlName = "Customer_X", Width = 4, DataKey = "EntryID", DataColumns = "customerCode,customerName")]
		[MyDataColumn(MyControlType.Select2, 10, SqlName = "Customer_X", DataKey = "EntryID", DataColumns ="customerCode,customerName", DataDelimiter = " - ",  IsSortable = true)]
		[Display(Name ="Owner", Prompt ="Owner", Description ="Owner.", ShortName ="Owner", AutoGenerateField =true, GroupName ="SYS_DATA")]
		public Nullable<int> Owner { get; set; }

		/// <summary>
		/// Clearing Agent
		/// </summary>
		[Plugin(PluginPropertyType.Icon, "fa fa-file-text-o")]
		[MyDataList(false, System.Windows.Forms.HorizontalAlignment.Left)]
		[MyDataForm(MyControlType.Select2, SqlName = "Customer_X")]
		[MyDataFilter(MyControlType.Select2, SqlName = "Customer_X", Width = 4, DataKey = "EntryID", DataColumns = "customerCode,customerName")]
		[MyDataColumn(MyControlType.Select2, 10, SqlName = "Customer_X", DataKey = "EntryID", DataColumns ="customerCode,customerName", DataDelimiter = " - ",  IsSortable = true)]
		[Display(Name ="Clearing Agent", Prompt ="Clearing Agent", Description ="Clearing Agent.", ShortName ="Clearing Agent", AutoGenerateField =true, GroupName ="SYS_DATA")]
		public Nullable<int> ClearingAgent { get; set; }

		/// <summary>
		/// Notify Party
		/// </summary>
		[Plugin(PluginPropertyType.Icon, "fa fa-file-text-o")]
		[MyDataList(false, System.Windows.Forms.HorizontalAlignment.Left)]
		[MyDataForm(MyControlType.Select2, SqlName = "Customer_X")]
		[MyDataFilter(MyControlType.Select2, SqlName = "Customer_X", Width = 4, DataKey = "EntryID", DataColumns = "customerCode,customerName")]
		[MyDataColumn(MyControlType.Select2, 10, SqlName = "Customer_X", DataKey = "EntryID", DataColumns ="customerCode,customerName", DataDelimiter = " - ",  IsSortable = true)]
		[Display(Name ="Notify Party", Prompt ="Notify Party", Description ="Notify Party.", ShortName ="Notify Party", AutoGenerateField =true, GroupName ="SYS_DATA")]
		public Nullable<int> NotifyParty { get; set; }

		/// <summary>
		/// Form M
		/// </summary>
		[Plugin(PluginPropertyType.Text, @"", DefaultValue=null)]
		[MyDataList(false, System.Windows.Forms.HorizontalAlignment.Left)]
		[MyDataForm(MyControlType.Text)]
		[MyDataFilter(MyControlType.Text)]
		[MyDataColumn(MyControlType.Text, 5, IsSortable = true)]
		[Display(Name ="Form M", Prompt ="Form No.", Description ="Form Number.", ShortName ="Form No.", AutoGenerateField =true, GroupName ="SYS_DATA")]
		public string FormM { get; set; }

		/// <summary>
		/// Shipment Value
		/// </summary>
		[Plugin(PluginPropertyType.Number, @"", DefaultValue=null)]
		[MyDataList(false, System.Windows.Forms.HorizontalAlignment.Right)]
		[MyDataForm(MyControlType.Number)]
		[MyDataFilter(MyControlType.Number)]
		[MyDataColumn(MyControlType.Number, 5 )]
		[Display(Name ="Shipment Value", Prompt ="Shipment Value", Description ="Shipment Value.", ShortName ="Shipment Value", AutoGenerateField =true, GroupName ="SYS_DATA")]
		public Nullable<decimal> ShipmentValue { get; set; }

		/// <summary>
		/// Currency
		/// </summary>
		[Plugin(PluginPropertyType.Icon, "fa fa-file-text-o")]
		[MyDataList(false, System.Windows.Forms.HorizontalAlignment.Left)]
		[MyDataForm(MyControlType.Select2, SqlName = "Currency_X")]
		[MyDataFilter(MyControlType.Select2, SqlName = "Currency_X", Width = 4, DataKey = "EntryID", DataColumns = "currencyCode,currencyName")]
		[MyDataColumn(MyControlType.Select2, 10, SqlName = "Currency_X", DataKey = "EntryID", DataColumns ="currencyCode,currencyName", DataDelimiter = " - ",  IsSortable = true)]
		[Display(Name ="Currency", Prompt ="Currency", Description ="Currency.", ShortName ="Currency", AutoGenerateField =true, GroupName ="SYS_DATA")]
		public Nullable<int> CurrencyFK { get; set; }

		/// <summary>
		/// Created By
		/// </summary>
		[Plugin(PluginPropertyType.HiddenField)]
		[MyDataList(true, System.Windows.Forms.HorizontalAlignment.Left)]
		[MyDataForm(MyControlType.None)]
		[MyDataFilter(MyControlType.None)]
		[MyDataColumn(MyControlType.None, 20)]
		[Display(Name ="Created By", Prompt ="Created By", Description ="Created By.", ShortName ="Created By", AutoGenerateField =true, GroupName ="SYS_DATA")]
		public Nullable<int> CreatedBy { get; set; }

		/// <summary>
		/// Created On
		/// </summary>
		[Plugin(PluginPropertyType.HiddenField)]
		[MyDataList(true, System.Windows.Forms.HorizontalAlignment.Left)]
		[MyDataForm(MyControlType.None)]
		[MyDataFilter(MyControlType.None)]
		[MyDataColumn(MyControlType.None, 20)]
		[Display(Name ="Created On", Prompt ="Created On", Description ="Created On.", ShortName ="Created On", AutoGenerateField =true, GroupName ="SYS_DATA")]
		public Nullable<DateTime> CreatedOn { get; set; }

		/// <summary>
		/// Updated By
		/// </summary>
		[Plugin(PluginPropertyType.HiddenField)]
		[MyDataList(true, System.Windows.Forms.HorizontalAlignment.Left)]
		[MyDataForm(MyControlType.None)]
		[MyDataFilter(MyControlType.None)]
		[MyDataColumn(MyControlType.None, 20)]
		[Display(Name ="Updated By", Prompt ="Updated By", Description ="Updated By.", ShortName ="Updated By", AutoGenerateField =true, GroupName ="SYS_DATA")]
		public Nullable<int> UpdatedBy { get; set; }

		/// <summary>
		/// Updated On
		/// </summary>
		[Plugin(PluginPropertyType.HiddenField)]
		[MyDataList(true, System.Windows.Forms.HorizontalAlignment.Left)]
		[MyDataForm(MyControlType.None)]
		[MyDataFilter(MyControlType.None)]
		[MyDataColumn(MyControlType.None, 20)]
		[Display(Name ="Updated On", Prompt ="Updated On", Description ="Updated On.", ShortName ="Updated On", AutoGenerateField =true, GroupName ="SYS_DATA")]
		public Nullable<DateTime> UpdatedOn { get; set; }

		/// <summary>
		/// Is Deleted
		/// </summary>
		[Plugin(PluginPropertyType.HiddenField)]
		[MyDataList(true)]
		[MyDataForm(MyControlType.None)]
		[MyDataFilter(MyControlType.None)]
		[MyDataColumn(MyControlType.None, 5)]
		[Display(Name ="Is Deleted", Prompt ="Is Deleted", Description ="Is Deleted.", ShortName ="Is Deleted", AutoGenerateField =true, GroupName ="SYS_DEFAULT")]
		public bool IsDeleted { get; set; }

		/// <summary>
		/// Sys Row Version
		/// </summary>
		[Plugin(PluginPropertyType.HiddenField)]
		[MyDataList(false)]
		[MyDataForm(MyControlType.None)]
		[MyDataFilter(MyControlType.None)]
		[MyDataColumn(MyControlType.None, 8)]
		[Display(Name ="Sys Row Version", Prompt ="Sys Row Version", Description ="Sys Row Version.", ShortName ="Sys Row Version", AutoGenerateField =true, GroupName ="SYS_DEFAULT")]
		public long SysRowVersion { get; set; }

		/// <summary>
		/// Sys Ref
		/// </summary>
		[Plugin(PluginPropertyType.Text, @"", DefaultValue=null)]
		[MyDataList(false, System.Windows.Forms.HorizontalAlignment.Left)]
		[MyDataForm(MyControlType.ReadOnly)]
		[MyDataFilter(MyControlType.None)]
		[MyDataColumn(MyControlType.Text, 15)]
		[Display(Name ="Sys Ref", Prompt ="Sys Ref", Description ="Sys Ref.", ShortName ="Sys Ref", AutoGenerateField =true, GroupName ="SYS_DEFAULT")]
		public string SysRef { get; set; }

		/// <summary>
		/// Container Type - ContainerType
		/// </summary>
		[ForeignKey("ContainerTypeFK")]
		[InverseProperty("ShipmentContainerTypeFKs")]
		public virtual ContainerType ContainerTypeContainerTypeFK
		{
			// Only a key of 1 or more triggers a lookup. ContainerTypeFK is a non-nullable int, so
			// a new unsaved object holds 0 and gets null without a query. With ContainerTypeFK =
			// 5, the reader receives "SELECT * FROM tbContainerType WHERE EntryID=5" and the first
			// row is cached.
			get
			{
				if(this.ContainerTypeFK>=1)
				{
					// The query runs only while the cache is null. If the lookup finds no row,
					// FirstOrDefault leaves the field null, so every later access queries again.
					if(this.containerTypeContainerTypeFK==null)
						this.containerTypeContainerTypeFK = DTO.ContainerType_X("SELECT * FROM tbContainerType WHERE EntryID=" + this.ContainerTypeFK.ToString()).FirstOrDefault();
					return this.containerTypeContainerTypeFK;
				}
				// Reached for 0 and negative keys, which are treated as "no container type".
				return null;
			}
		}

		/// <summary>
		/// Origin Port - PortLocation
		/// </summary>
		[ForeignKey("OriginPort")]
		[InverseProperty("ShipmentOriginPorts")]
		public virtual PortLocation PortLocationOriginPort
		{
			// Follows the same pattern as the container-type getter, keyed on the non-nullable
			// OriginPort. Keys below 1 return null and no query runs.
			get
			{
				if(this.OriginPort>=1)
				{
					// When no tbPortLocation row matches, the cache stays null and each access
					// repeats the query.
					if(this.portLocationOriginPort==null)
						this.portLocationOriginPort = DTO.PortLocation_X("SELECT * FROM tbPortLocation WHERE EntryID=" + this.OriginPort.ToString()).FirstOrDefault();
					return this.portLocationOriginPort;
				}
				return null;
			}
		}

		/// <summary>
		/// Destination Port - PortLocation
		/// </summary>
		[ForeignKey("DestinationPort")]
		[InverseProperty("ShipmentDestinationPorts")]
		public virtual PortLocation PortLocationDestinationPort
		{
			// DestinationPort is nullable. A null key returns right away, and the >=1 test then
			// excludes 0 and negative values before any query.
			get
			{
				if(this.DestinationPort==null)
					return null;
				if(this.DestinationPort>=1)
				{
					// Keeps its own cache apart from the origin port, even when both keys are
					// equal.
					if(this.portLocationDestinationPort==null)
						this.portLocationDestinationPort = DTO.PortLocation_X("SELECT * FROM tbPortLocation WHERE EntryID=" + this.DestinationPort.ToString()).FirstOrDefault();
					return this.portLocationDestinationPort;
				}
				return null;
			}
		}

		/// <summary>
		/// Carrier - Customer
		/// </summary>
		[ForeignKey("Carrier")]
		[InverseProperty("ShipmentCarriers")]
		public virtual Customer CustomerCarrier
		{
			// Unlike the non-nullable keys, only null is checked here. A stored Carrier of 0 still
			// issues "SELECT * FROM tbCustomer WHERE EntryID=0" and, when no row matches, returns
			// null.
			get
			{
				if(this.Carrier==null)
					return null;
				// The cache is tested before querying, so one tbCustomer lookup per instance
				// serves every later access once a row is found.
				if(this.customerCarrier==null)
					this.customerCarrier = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.Carrier.ToString()).FirstOrDefault();
				return this.customerCarrier;
			}
		}

		/// <summary>
		/// Carriage Mode - CarriageMode
		/// </summary>
		[ForeignKey("CarriageModeFK")]
		[InverseProperty("ShipmentCarriageModeFKs")]
		public virtual CarriageMode CarriageModeCarriageModeFK
		{
			// Same null-only rule as Carrier: any non-null CarriageModeFK, including 0, is looked
			// up in tbCarriageMode.
			get
			{
				if(this.CarriageModeFK==null)
					return null;
				if(this.carriageModeCarriageModeFK==null)
					this.carriageModeCarriageModeFK = DTO.CarriageMode_X("SELECT * FROM tbCarriageMode WHERE EntryID=" + this.CarriageModeFK.ToString()).FirstOrDefault();
				return this.carriageModeCarriageModeFK;
			}
		}

		/// <summary>
		/// Shipper - Customer
		/// </summary>
		[ForeignKey("Shipper")]
		[InverseProperty("ShipmentShippers")]
		public virtual Customer CustomerShipper
		{
			// Shipper is a non-nullable int, so 0 marks "not set". Only keys of 1 or more reach
			// tbCustomer.
			get
			{
				if(this.Shipper>=1)
				{
					if(this.customerShipper==null)
						this.customerShipper = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.Shipper.ToString()).FirstOrDefault();
					return this.customerShipper;
				}
				return null;
			}
		}

		/// <summary>
		/// Assignee - Customer
		/// </summary>
		[ForeignKey("Assignee")]
		[InverseProperty("ShipmentAssignees")]
		public virtual Customer CustomerAssignee
		{
			// Same >=1 rule as Shipper, with its own cache, so shipper and assignee never share a
			// loaded object.
			get
			{
				if(this.Assignee>=1)
				{
					if(this.customerAssignee==null)
						this.customerAssignee = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.Assignee.ToString()).FirstOrDefault();
					return this.customerAssignee;
				}
				return null;
			}
		}

		/// <summary>
		/// Owner - Customer
		/// </summary>
		[ForeignKey("Owner")]
		[InverseProperty("ShipmentOwners")]
		public virtual Customer CustomerOwner
		{
			// Owner is nullable and checked only for null. Any non-null value, 0 included, is
			// queried.
			get
			{
				if(this.Owner==null)
					return null;
				if(this.customerOwner==null)
					this.customerOwner = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.Owner.ToString()).FirstOrDefault();
				return this.customerOwner;
			}
		}

		/// <summary>
		/// Clearing Agent - Customer
		/// </summary>
		[ForeignKey("ClearingAgent")]
		[InverseProperty("ShipmentClearingAgents")]
		public virtual Customer CustomerClearingAgent
		{
			// Null-only check, same as Owner, feeding the clearing-agent cache.
			get
			{
				if(this.ClearingAgent==null)
					return null;
				if(this.customerClearingAgent==null)
					this.customerClearingAgent = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.ClearingAgent.ToString()).FirstOrDefault();
				return this.customerClearingAgent;
			}
		}

		/// <summary>
		/// Notify Party - Customer
		/// </summary>
		[ForeignKey("NotifyParty")]
		[InverseProperty("ShipmentNotifyPartys")]
		public virtual Customer CustomerNotifyParty
		{
			// Null-only check, same as Owner, feeding the notify-party cache.
			get
			{
				if(this.NotifyParty==null)
					return null;
				if(this.customerNotifyParty==null)
					this.customerNotifyParty = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.NotifyParty.ToString()).FirstOrDefault();
				return this.customerNotifyParty;
			}
		}

		/// <summary>
		/// Currency - Currency
		/// </summary>
		[ForeignKey("CurrencyFK")]
		[InverseProperty("ShipmentCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK
		{
			// Null-only check. The row comes from tbCurrency through the Currency reader.
			get
			{
				if(this.CurrencyFK==null)
					return null;
				if(this.currencyCurrencyFK==null)
					this.currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID=" + this.CurrencyFK.ToString()).FirstOrDefault();
				return this.currencyCurrencyFK;
			}
		}
		/// <summary>
		/// Uses the flat form without parents and turns each &amp; separator into an HTML
		/// &lt;br&gt;. For example, "?EntryID=7&amp;ShipmentDate=...&amp;" becomes
		/// "EntryID=7&lt;br&gt;ShipmentDate=...&lt;br&gt;". By the third Replace no &amp; is left,
		/// so it has nothing to change.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("&","<br>").Replace("?","").Replace("&","");
		}

		/// <summary>
		/// withParents defaults to true here, so related rows are written inline through their own
		/// ToStringUrlParameters, which can query the database through the navigation getters.
		/// Every replace applies to the whole text. Removing "?" also strips the leading "?" of
		/// nested parent strings and any "?" inside text values. The true/false quoting also hits
		/// those words inside FormM or SysRef.
		/// </summary>
		public string ToStringJson(bool withParents=true)
		{
			return ToStringUrlParameters(withParents).Replace("&","<br>").Replace("?","").Replace("=",": ").Replace("true","\"true\"").Replace("false","\"false\"");
		}

		/// <summary>
		/// Builds the core text the other ToString forms derive from. Each column becomes
		/// name=value&amp;. A foreign key that is null, or below 1 for the int keys, is left out
		/// entirely, while other nullable columns are written as name=null. With withParents the
		/// key is replaced by the related entity's own string, produced with the same flag, so
		/// nesting is recursive.
		/// </summary>
		public string ToStringUrlParameters(bool withParents=false)
		{
			// Example: EntryID 7, ContainerTypeFK 3, DestinationPort null, without parents, gives
			// "?EntryID=7&ContainerTypeFK=3&OriginPort=..." with no DestinationPort entry. With
			// parents the label changes to "ContainerType=" followed by the nested string. Values
			// are not URL-encoded, and dates and decimals use the current culture's default
			// formatting.
			return "?"
			+ (this.EntryID<1?"EntryID=null&":"EntryID=" + this.EntryID + "&")
			+ (this.ContainerTypeFK<1?"":withParents? "ContainerType=" + this.ContainerTypeContainerTypeFK.ToStringUrlParameters(withParents) + "&":"ContainerTypeFK=" + this.ContainerTypeFK.ToString() + "&")
			+ (this.OriginPort<1?"":withParents?"OriginPort=" + this.PortLocationOriginPort.ToStringUrlParameters(withParents) + "&":"OriginPort=" + this.OriginPort.ToString() + "&")
			+ (this.DestinationPort==null||this.DestinationPort<1?"":withParents? "DestinationPort=" + this.PortLocationDestinationPort.ToStringUrlParameters(withParents) + "&":"DestinationPort=" + this.DestinationPort.ToString() + "&")
			+ "ShipmentDate=" + this.ShipmentDate + "&"
			+ (this.ArrivalDate==null?"ArrivalDate=null&":"ArrivalDate=" + this.ArrivalDate + "&")
			+ (this.ClearanceDate==null?"ClearanceDate=null&":"ClearanceDate=" + this.ClearanceDate + "&")
			+ (this.Carrier==null?"":withParents? "CustomerCarrier=" + this.CustomerCarrier.ToStringUrlParameters(withParents) + "&":"Carrier=" + this.Carrier.ToString() + "&")
			+ (this.CarriageModeFK==null?"":withParents? "CarriageMode=" + this.CarriageModeCarriageModeFK.ToStringUrlParameters(withParents) + "&":"CarriageModeFK=" + this.CarriageModeFK.ToString() + "&")
			+ (this.Shipper<1?"":withParents? "CustomerShipper=" + this.CustomerShipper.ToStringUrlParameters(withParents) + "&":"Shipper=" + this.Shipper.ToString() + "&")
			+ (this.Assignee<1?"":withParents? "CustomerAssignee=" + this.CustomerAssignee.ToStringUrlParameters(withParents) + "&":"Assignee=" + this.Assignee.ToString() + "&")
			+ (this.Owner==null?"":withParents? "CustomerOwner=" + this.CustomerOwner.ToStringUrlParameters(withParents) + "&":"Owner=" + this.Owner.ToString() + "&")
			+ (this.ClearingAgent==null?"":withParents? "CustomerClearingAgent=" + this.CustomerClearingAgent.ToStringUrlParameters(withParents) + "&":"ClearingAgent=" + this.ClearingAgent.ToString() + "&")
			+ (this.NotifyParty==null?"":withParents? "CustomerNotifyParty=" + this.CustomerNotifyParty.ToStringUrlParameters(withParents) + "&":"NotifyParty=" + this.NotifyParty.ToString() + "&")
			+ (string.IsNullOrEmpty(FormM)?"FormM=null&":"FormM=" + FormM + "&")
			+ (this.ShipmentValue==null?"ShipmentValue=null&":"ShipmentValue=" + this.ShipmentValue + "&")
			+ (this.CurrencyFK==null?"":withParents? "CurrencyCurrency=" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "&":"CurrencyFK=" + this.CurrencyFK.ToString() + "&")
			+ (this.CreatedBy==null?"CreatedBy=null&":"CreatedBy=" + this.CreatedBy + "&")
			+ (this.CreatedOn==null?"CreatedOn=null&":"CreatedOn=" + this.CreatedOn + "&")
			+ (this.UpdatedBy==null?"UpdatedBy=null&":"UpdatedBy=" + this.UpdatedBy + "&")
			+ (this.UpdatedOn==null?"UpdatedOn=null&":"UpdatedOn=" + this.UpdatedOn + "&")
			+ "IsDeleted=" + this.IsDeleted + "&"
			+ "SysRowVersion=" + this.SysRowVersion + "&"
			+ (string.IsNullOrEmpty(SysRef)?"SysRef=null&":"SysRef=" + SysRef + "&")
			+"";
		}

		/// <summary>
		/// Removes the "?" and every "&amp;" separator, so fields run together without a delimiter.
		/// For example, "?EntryID=7&amp;ShipmentDate=..." becomes "EntryID=7ShipmentDate=...".
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?","").Replace("&","");
		}
		/// <summary>
		/// Item Shipment ShipmentFKs
		/// </summary>
		public async virtual Task<ICollection<ItemShipment>> ItemShipmentShipmentFKs(string sqlFilter="")
		{
			// Selects the child rows whose ShipmentFK equals this EntryID. A non-empty filter is
			// ANDed inside parentheses, so an OR in it stays bound to this shipment: "IsDeleted=0"
			// gives "... WHERE ShipmentFK=7 AND (IsDeleted=0)". A null or empty filter adds
			// nothing. The filter is inserted verbatim, so it must be a valid SQL condition over
			// tbItemShipment columns.
			sqlFilter = "SELECT * FROM tbItemShipment WHERE ShipmentFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")");
			// The reader is called directly with no await, so the returned task has already
			// completed when the method returns.
			var rd = DTO.ItemShipment_X(sqlFilter);
			return rd;
		}
		/// <summary>
		/// Shipment Attachment ShipmentFKs
		/// </summary>
		public async virtual Task<ICollection<ShipmentAttachment>> ShipmentAttachmentShipmentFKs(string sqlFilter="")
		{
			// Same construction as the item query, over tbShipmentAttachment. An empty filter
			// returns every attachment row for this EntryID.
			sqlFilter = "SELECT * FROM tbShipmentAttachment WHERE ShipmentFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")");
			var rd = DTO.ShipmentAttachment_X(sqlFilter);
			return rd;
		}
		/// <summary>
		/// Shipment Tracking ShipmentFKs
		/// </summary>
		public async virtual Task<ICollection<ShipmentTracking>> ShipmentTrackingShipmentFKs(string sqlFilter="")
		{
			// Same construction over tbShipmentTracking. On an unsaved object EntryID is 0, so the
			// query asks for ShipmentFK=0.
			sqlFilter = "SELECT * FROM tbShipmentTracking WHERE ShipmentFK=" + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")");
			var rd = DTO.ShipmentTracking_X(sqlFilter);
			return rd;
		}

		#region === BASIC METHODS ===




		/// <summary>
		/// SqlFormat: "ALL"
		/// </summary>
		public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
		{
			// Arguments in order: the procedure name from SysDataSP, the user id and session id
			// read from the session (empty when absent), the escaped search term, then the page
			// number and page size. Integers use the invariant culture, so they never pick up
			// group separators. Example: search "O'Neil", page 2 gives "EXEC [ALL] 'SYS_DATA_SP',
			// '...', '...', 'O''Neil', 2, 25".
			return "EXEC [ALL] " +
			"'" + SysDataSP + "', " +
			"'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', " +
			"'" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " +
			"'" + SqlLiteral(search) + "', " +
			pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
			pageSize.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// SqlFormat: "RowFirst"
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			// Uses the same first four arguments as ALL, but ends with the current row id instead
			// of paging values. RowLast, RowPrevious and RowNext differ from this only in the
			// procedure name.
			return "EXEC [RowFirst] " +
			"'" + SysDataSP + "', " +
			"'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', " +
			"'" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " +
			"'" + SqlLiteral(search) + "', " +
			id.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// SqlFormat: "RowLast"
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			// Same argument list as RowFirst, sent to the RowLast procedure.
			return "EXEC [RowLast] " +
			"'" + SysDataSP + "', " +
			"'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', " +
			"'" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " +
			"'" + SqlLiteral(search) + "', " +
			id.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// SqlFormat: "RowPrevious"
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			// Same argument list as RowFirst, sent to the RowPrevious procedure.
			return "EXEC [RowPrevious] " +
			"'" + SysDataSP + "', " +
			"'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', " +
			"'" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " +
			"'" + SqlLiteral(search) + "', " +
			id.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// SqlFormat: "RowNext"
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			// Same argument list as RowFirst, sent to the RowNext procedure.
			return "EXEC [RowNext] " +
			"'" + SysDataSP + "', " +
			"'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', " +
			"'" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " +
			"'" + SqlLiteral(search) + "', " +
			id.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Prepares text for the single-quoted literals built above by doubling each single quote,
		/// so "a'b" becomes "a''b" and the literal stays closed where the builder closes it.
		/// </summary>
		private static string SqlLiteral(string value)
		{
			// Convert.ToString returns null for a null string, and the next line maps that null to
			// an empty string.
			string text = Convert.ToString(value);
			return text == null ? "" : text.Replace("'", "''");
		}
		#endregion
	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
	public static string SysDataSP { get { return sysDataProcedure; } set { sysDataProcedure = value; } }
}
}
