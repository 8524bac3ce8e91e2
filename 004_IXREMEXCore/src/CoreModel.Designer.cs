namespace IXREMEX.Core {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    /// <summary>
    /// The object representation of the AgentUnavailableHistory entity
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="AgentUnavailableHistory")]
    [SerializableAttribute()]
    [DataContractAttribute(IsReference=true)]
    public class AgentUnavailableHistory : EntityObject {
        private int _UnavailableHistoryID;
        private int _AgentID;
        private System.DateTime _UnavailableFrom;
        private System.DateTime _UnavailableTo;
        private string _Description;
        private string _CreatorID;
        private System.DateTime _CreateDate;
        private string _UpdatorID;
        private System.DateTime _LastUpdate;
        private Nullable<int> _BackupTechnicianID;
        private int _ActivityCodeID;
        public static AgentUnavailableHistory CreateAgentUnavailableHistory(int unavailableHistoryID, int agentID, System.DateTime unavailableFrom, System.DateTime unavailableTo, string description, string creatorID, System.DateTime createDate, string updatorID, System.DateTime lastUpdate, int activityCodeID) {
            AgentUnavailableHistory agentUnavailableHistory = new AgentUnavailableHistory();
            agentUnavailableHistory.UnavailableHistoryID = unavailableHistoryID;
            agentUnavailableHistory.AgentID = agentID;
            agentUnavailableHistory.UnavailableFrom = unavailableFrom;
            agentUnavailableHistory.UnavailableTo = unavailableTo;
            agentUnavailableHistory.Description = description;
            agentUnavailableHistory.CreatorID = creatorID;
            agentUnavailableHistory.CreateDate = createDate;
            agentUnavailableHistory.UpdatorID = updatorID;
            agentUnavailableHistory.LastUpdate = lastUpdate;
            agentUnavailableHistory.ActivityCodeID = activityCodeID;
            return agentUnavailableHistory;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int UnavailableHistoryID {
            get {
                return this._UnavailableHistoryID;
            }
            set {
                if ((this._UnavailableHistoryID != value)) {
                    this.ReportPropertyChanging("UnavailableHistoryID");
                    this._UnavailableHistoryID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("UnavailableHistoryID");
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int AgentID {
            get {
                return this._AgentID;
            }
            set {
                this.ReportPropertyChanging("AgentID");
                this._AgentID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AgentID");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime UnavailableFrom {
            get {
                return this._UnavailableFrom;
            }
            set {
                this.ReportPropertyChanging("UnavailableFrom");
                this._UnavailableFrom = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UnavailableFrom");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime UnavailableTo {
            get {
                return this._UnavailableTo;
            }
            set {
                this.ReportPropertyChanging("UnavailableTo");
                this._UnavailableTo = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UnavailableTo");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Description {
            get {
                return this._Description;
            }
            set {
                this.ReportPropertyChanging("Description");
                this._Description = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string CreatorID {
            get {
                return this._CreatorID;
            }
            set {
                this.ReportPropertyChanging("CreatorID");
                this._CreatorID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CreatorID");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime CreateDate {
            get {
                return this._CreateDate;
            }
            set {
                this.ReportPropertyChanging("CreateDate");
                this._CreateDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string UpdatorID {
            get {
                return this._UpdatorID;
            }
            set {
                this.ReportPropertyChanging("UpdatorID");
                this._UpdatorID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("UpdatorID");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime LastUpdate {
            get {
                return this._LastUpdate;
            }
            set {
                this.ReportPropertyChanging("LastUpdate");
                this._LastUpdate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastUpdate");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> BackupTechnicianID {
            get {
                return this._BackupTechnicianID;
            }
            set {
                this.ReportPropertyChanging("BackupTechnicianID");
                this._BackupTechnicianID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BackupTechnicianID");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int ActivityCodeID {
            get {
                return this._ActivityCodeID;
            }
            set {
                this.ReportPropertyChanging("ActivityCodeID");
                this._ActivityCodeID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ActivityCodeID");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "AgentUnavailableHistory_ActivityCode", "ActivityCode")]
        public IXREMEX.Core.ActivityCode ActivityCode {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<IXREMEX.Core.ActivityCode>("EaModels.AgentUnavailableHistory_ActivityCode", "ActivityCode").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<IXREMEX.Core.ActivityCode>("EaModels.AgentUnavailableHistory_ActivityCode", "ActivityCode").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<IXREMEX.Core.ActivityCode> ActivityCodeReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<IXREMEX.Core.ActivityCode>("EaModels.AgentUnavailableHistory_ActivityCode", "ActivityCode");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<IXREMEX.Core.ActivityCode>("EaModels.AgentUnavailableHistory_ActivityCode", "ActivityCode", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "AgentUnavailableHistory_BackupTechnician", "BackupTechnician")]
        public IXREMEX.Core.Technician BackupTechnician {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<IXREMEX.Core.Technician>("EaModels.AgentUnavailableHistory_BackupTechnician", "BackupTechnician").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<IXREMEX.Core.Technician>("EaModels.AgentUnavailableHistory_BackupTechnician", "BackupTechnician").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<IXREMEX.Core.Technician> BackupTechnicianReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<IXREMEX.Core.Technician>("EaModels.AgentUnavailableHistory_BackupTechnician", "BackupTechnician");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<IXREMEX.Core.Technician>("EaModels.AgentUnavailableHistory_BackupTechnician", "BackupTechnician", value);
                }
            }
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="Bin")]
    [SerializableAttribute()]
    [DataContractAttribute(IsReference=true)]
    public class Bin : EntityObject {
        private int _BinID;
        private string _Name;
        private string _Description;
        private int _WarehouseID;
        private Nullable<int> _PickOrder;
        private int _StockTypeID;
        private bool _Active;
        public static Bin CreateBin(int binID, string name, string description, int warehouseID, int stockTypeID, bool active) {
            Bin bin = new Bin();
            bin.BinID = binID;
            bin.Name = name;
            bin.Description = description;
            bin.WarehouseID = warehouseID;
            bin.StockTypeID = stockTypeID;
            bin.Active = active;
            return bin;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int BinID {
            get {
                return this._BinID;
            }
            set {
                if ((this._BinID != value)) {
                    this.ReportPropertyChanging("BinID");
                    this._BinID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("BinID");
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name {
            get {
                return this._Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Description {
            get {
                return this._Description;
            }
            set {
                this.ReportPropertyChanging("Description");
                this._Description = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int WarehouseID {
            get {
                return this._WarehouseID;
            }
            set {
                this.ReportPropertyChanging("WarehouseID");
                this._WarehouseID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WarehouseID");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> PickOrder {
            get {
                return this._PickOrder;
            }
            set {
                this.ReportPropertyChanging("PickOrder");
                this._PickOrder = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PickOrder");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int StockTypeID {
            get {
                return this._StockTypeID;
            }
            set {
                this.ReportPropertyChanging("StockTypeID");
                this._StockTypeID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StockTypeID");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Active {
            get {
                return this._Active;
            }
            set {
                this.ReportPropertyChanging("Active");
                this._Active = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Active");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Bins_Warehouse", "Warehouse")]
        public IXREMEX.Core.Warehouse Warehouse {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<IXREMEX.Core.Warehouse>("EaModels.Bins_Warehouse", "Warehouse").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<IXREMEX.Core.Warehouse>("EaModels.Bins_Warehouse", "Warehouse").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<IXREMEX.Core.Warehouse> WarehouseReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<IXREMEX.Core.Warehouse>("EaModels.Bins_Warehouse", "Warehouse");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<IXREMEX.Core.Warehouse>("EaModels.Bins_Warehouse", "Warehouse", value);
                }
            }
        }
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="Branch")]
    [SerializableAttribute()]
    [DataContractAttribute(IsReference=true)]
    public class Branch : EntityObject {
        private int _BranchID;
        private string _BranchNumber;
        private string _BranchName;
        private string _Remarks;
        private Nullable<int> _CustomerID;
        private bool _MainBranch;
        private bool _Active;
        public static Branch CreateBranch(int branchID, string branchNumber, string branchName, string remarks, bool mainBranch, bool active) {
            Branch branch = new Branch();
            branch.BranchID = branchID;
            branch.BranchNumber = branchNumber;
            branch.BranchName = branchName;
            branch.Remarks = remarks;
            branch.MainBranch = mainBranch;
            branch.Active = active;
            return branch;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int BranchID {
            get {
                return this._BranchID;
            }
            set {
                if ((this._BranchID != value)) {
                    this.ReportPropertyChanging("BranchID");
                    this._BranchID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("BranchID");
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string BranchNumber {
            get {
                return this._BranchNumber;
            }
            set {
                this.ReportPropertyChanging("BranchNumber");
                this._BranchNumber = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("BranchNumber");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string BranchName {
            get {
                return this._BranchName;
            }
            set {
                this.ReportPropertyChanging("BranchName");
                this._BranchName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("BranchName");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Remarks {
            get {
                return this._Remarks;
            }
            set {
                this.ReportPropertyChanging("Remarks");
                this._Remarks = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Remarks");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> CustomerID {
            get {
                return this._CustomerID;
            }
            set {
                this.ReportPropertyChanging("CustomerID");
                this._CustomerID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CustomerID");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool MainBranch {
            get {
                return this._MainBranch;
            }
            set {
                this.ReportPropertyChanging("MainBranch");
                this._MainBranch = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MainBranch");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Active {
            get {
                return this._Active;
            }
            set {
                this.ReportPropertyChanging("Active");
                this._Active = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Active");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Agents_Branch", "Agents")]
        public EntityCollection<IXREMEX.Core.Agent> Agents {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<IXREMEX.Core.Agent>("EaModels.Agents_Branch", "Agents");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<IXREMEX.Core.Agent>("EaModels.Agents_Branch", "Agents", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Branch_BranchCustomer", "Customer")]
        public IXREMEX.Core.Customer BranchCustomer {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<IXREMEX.Core.Customer>("EaModels.Branch_BranchCustomer", "Customer").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<IXREMEX.Core.Customer>("EaModels.Branch_BranchCustomer", "Customer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<IXREMEX.Core.Customer> BranchCustomerReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<IXREMEX.Core.Customer>("EaModels.Branch_BranchCustomer", "Customer");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<IXREMEX.Core.Customer>("EaModels.Branch_BranchCustomer", "Customer", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_Branch", "Calls")]
        public EntityCollection<IXREMEX.Core.Call> Calls {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<IXREMEX.Core.Call>("EaModels.Calls_Branch", "Calls");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<IXREMEX.Core.Call>("EaModels.Calls_Branch", "Calls", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Warehouses_Branch", "Warehouses")]
        public EntityCollection<IXREMEX.Core.Warehouse> Warehouses {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<IXREMEX.Core.Warehouse>("EaModels.Warehouses_Branch", "Warehouses");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<IXREMEX.Core.Warehouse>("EaModels.Warehouses_Branch", "Warehouses", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "WorkOrders_Branch", "WorkOrders")]
        public EntityCollection<IXREMEX.Core.WorkOrder> WorkOrders {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<IXREMEX.Core.WorkOrder>("EaModels.WorkOrders_Branch", "WorkOrders");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<IXREMEX.Core.WorkOrder>("EaModels.WorkOrders_Branch", "WorkOrders", value);
                }
            }
        }
    }
}
