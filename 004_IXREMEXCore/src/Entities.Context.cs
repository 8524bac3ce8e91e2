#pragma warning disable 1591

namespace IXREMEX.Core
{
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    
    /// <summary>
    /// Derives from ObjectContext, which tracks every entity it loads or is given. One instance
    /// therefore keeps a single in-memory object per key and records changes to it until
    /// SaveChanges. Tracked entities stay in the context until they are detached or the context is
    /// disposed, so an instance used for many queries keeps growing.
    /// </summary>
    public class Entities : ObjectContext
    {
        /// <summary>
        /// The "name=Entities" form reads the connection string named Entities from the application
        /// configuration file. If that entry is absent, the connection cannot be built and the
        /// context is unusable.
        /// </summary>
        public Entities()
            : base("name=Entities", "Entities")
        {
            // Lazy loading is set in each constructor, so every construction path behaves alike.
            // With it off, navigation references stay null and collections stay empty until loaded
            // explicitly, for example through Include in the query or Load on the related end.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Accepts either a full EntityClient connection string, holding metadata, provider and
        /// provider connection string, or the "name=..." form that points into the configuration
        /// file.
        /// </summary>
        public Entities(string connectionString)
            : base(connectionString, "Entities")
        {
            // Same setting as the parameterless constructor, so a context built from a custom
            // connection string loads related data the same way.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Uses an EntityConnection the caller already built. The context does not dispose a
        /// connection it was handed, so the caller keeps ownership and disposes it after the
        /// context.
        /// </summary>
        public Entities(System.Data.EntityClient.EntityConnection connection)
            : base(connection, "Entities")
        {
            // If the caller leaves that connection closed, the context opens it for each query or
            // save and closes it afterwards. If the caller opened it, the context leaves it open.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// The returned set is an IQueryable. Composing Where or OrderBy on it builds a query that
        /// runs against the database only when enumerated. Results pass through this context, so a
        /// row that is already tracked comes back as the same object instance rather than a fresh
        /// copy.
        /// </summary>
        public ObjectSet<ActivityCode> ActivityCodes
        {
            // The getter is the only path that assigns the backing field. Nothing else in this
            // class writes it or sets it back to null.
            get
            {
                // The first read creates the set and caches it, and later reads return that same
                // instance. Trace: the first ActivityCodes read finds the field null, calls
                // CreateObjectSet and stores the result. The second read sees a non-null field and
                // skips straight to the return.
                if ((_ActivityCodes == null))
                {
                    // The string must equal an entity set name in the model's Entities container.
                    // A misspelled name makes CreateObjectSet throw on first access instead of
                    // failing at compile time.
                    _ActivityCodes = base.CreateObjectSet<ActivityCode>("ActivityCodes");
                }
                return _ActivityCodes;
            }
        }
        /// <summary>
        /// Backing cache for ActivityCodes. It stays null until the getter first runs and lives as
        /// long as the context.
        /// </summary>
        private ObjectSet<ActivityCode> _ActivityCodes;
    
        /// <summary>
        /// Same lazy create-and-cache pattern as ActivityCodes. Every set property below follows
        /// it, differing only in entity type, backing field and set name string.
        /// </summary>
        public ObjectSet<ActivityCodeCategory> ActivityCodeCategories
        {
            get
            {
                if ((_ActivityCodeCategories == null))
                {
                    _ActivityCodeCategories = base.CreateObjectSet<ActivityCodeCategory>("ActivityCodeCategories");
                }
                return _ActivityCodeCategories;
            }
        }
        private ObjectSet<ActivityCodeCategory> _ActivityCodeCategories;
    
        /// <summary>
        /// Queries on this set, as on every set here, use the default merge behaviour. Rows already
        /// tracked keep their in-memory values, so re-querying does not overwrite unsaved edits
        /// made to them.
        /// </summary>
        public ObjectSet<Adjustment> Adjustments
        {
            get
            {
                if ((_Adjustments == null))
                {
                    _Adjustments = base.CreateObjectSet<Adjustment>("Adjustments");
                }
                return _Adjustments;
            }
        }
        private ObjectSet<Adjustment> _Adjustments;
    
        /// <summary>
        /// Agents, AgentNotes and AgentNoteDetails form one of several entity, Notes and
        /// NoteDetails trios in this context. The same trio shape appears for calls, customers,
        /// equipment, items, makes, models and work orders.
        /// </summary>
        public ObjectSet<Agent> Agents
        {
            get
            {
                if ((_Agents == null))
                {
                    _Agents = base.CreateObjectSet<Agent>("Agents");
                }
                return _Agents;
            }
        }
        private ObjectSet<Agent> _Agents;
    
        /// <summary>
        /// Each Notes set and its NoteDetails set has its own property and its own AddTo method.
        /// This class adds no code tying the two together.
        /// </summary>
        public ObjectSet<AgentNote> AgentNotes
        {
            get
            {
                if ((_AgentNotes == null))
                {
                    _AgentNotes = base.CreateObjectSet<AgentNote>("AgentNotes");
                }
                return _AgentNotes;
            }
        }
        private ObjectSet<AgentNote> _AgentNotes;
    
        public ObjectSet<AgentNoteDetail> AgentNoteDetails
        {
            get
            {
                if ((_AgentNoteDetails == null))
                {
                    _AgentNoteDetails = base.CreateObjectSet<AgentNoteDetail>("AgentNoteDetails");
                }
                return _AgentNoteDetails;
            }
        }
        private ObjectSet<AgentNoteDetail> _AgentNoteDetails;
    
        /// <summary>
        /// Here the set name is identical to the entity type name and has no plural form, so the
        /// property shares its name with its type, which C# allows. The string passed to
        /// CreateObjectSet must still match the model exactly.
        /// </summary>
        public ObjectSet<AgentUnavailableHistory> AgentUnavailableHistory
        {
            get
            {
                if ((_AgentUnavailableHistory == null))
                {
                    _AgentUnavailableHistory = base.CreateObjectSet<AgentUnavailableHistory>("AgentUnavailableHistory");
                }
                return _AgentUnavailableHistory;
            }
        }
        private ObjectSet<AgentUnavailableHistory> _AgentUnavailableHistory;
    
        /// <summary>
        /// Bins is a set of its own. The QReportMaterialBins, ReportMaterialBins and
        /// SalesOrderDetailBins sets further down have their own entity types and set names, so
        /// none of them reads from this one.
        /// </summary>
        public ObjectSet<Bin> Bins
        {
            get
            {
                if ((_Bins == null))
                {
                    _Bins = base.CreateObjectSet<Bin>("Bins");
                }
                return _Bins;
            }
        }
        private ObjectSet<Bin> _Bins;
    
        public ObjectSet<Branch> Branches
        {
            get
            {
                if ((_Branches == null))
                {
                    _Branches = base.CreateObjectSet<Branch>("Branches");
                }
                return _Branches;
            }
        }
        private ObjectSet<Branch> _Branches;
    
        /// <summary>
        /// Reading this property does no database work. Only enumerating a query built from it, or
        /// calling an operator such as First or Count on it, sends SQL.
        /// </summary>
        public ObjectSet<Call> Calls
        {
            get
            {
                if ((_Calls == null))
                {
                    _Calls = base.CreateObjectSet<Call>("Calls");
                }
                return _Calls;
            }
        }
        private ObjectSet<Call> _Calls;
    
        public ObjectSet<CallNote> CallNotes
        {
            get
            {
                if ((_CallNotes == null))
                {
                    _CallNotes = base.CreateObjectSet<CallNote>("CallNotes");
                }
                return _CallNotes;
            }
        }
        private ObjectSet<CallNote> _CallNotes;
    
        public ObjectSet<CallNoteDetail> CallNoteDetails
        {
            get
            {
                if ((_CallNoteDetails == null))
                {
                    _CallNoteDetails = base.CreateObjectSet<CallNoteDetail>("CallNoteDetails");
                }
                return _CallNoteDetails;
            }
        }
        private ObjectSet<CallNoteDetail> _CallNoteDetails;
    
        public ObjectSet<CallType> CallTypes
        {
            get
            {
                if ((_CallTypes == null))
                {
                    _CallTypes = base.CreateObjectSet<CallType>("CallTypes");
                }
                return _CallTypes;
            }
        }
        private ObjectSet<CallType> _CallTypes;
    
        public ObjectSet<CancelCode> CancelCodes
        {
            get
            {
                if ((_CancelCodes == null))
                {
                    _CancelCodes = base.CreateObjectSet<CancelCode>("CancelCodes");
                }
                return _CancelCodes;
            }
        }
        private ObjectSet<CancelCode> _CancelCodes;
    
        /// <summary>
        /// New customers can be staged through this set's AddObject as well as through
        /// AddToCustomers. Both place the object in the Customers set in the Added state.
        /// </summary>
        public ObjectSet<Customer> Customers
        {
            get
            {
                if ((_Customers == null))
                {
                    _Customers = base.CreateObjectSet<Customer>("Customers");
                }
                return _Customers;
            }
        }
        private ObjectSet<Customer> _Customers;
    
        public ObjectSet<CustomerNote> CustomerNotes
        {
            get
            {
                if ((_CustomerNotes == null))
                {
                    _CustomerNotes = base.CreateObjectSet<CustomerNote>("CustomerNotes");
                }
                return _CustomerNotes;
            }
        }
        private ObjectSet<CustomerNote> _CustomerNotes;
    
        public ObjectSet<CustomerNoteDetail> CustomerNoteDetails
        {
            get
            {
                if ((_CustomerNoteDetails == null))
                {
                    _CustomerNoteDetails = base.CreateObjectSet<CustomerNoteDetail>("CustomerNoteDetails");
                }
                return _CustomerNoteDetails;
            }
        }
        private ObjectSet<CustomerNoteDetail> _CustomerNoteDetails;
    
        /// <summary>
        /// Property, entity set and entity type all share the name Equipment. Inside this class the
        /// generic argument still binds to the entity type, and the string names the set.
        /// </summary>
        public ObjectSet<Equipment> Equipment
        {
            get
            {
                if ((_Equipment == null))
                {
                    _Equipment = base.CreateObjectSet<Equipment>("Equipment");
                }
                return _Equipment;
            }
        }
        private ObjectSet<Equipment> _Equipment;
    
        public ObjectSet<EquipmentNote> EquipmentNotes
        {
            get
            {
                if ((_EquipmentNotes == null))
                {
                    _EquipmentNotes = base.CreateObjectSet<EquipmentNote>("EquipmentNotes");
                }
                return _EquipmentNotes;
            }
        }
        private ObjectSet<EquipmentNote> _EquipmentNotes;
    
        public ObjectSet<EquipmentNoteDetail> EquipmentNoteDetails
        {
            get
            {
                if ((_EquipmentNoteDetails == null))
                {
                    _EquipmentNoteDetails = base.CreateObjectSet<EquipmentNoteDetail>("EquipmentNoteDetails");
                }
                return _EquipmentNoteDetails;
            }
        }
        private ObjectSet<EquipmentNoteDetail> _EquipmentNoteDetails;
    
        /// <summary>
        /// Groups, GroupMembers and GroupRelations are separate sets. Each is queried or added
        /// through its own member of this class.
        /// </summary>
        public ObjectSet<Group> Groups
        {
            get
            {
                if ((_Groups == null))
                {
                    _Groups = base.CreateObjectSet<Group>("Groups");
                }
                return _Groups;
            }
        }
        private ObjectSet<Group> _Groups;
    
        public ObjectSet<GroupMember> GroupMembers
        {
            get
            {
                if ((_GroupMembers == null))
                {
                    _GroupMembers = base.CreateObjectSet<GroupMember>("GroupMembers");
                }
                return _GroupMembers;
            }
        }
        private ObjectSet<GroupMember> _GroupMembers;
    
        public ObjectSet<GroupRelation> GroupRelations
        {
            get
            {
                if ((_GroupRelations == null))
                {
                    _GroupRelations = base.CreateObjectSet<GroupRelation>("GroupRelations");
                }
                return _GroupRelations;
            }
        }
        private ObjectSet<GroupRelation> _GroupRelations;
    
        /// <summary>
        /// Items, ItemCategories, ItemHistory, ItemNotes and ItemNoteDetails are five distinct
        /// sets. Combining them takes a join or a navigation inside the query, not a call on this
        /// class.
        /// </summary>
        public ObjectSet<Item> Items
        {
            get
            {
                if ((_Items == null))
                {
                    _Items = base.CreateObjectSet<Item>("Items");
                }
                return _Items;
            }
        }
        private ObjectSet<Item> _Items;
    
        public ObjectSet<ItemCategory> ItemCategories
        {
            get
            {
                if ((_ItemCategories == null))
                {
                    _ItemCategories = base.CreateObjectSet<ItemCategory>("ItemCategories");
                }
                return _ItemCategories;
            }
        }
        private ObjectSet<ItemCategory> _ItemCategories;
    
        /// <summary>
        /// Like AgentUnavailableHistory, this set keeps the type name unchanged, so property,
        /// field, set string and type all read ItemHistory.
        /// </summary>
        public ObjectSet<ItemHistory> ItemHistory
        {
            get
            {
                if ((_ItemHistory == null))
                {
                    _ItemHistory = base.CreateObjectSet<ItemHistory>("ItemHistory");
                }
                return _ItemHistory;
            }
        }
        private ObjectSet<ItemHistory> _ItemHistory;
    
        public ObjectSet<ItemNote> ItemNotes
        {
            get
            {
                if ((_ItemNotes == null))
                {
                    _ItemNotes = base.CreateObjectSet<ItemNote>("ItemNotes");
                }
                return _ItemNotes;
            }
        }
        private ObjectSet<ItemNote> _ItemNotes;
    
        public ObjectSet<ItemNoteDetail> ItemNoteDetails
        {
            get
            {
                if ((_ItemNoteDetails == null))
                {
                    _ItemNoteDetails = base.CreateObjectSet<ItemNoteDetail>("ItemNoteDetails");
                }
                return _ItemNoteDetails;
            }
        }
        private ObjectSet<ItemNoteDetail> _ItemNoteDetails;
    
        public ObjectSet<Make> Makes
        {
            get
            {
                if ((_Makes == null))
                {
                    _Makes = base.CreateObjectSet<Make>("Makes");
                }
                return _Makes;
            }
        }
        private ObjectSet<Make> _Makes;
    
        public ObjectSet<MakeNote> MakeNotes
        {
            get
            {
                if ((_MakeNotes == null))
                {
                    _MakeNotes = base.CreateObjectSet<MakeNote>("MakeNotes");
                }
                return _MakeNotes;
            }
        }
        private ObjectSet<MakeNote> _MakeNotes;
    
        public ObjectSet<MakeNoteDetail> MakeNoteDetails
        {
            get
            {
                if ((_MakeNoteDetails == null))
                {
                    _MakeNoteDetails = base.CreateObjectSet<MakeNoteDetail>("MakeNoteDetails");
                }
                return _MakeNoteDetails;
            }
        }
        private ObjectSet<MakeNoteDetail> _MakeNoteDetails;
    
        /// <summary>
        /// Meters and MeterReadings are distinct from QReportMeterReadings and ReportMeterReadings.
        /// Each set name maps to its own entity type, so an object stored in one of them is not
        /// returned by queries on the others.
        /// </summary>
        public ObjectSet<Meter> Meters
        {
            get
            {
                if ((_Meters == null))
                {
                    _Meters = base.CreateObjectSet<Meter>("Meters");
                }
                return _Meters;
            }
        }
        private ObjectSet<Meter> _Meters;
    
        public ObjectSet<MeterReading> MeterReadings
        {
            get
            {
                if ((_MeterReadings == null))
                {
                    _MeterReadings = base.CreateObjectSet<MeterReading>("MeterReadings");
                }
                return _MeterReadings;
            }
        }
        private ObjectSet<MeterReading> _MeterReadings;
    
        public ObjectSet<Model> Models
        {
            get
            {
                if ((_Models == null))
                {
                    _Models = base.CreateObjectSet<Model>("Models");
                }
                return _Models;
            }
        }
        private ObjectSet<Model> _Models;
    
        public ObjectSet<ModelNote> ModelNotes
        {
            get
            {
                if ((_ModelNotes == null))
                {
                    _ModelNotes = base.CreateObjectSet<ModelNote>("ModelNotes");
                }
                return _ModelNotes;
            }
        }
        private ObjectSet<ModelNote> _ModelNotes;
    
        public ObjectSet<ModelNoteDetail> ModelNoteDetails
        {
            get
            {
                if ((_ModelNoteDetails == null))
                {
                    _ModelNoteDetails = base.CreateObjectSet<ModelNoteDetail>("ModelNoteDetails");
                }
                return _ModelNoteDetails;
            }
        }
        private ObjectSet<ModelNoteDetail> _ModelNoteDetails;
    
        public ObjectSet<NoteType> NoteTypes
        {
            get
            {
                if ((_NoteTypes == null))
                {
                    _NoteTypes = base.CreateObjectSet<NoteType>("NoteTypes");
                }
                return _NoteTypes;
            }
        }
        private ObjectSet<NoteType> _NoteTypes;
    
        public ObjectSet<OnHoldCode> OnHoldCodes
        {
            get
            {
                if ((_OnHoldCodes == null))
                {
                    _OnHoldCodes = base.CreateObjectSet<OnHoldCode>("OnHoldCodes");
                }
                return _OnHoldCodes;
            }
        }
        private ObjectSet<OnHoldCode> _OnHoldCodes;
    
        public ObjectSet<PriceLevel> PriceLevels
        {
            get
            {
                if ((_PriceLevels == null))
                {
                    _PriceLevels = base.CreateObjectSet<PriceLevel>("PriceLevels");
                }
                return _PriceLevels;
            }
        }
        private ObjectSet<PriceLevel> _PriceLevels;
    
        /// <summary>
        /// QReports and the eight QReport-prefixed sets after it mirror Reports and its eight
        /// Report-prefixed sets member for member: holds, labors, labor interruptions, materials,
        /// material bins, meter readings, problem codes and repair codes. Adding a set to one
        /// family does not add it to the other.
        /// </summary>
        public ObjectSet<QReport> QReports
        {
            get
            {
                if ((_QReports == null))
                {
                    _QReports = base.CreateObjectSet<QReport>("QReports");
                }
                return _QReports;
            }
        }
        private ObjectSet<QReport> _QReports;
    
        public ObjectSet<QReportHold> QReportHolds
        {
            get
            {
                if ((_QReportHolds == null))
                {
                    _QReportHolds = base.CreateObjectSet<QReportHold>("QReportHolds");
                }
                return _QReportHolds;
            }
        }
        private ObjectSet<QReportHold> _QReportHolds;
    
        public ObjectSet<QReportLabor> QReportLabors
        {
            get
            {
                if ((_QReportLabors == null))
                {
                    _QReportLabors = base.CreateObjectSet<QReportLabor>("QReportLabors");
                }
                return _QReportLabors;
            }
        }
        private ObjectSet<QReportLabor> _QReportLabors;
    
        public ObjectSet<QReportLaborInterruption> QReportLaborInterruptions
        {
            get
            {
                if ((_QReportLaborInterruptions == null))
                {
                    _QReportLaborInterruptions = base.CreateObjectSet<QReportLaborInterruption>("QReportLaborInterruptions");
                }
                return _QReportLaborInterruptions;
            }
        }
        private ObjectSet<QReportLaborInterruption> _QReportLaborInterruptions;
    
        public ObjectSet<QReportMaterial> QReportMaterials
        {
            get
            {
                if ((_QReportMaterials == null))
                {
                    // Each of these sets uses its own entity type, so a QReportMaterial object
                    // cannot be added to ReportMaterials, or the reverse, without a type mismatch
                    // at compile time.
                    _QReportMaterials = base.CreateObjectSet<QReportMaterial>("QReportMaterials");
                }
                return _QReportMaterials;
            }
        }
        private ObjectSet<QReportMaterial> _QReportMaterials;
    
        public ObjectSet<QReportMaterialBin> QReportMaterialBins
        {
            get
            {
                if ((_QReportMaterialBins == null))
                {
                    _QReportMaterialBins = base.CreateObjectSet<QReportMaterialBin>("QReportMaterialBins");
                }
                return _QReportMaterialBins;
            }
        }
        private ObjectSet<QReportMaterialBin> _QReportMaterialBins;
    
        public ObjectSet<QReportMeterReading> QReportMeterReadings
        {
            get
            {
                if ((_QReportMeterReadings == null))
                {
                    _QReportMeterReadings = base.CreateObjectSet<QReportMeterReading>("QReportMeterReadings");
                }
                return _QReportMeterReadings;
            }
        }
        private ObjectSet<QReportMeterReading> _QReportMeterReadings;
    
        public ObjectSet<QReportProblemCode> QReportProblemCodes
        {
            get
            {
                if ((_QReportProblemCodes == null))
                {
                    _QReportProblemCodes = base.CreateObjectSet<QReportProblemCode>("QReportProblemCodes");
                }
                return _QReportProblemCodes;
            }
        }
        private ObjectSet<QReportProblemCode> _QReportProblemCodes;
    
        public ObjectSet<QReportRepairCode> QReportRepairCodes
        {
            get
            {
                if ((_QReportRepairCodes == null))
                {
                    _QReportRepairCodes = base.CreateObjectSet<QReportRepairCode>("QReportRepairCodes");
                }
                return _QReportRepairCodes;
            }
        }
        private ObjectSet<QReportRepairCode> _QReportRepairCodes;
    
        /// <summary>
        /// Start of the Report family that parallels the QReport sets above, with the same nine-set
        /// layout and the same caching pattern.
        /// </summary>
        public ObjectSet<Report> Reports
        {
            get
            {
                if ((_Reports == null))
                {
                    _Reports = base.CreateObjectSet<Report>("Reports");
                }
                return _Reports;
            }
        }
        private ObjectSet<Report> _Reports;
    
        public ObjectSet<ReportHold> ReportHolds
        {
            get
            {
                if ((_ReportHolds == null))
                {
                    _ReportHolds = base.CreateObjectSet<ReportHold>("ReportHolds");
                }
                return _ReportHolds;
            }
        }
        private ObjectSet<ReportHold> _ReportHolds;
    
        public ObjectSet<ReportLabor> ReportLabors
        {
            get
            {
                if ((_ReportLabors == null))
                {
                    _ReportLabors = base.CreateObjectSet<ReportLabor>("ReportLabors");
                }
                return _ReportLabors;
            }
        }
        private ObjectSet<ReportLabor> _ReportLabors;
    
        public ObjectSet<ReportLaborInterruption> ReportLaborInterruptions
        {
            get
            {
                if ((_ReportLaborInterruptions == null))
                {
                    _ReportLaborInterruptions = base.CreateObjectSet<ReportLaborInterruption>("ReportLaborInterruptions");
                }
                return _ReportLaborInterruptions;
            }
        }
        private ObjectSet<ReportLaborInterruption> _ReportLaborInterruptions;
    
        public ObjectSet<ReportMaterial> ReportMaterials
        {
            get
            {
                if ((_ReportMaterials == null))
                {
                    _ReportMaterials = base.CreateObjectSet<ReportMaterial>("ReportMaterials");
                }
                return _ReportMaterials;
            }
        }
        private ObjectSet<ReportMaterial> _ReportMaterials;
    
        public ObjectSet<ReportMaterialBin> ReportMaterialBins
        {
            get
            {
                if ((_ReportMaterialBins == null))
                {
                    _ReportMaterialBins = base.CreateObjectSet<ReportMaterialBin>("ReportMaterialBins");
                }
                return _ReportMaterialBins;
            }
        }
        private ObjectSet<ReportMaterialBin> _ReportMaterialBins;
    
        public ObjectSet<ReportMeterReading> ReportMeterReadings
        {
            get
            {
                if ((_ReportMeterReadings == null))
                {
                    _ReportMeterReadings = base.CreateObjectSet<ReportMeterReading>("ReportMeterReadings");
                }
                return _ReportMeterReadings;
            }
        }
        private ObjectSet<ReportMeterReading> _ReportMeterReadings;
    
        public ObjectSet<ReportProblemCode> ReportProblemCodes
        {
            get
            {
                if ((_ReportProblemCodes == null))
                {
                    _ReportProblemCodes = base.CreateObjectSet<ReportProblemCode>("ReportProblemCodes");
                }
                return _ReportProblemCodes;
            }
        }
        private ObjectSet<ReportProblemCode> _ReportProblemCodes;
    
        public ObjectSet<ReportRepairCode> ReportRepairCodes
        {
            get
            {
                if ((_ReportRepairCodes == null))
                {
                    _ReportRepairCodes = base.CreateObjectSet<ReportRepairCode>("ReportRepairCodes");
                }
                return _ReportRepairCodes;
            }
        }
        private ObjectSet<ReportRepairCode> _ReportRepairCodes;
    
        /// <summary>
        /// SalesOrders, SalesOrderDetails and SalesOrderDetailBins are three independent set
        /// properties. Querying one does not load the others unless lazy loading follows a
        /// navigation property.
        /// </summary>
        public ObjectSet<SalesOrder> SalesOrders
        {
            get
            {
                if ((_SalesOrders == null))
                {
                    _SalesOrders = base.CreateObjectSet<SalesOrder>("SalesOrders");
                }
                return _SalesOrders;
            }
        }
        private ObjectSet<SalesOrder> _SalesOrders;
    
        public ObjectSet<SalesOrderDetail> SalesOrderDetails
        {
            get
            {
                if ((_SalesOrderDetails == null))
                {
                    // Same null check and cache as every other getter. Reading SalesOrderDetails
                    // never creates SalesOrders or SalesOrderDetailBins as a side effect.
                    _SalesOrderDetails = base.CreateObjectSet<SalesOrderDetail>("SalesOrderDetails");
                }
                return _SalesOrderDetails;
            }
        }
        private ObjectSet<SalesOrderDetail> _SalesOrderDetails;
    
        public ObjectSet<SalesOrderDetailBin> SalesOrderDetailBins
        {
            get
            {
                if ((_SalesOrderDetailBins == null))
                {
                    _SalesOrderDetailBins = base.CreateObjectSet<SalesOrderDetailBin>("SalesOrderDetailBins");
                }
                return _SalesOrderDetailBins;
            }
        }
        private ObjectSet<SalesOrderDetailBin> _SalesOrderDetailBins;
    
        public ObjectSet<ServiceableItem> ServiceableItems
        {
            get
            {
                if ((_ServiceableItems == null))
                {
                    _ServiceableItems = base.CreateObjectSet<ServiceableItem>("ServiceableItems");
                }
                return _ServiceableItems;
            }
        }
        private ObjectSet<ServiceableItem> _ServiceableItems;
    
        public ObjectSet<Technician> Technicians
        {
            get
            {
                if ((_Technicians == null))
                {
                    _Technicians = base.CreateObjectSet<Technician>("Technicians");
                }
                return _Technicians;
            }
        }
        private ObjectSet<Technician> _Technicians;
    
        public ObjectSet<User> Users
        {
            get
            {
                if ((_Users == null))
                {
                    _Users = base.CreateObjectSet<User>("Users");
                }
                return _Users;
            }
        }
        private ObjectSet<User> _Users;
    
        public ObjectSet<Warehouse> Warehouses
        {
            get
            {
                if ((_Warehouses == null))
                {
                    _Warehouses = base.CreateObjectSet<Warehouse>("Warehouses");
                }
                return _Warehouses;
            }
        }
        private ObjectSet<Warehouse> _Warehouses;
    
        /// <summary>
        /// WorkOrders, WorkOrderNotes and WorkOrderNoteDetails form the last of the entity, Notes
        /// and NoteDetails trios.
        /// </summary>
        public ObjectSet<WorkOrder> WorkOrders
        {
            get
            {
                if ((_WorkOrders == null))
                {
                    _WorkOrders = base.CreateObjectSet<WorkOrder>("WorkOrders");
                }
                return _WorkOrders;
            }
        }
        private ObjectSet<WorkOrder> _WorkOrders;
    
        public ObjectSet<WorkOrderNote> WorkOrderNotes
        {
            get
            {
                if ((_WorkOrderNotes == null))
                {
                    _WorkOrderNotes = base.CreateObjectSet<WorkOrderNote>("WorkOrderNotes");
                }
                return _WorkOrderNotes;
            }
        }
        private ObjectSet<WorkOrderNote> _WorkOrderNotes;
    
        public ObjectSet<WorkOrderNoteDetail> WorkOrderNoteDetails
        {
            get
            {
                if ((_WorkOrderNoteDetails == null))
                {
                    _WorkOrderNoteDetails = base.CreateObjectSet<WorkOrderNoteDetail>("WorkOrderNoteDetails");
                }
                return _WorkOrderNoteDetails;
            }
        }
        /// <summary>
        /// Last cached set. Like the others it is created on demand, so a context that never reads
        /// WorkOrderNoteDetails never builds this ObjectSet.
        /// </summary>
        private ObjectSet<WorkOrderNoteDetail> _WorkOrderNoteDetails;

        /// <summary>
        /// Puts the entity into the ActivityCodes set in the Added state. Nothing reaches the
        /// database until SaveChanges, and if SaveChanges fails the entity stays Added in this
        /// context. This does the same as ActivityCodes.AddObject but takes the set by name, so it
        /// does not create the cached ObjectSet field.
        /// </summary>
        public void AddToActivityCodes(ActivityCode activityCode)
        {
            // Passing null makes AddObject throw ArgumentNullException. The set name string must
            // match the model, just as in the property getters.
            base.AddObject("ActivityCodes", activityCode);
        }
    
        /// <summary>
        /// Related objects reachable through the added entity's navigation properties are added
        /// along with it. One AddTo call on a parent can therefore queue a whole object graph.
        /// </summary>
        public void AddToActivityCodeCategories(ActivityCodeCategory activityCodeCategory)
        {
            base.AddObject("ActivityCodeCategories", activityCodeCategory);
        }
    
        public void AddToAdjustments(Adjustment adjustment)
        {
            base.AddObject("Adjustments", adjustment);
        }
    
        public void AddToAgents(Agent agent)
        {
            base.AddObject("Agents", agent);
        }
    
        public void AddToAgentNotes(AgentNote agentNote)
        {
            base.AddObject("AgentNotes", agentNote);
        }
    
        public void AddToAgentNoteDetails(AgentNoteDetail agentNoteDetail)
        {
            base.AddObject("AgentNoteDetails", agentNoteDetail);
        }
    
        /// <summary>
        /// The method name keeps the set name unchanged, so it reads AddToAgentUnavailableHistory
        /// with no plural form, matching the property above.
        /// </summary>
        public void AddToAgentUnavailableHistory(AgentUnavailableHistory agentUnavailableHistory)
        {
            base.AddObject("AgentUnavailableHistory", agentUnavailableHistory);
        }
    
        public void AddToBins(Bin bin)
        {
            base.AddObject("Bins", bin);
        }
    
        public void AddToBranches(Branch branch)
        {
            base.AddObject("Branches", branch);
        }
    
        public void AddToCalls(Call call)
        {
            base.AddObject("Calls", call);
        }
    
        public void AddToCallNotes(CallNote callNote)
        {
            base.AddObject("CallNotes", callNote);
        }
    
        public void AddToCallNoteDetails(CallNoteDetail callNoteDetail)
        {
            base.AddObject("CallNoteDetails", callNoteDetail);
        }
    
        public void AddToCallTypes(CallType callType)
        {
            base.AddObject("CallTypes", callType);
        }
    
        public void AddToCancelCodes(CancelCode cancelCode)
        {
            base.AddObject("CancelCodes", cancelCode);
        }
    
        /// <summary>
        /// If the model gives this set store-generated keys, the added entity receives its key only
        /// when SaveChanges writes it. Until then the key property holds whatever value the caller
        /// set.
        /// </summary>
        public void AddToCustomers(Customer customer)
        {
            base.AddObject("Customers", customer);
        }
    
        public void AddToCustomerNotes(CustomerNote customerNote)
        {
            base.AddObject("CustomerNotes", customerNote);
        }
    
        public void AddToCustomerNoteDetails(CustomerNoteDetail customerNoteDetail)
        {
            base.AddObject("CustomerNoteDetails", customerNoteDetail);
        }
    
        /// <summary>
        /// Named after the Equipment set, so it reads AddToEquipment even though it adds a single
        /// entity.
        /// </summary>
        public void AddToEquipment(Equipment equipment)
        {
            base.AddObject("Equipment", equipment);
        }
    
        public void AddToEquipmentNotes(EquipmentNote equipmentNote)
        {
            base.AddObject("EquipmentNotes", equipmentNote);
        }
    
        public void AddToEquipmentNoteDetails(EquipmentNoteDetail equipmentNoteDetail)
        {
            base.AddObject("EquipmentNoteDetails", equipmentNoteDetail);
        }
    
        /// <summary>
        /// Adding a group adds members or relations only when they are reachable from it through
        /// navigation properties. Any others go through AddToGroupMembers or AddToGroupRelations.
        /// </summary>
        public void AddToGroups(Group group)
        {
            base.AddObject("Groups", group);
        }
    
        public void AddToGroupMembers(GroupMember groupMember)
        {
            base.AddObject("GroupMembers", groupMember);
        }
    
        public void AddToGroupRelations(GroupRelation groupRelation)
        {
            base.AddObject("GroupRelations", groupRelation);
        }
    
        public void AddToItems(Item item)
        {
            // Several AddTo calls before one SaveChanges are written together in that single save.
            base.AddObject("Items", item);
        }
    
        public void AddToItemCategories(ItemCategory itemCategory)
        {
            base.AddObject("ItemCategories", itemCategory);
        }
    
        /// <summary>
        /// Singular name again, matching the ItemHistory set string passed to AddObject.
        /// </summary>
        public void AddToItemHistory(ItemHistory itemHistory)
        {
            base.AddObject("ItemHistory", itemHistory);
        }
    
        public void AddToItemNotes(ItemNote itemNote)
        {
            base.AddObject("ItemNotes", itemNote);
        }
    
        public void AddToItemNoteDetails(ItemNoteDetail itemNoteDetail)
        {
            base.AddObject("ItemNoteDetails", itemNoteDetail);
        }
    
        public void AddToMakes(Make make)
        {
            base.AddObject("Makes", make);
        }
    
        public void AddToMakeNotes(MakeNote makeNote)
        {
            base.AddObject("MakeNotes", makeNote);
        }
    
        public void AddToMakeNoteDetails(MakeNoteDetail makeNoteDetail)
        {
            base.AddObject("MakeNoteDetails", makeNoteDetail);
        }
    
        public void AddToMeters(Meter meter)
        {
            base.AddObject("Meters", meter);
        }
    
        public void AddToMeterReadings(MeterReading meterReading)
        {
            base.AddObject("MeterReadings", meterReading);
        }
    
        public void AddToModels(Model model)
        {
            base.AddObject("Models", model);
        }
    
        public void AddToModelNotes(ModelNote modelNote)
        {
            base.AddObject("ModelNotes", modelNote);
        }
    
        public void AddToModelNoteDetails(ModelNoteDetail modelNoteDetail)
        {
            base.AddObject("ModelNoteDetails", modelNoteDetail);
        }
    
        public void AddToNoteTypes(NoteType noteType)
        {
            base.AddObject("NoteTypes", noteType);
        }
    
        public void AddToOnHoldCodes(OnHoldCode onHoldCode)
        {
            base.AddObject("OnHoldCodes", onHoldCode);
        }
    
        public void AddToPriceLevels(PriceLevel priceLevel)
        {
            base.AddObject("PriceLevels", priceLevel);
        }
    
        /// <summary>
        /// Entry point for the QReport family. Its eight child sets each have their own AddTo
        /// method below, in the same order as the Report family methods further down.
        /// </summary>
        public void AddToQReports(QReport qReport)
        {
            base.AddObject("QReports", qReport);
        }
    
        public void AddToQReportHolds(QReportHold qReportHold)
        {
            base.AddObject("QReportHolds", qReportHold);
        }
    
        public void AddToQReportLabors(QReportLabor qReportLabor)
        {
            base.AddObject("QReportLabors", qReportLabor);
        }
    
        public void AddToQReportLaborInterruptions(QReportLaborInterruption qReportLaborInterruption)
        {
            base.AddObject("QReportLaborInterruptions", qReportLaborInterruption);
        }
    
        public void AddToQReportMaterials(QReportMaterial qReportMaterial)
        {
            base.AddObject("QReportMaterials", qReportMaterial);
        }
    
        public void AddToQReportMaterialBins(QReportMaterialBin qReportMaterialBin)
        {
            base.AddObject("QReportMaterialBins", qReportMaterialBin);
        }
    
        public void AddToQReportMeterReadings(QReportMeterReading qReportMeterReading)
        {
            base.AddObject("QReportMeterReadings", qReportMeterReading);
        }
    
        public void AddToQReportProblemCodes(QReportProblemCode qReportProblemCode)
        {
            base.AddObject("QReportProblemCodes", qReportProblemCode);
        }
    
        public void AddToQReportRepairCodes(QReportRepairCode qReportRepairCode)
        {
            base.AddObject("QReportRepairCodes", qReportRepairCode);
        }
    
        /// <summary>
        /// Report-family counterpart of AddToQReports, taking a Report rather than a QReport.
        /// </summary>
        public void AddToReports(Report report)
        {
            base.AddObject("Reports", report);
        }
    
        public void AddToReportHolds(ReportHold reportHold)
        {
            base.AddObject("ReportHolds", reportHold);
        }
    
        public void AddToReportLabors(ReportLabor reportLabor)
        {
            base.AddObject("ReportLabors", reportLabor);
        }
    
        public void AddToReportLaborInterruptions(ReportLaborInterruption reportLaborInterruption)
        {
            base.AddObject("ReportLaborInterruptions", reportLaborInterruption);
        }
    
        public void AddToReportMaterials(ReportMaterial reportMaterial)
        {
            base.AddObject("ReportMaterials", reportMaterial);
        }
    
        public void AddToReportMaterialBins(ReportMaterialBin reportMaterialBin)
        {
            base.AddObject("ReportMaterialBins", reportMaterialBin);
        }
    
        public void AddToReportMeterReadings(ReportMeterReading reportMeterReading)
        {
            base.AddObject("ReportMeterReadings", reportMeterReading);
        }
    
        public void AddToReportProblemCodes(ReportProblemCode reportProblemCode)
        {
            base.AddObject("ReportProblemCodes", reportProblemCode);
        }
    
        public void AddToReportRepairCodes(ReportRepairCode reportRepairCode)
        {
            base.AddObject("ReportRepairCodes", reportRepairCode);
        }
    
        /// <summary>
        /// Staging a sales order adds its detail and detail-bin objects only when they are
        /// reachable through its navigation properties. Otherwise each needs its own AddTo call.
        /// </summary>
        public void AddToSalesOrders(SalesOrder salesOrder)
        {
            base.AddObject("SalesOrders", salesOrder);
        }
    
        public void AddToSalesOrderDetails(SalesOrderDetail salesOrderDetail)
        {
            base.AddObject("SalesOrderDetails", salesOrderDetail);
        }
    
        public void AddToSalesOrderDetailBins(SalesOrderDetailBin salesOrderDetailBin)
        {
            base.AddObject("SalesOrderDetailBins", salesOrderDetailBin);
        }
    
        public void AddToServiceableItems(ServiceableItem serviceableItem)
        {
            base.AddObject("ServiceableItems", serviceableItem);
        }
    
        public void AddToTechnicians(Technician technician)
        {
            base.AddObject("Technicians", technician);
        }
    
        public void AddToUsers(User user)
        {
            // As with every AddTo method, the object remains tracked by this context after the
            // save and reflects any store-generated values.
            base.AddObject("Users", user);
        }
    
        public void AddToWarehouses(Warehouse warehouse)
        {
            base.AddObject("Warehouses", warehouse);
        }
    
        /// <summary>
        /// Adds one work order to the WorkOrders set. Its notes and note details can ride along
        /// through the graph or be added separately.
        /// </summary>
        public void AddToWorkOrders(WorkOrder workOrder)
        {
            base.AddObject("WorkOrders", workOrder);
        }
    
        public void AddToWorkOrderNotes(WorkOrderNote workOrderNote)
        {
            base.AddObject("WorkOrderNotes", workOrderNote);
        }
    
        /// <summary>
        /// Last AddTo method. Like the rest it only stages the object, and the insert happens when
        /// the caller invokes SaveChanges on this same context instance.
        /// </summary>
        public void AddToWorkOrderNoteDetails(WorkOrderNoteDetail workOrderNoteDetail)
        {
            base.AddObject("WorkOrderNoteDetails", workOrderNoteDetail);
        }
    }
}
