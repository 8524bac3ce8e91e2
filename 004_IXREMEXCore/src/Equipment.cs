/*
 * Defines an Entity Framework entity for one piece of equipment, mapped to the EaModels type
 * Equipment and derived from EntityObject so that a context can track it. Each scalar property
 * keeps its value in a private field and passes it through StructuralObject.SetValidValue. Each
 * write is wrapped in ReportPropertyChanging and ReportPropertyChanged so that the change tracker
 * and any listeners see it. Navigation properties have no fields of their own: they read and write
 * related ends held by the entity's RelationshipManager, looked up by association name and role.
 * CreateEquipment builds a detached instance by assigning every required property through those
 * same setters.
 */
using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Linq.Expressions;
using System.ComponentModel;
using IXREMEX.Core;

namespace IXREMEX.Core
{
	/// <summary>
	/// Serializable allows binary serialization. Setting IsReference on the data contract writes
	/// each object once and refers back to it afterwards, so looping graphs serialize without
	/// endless recursion, such as an Equipment inside its host's Accessories whose HostEquipment
	/// points back to the host.
	/// </summary>
	[Serializable]
	[EdmEntityType(NamespaceName = "EaModels", Name = "Equipment")]
	[DataContractAttribute(IsReference = true)]
	public class Equipment : EntityObject
	{
		#region Factory Method
        /// <summary>
        /// Create a new Equipment object.
        /// </summary>
        /// <param name="equipmentID">Initial value of the EquipmentID property.</param>
        /// <param name="number">Initial value of the Number property.</param>
        /// <param name="territory">Initial value of the Territory property.</param>
        /// <param name="territoryDescription">Initial value of the TerritoryDescription property.</param>
        /// <param name="serialNumber">Initial value of the SerialNumber property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="condition">Initial value of the Condition property.</param>
        /// <param name="invLocationWarehouse">Initial value of the InvLocationWarehouse property.</param>
        /// <param name="invLocationBin">Initial value of the InvLocationBin property.</param>
        /// <param name="pMUseDate">Initial value of the PMUseDate property.</param>
        /// <param name="pMUseMeter">Initial value of the PMUseMeter property.</param>
        /// <param name="itemID">Initial value of the ItemID property.</param>
        /// <param name="customerID">Initial value of the CustomerID property.</param>
        /// <param name="technicianID">Initial value of the TechnicianID property.</param>
        /// <param name="hosting">Initial value of the Hosting property.</param>
        /// <param name="attached">Initial value of the Attached property.</param>
        /// <param name="branchID">Initial value of the BranchID property.</param>
        /// <param name="active">Initial value of the Active property.</param>
        public static Equipment CreateEquipment(int equipmentID, string number, string territory, string territoryDescription, string serialNumber, string status, string condition, string invLocationWarehouse, string invLocationBin, bool pMUseDate, bool pMUseMeter, int itemID, int customerID, int technicianID, bool hosting, bool attached, int branchID, bool active)
        {
            // The object initializer runs each public setter in turn, so the factory gets the same
            // null checks and change reports as any later assignment. A null for any string
            // argument throws inside its setter before the object is returned. Properties without
            // a parameter, such as LocationRemarks, the dates and the nullable IDs, keep their
            // default of null.
            Equipment equipment = new Equipment{
                EquipmentID = equipmentID,
                Number = number,
                Territory = territory,
                TerritoryDescription = territoryDescription,
                SerialNumber = serialNumber,
                Status = status,
                Condition = condition,
                InvLocationWarehouse = invLocationWarehouse,
                InvLocationBin = invLocationBin,
                PMUseDate = pMUseDate,
                PMUseMeter = pMUseMeter,
                ItemID = itemID,
                CustomerID = customerID,
                TechnicianID = technicianID,
                Hosting = hosting,
                Attached = attached,
                BranchID = branchID,
                Active = active,
            };
            return equipment;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// Entity key of the type, marked non-nullable; the context identifies tracked Equipment
        /// objects by this value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int EquipmentID
        {
            get
            {
                return _EquipmentID;
            }
            set
            {
                // Only the key setter compares before writing. Entity Framework throws when a
                // change is reported to the key of an entity it tracks as unchanged or modified,
                // so re-assigning the same ID must report nothing. A different value on such an
                // entity still reports and still throws.
                if (_EquipmentID != value)
                {
                    ReportPropertyChanging("EquipmentID");
                    // For an int, SetValidValue has nothing to reject and returns the value as
                    // given.
                    _EquipmentID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EquipmentID");
                }
            }
        }
        /// <summary>
        /// Holds 0 until a value is assigned.
        /// </summary>
        private int _EquipmentID;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string Number
        {
            get
            {
                return _Number;
            }
            set
            {
                // Unlike the key, this setter reports even when the new value equals the old one,
                // so every assignment reaches the change tracker.
                ReportPropertyChanging("Number");
                // Passing false makes SetValidValue reject null with an exception.
                // ReportPropertyChanging has already run by then, so a null assignment leaves a
                // Changing report with no matching Changed report and keeps the old value in the
                // field.
                _Number = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Number");
            }
        }
        private string _Number;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string LocationRemarks
        {
            get
            {
                return _LocationRemarks;
            }
            set
            {
                ReportPropertyChanging("LocationRemarks");
                // Passing true lets null through, so the remark can be cleared; this matches the
                // IsNullable setting on the attribute.
                _LocationRemarks = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LocationRemarks");
            }
        }
        private string _LocationRemarks;
    
        /// <summary>
        /// Required like Number: the false flag makes a null assignment throw.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string Territory
        {
            get
            {
                return _Territory;
            }
            set
            {
                ReportPropertyChanging("Territory");
                _Territory = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Territory");
            }
        }
        private string _Territory;
    
        /// <summary>
        /// Also required text. An empty string passes, since only null is rejected.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string TerritoryDescription
        {
            get
            {
                return _TerritoryDescription;
            }
            set
            {
                ReportPropertyChanging("TerritoryDescription");
                _TerritoryDescription = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TerritoryDescription");
            }
        }
        private string _TerritoryDescription;
    
        /// <summary>
        /// Optional date and time; null is accepted and stored. OfficeOpen and OfficeClose are set
        /// independently, and nothing here relates one to the other.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<global::System.DateTime> OfficeOpen
        {
            get
            {
                return _OfficeOpen;
            }
            set
            {
                ReportPropertyChanging("OfficeOpen");
                // The overload for nullable values takes no flag and passes the value, null
                // included, straight through.
                _OfficeOpen = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OfficeOpen");
            }
        }
        private Nullable<global::System.DateTime> _OfficeOpen;
    
        /// <summary>
        /// Second of the pair, following the same rules as OfficeOpen.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<global::System.DateTime> OfficeClose
        {
            get
            {
                return _OfficeClose;
            }
            set
            {
                ReportPropertyChanging("OfficeClose");
                _OfficeClose = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OfficeClose");
            }
        }
        private Nullable<global::System.DateTime> _OfficeClose;
    
        /// <summary>
        /// The required strings from here through InvLocationBin follow the Number pattern: null
        /// throws, and any other string, empty or not, is stored and reported.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string SerialNumber
        {
            get
            {
                return _SerialNumber;
            }
            set
            {
                ReportPropertyChanging("SerialNumber");
                _SerialNumber = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SerialNumber");
            }
        }
        private string _SerialNumber;
    
        /// <summary>
        /// Same null rule as SerialNumber; the factory fills it from its status argument.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Status");
            }
        }
        private string _Status;
    
        /// <summary>
        /// Same null rule; any non-null text is accepted as given.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string Condition
        {
            get
            {
                return _Condition;
            }
            set
            {
                ReportPropertyChanging("Condition");
                _Condition = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Condition");
            }
        }
        private string _Condition;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string InvLocationWarehouse
        {
            get
            {
                return _InvLocationWarehouse;
            }
            set
            {
                ReportPropertyChanging("InvLocationWarehouse");
                _InvLocationWarehouse = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("InvLocationWarehouse");
            }
        }
        private string _InvLocationWarehouse;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public string InvLocationBin
        {
            get
            {
                return _InvLocationBin;
            }
            set
            {
                ReportPropertyChanging("InvLocationBin");
                _InvLocationBin = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("InvLocationBin");
            }
        }
        private string _InvLocationBin;
    
        /// <summary>
        /// Optional date, null by default and not set by the factory.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<global::System.DateTime> InstallDate
        {
            get
            {
                return _InstallDate;
            }
            set
            {
                ReportPropertyChanging("InstallDate");
                _InstallDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InstallDate");
            }
        }
        private Nullable<global::System.DateTime> _InstallDate;
    
        /// <summary>
        /// Optional date like InstallDate; null is stored as given.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<global::System.DateTime> WarrantyDate
        {
            get
            {
                return _WarrantyDate;
            }
            set
            {
                ReportPropertyChanging("WarrantyDate");
                _WarrantyDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WarrantyDate");
            }
        }
        private Nullable<global::System.DateTime> _WarrantyDate;
    
        /// <summary>
        /// Required flag, false by default and always set by the factory. It sits beside the
        /// nullable PMDateDue and PMDateInterval, but no setter ties them together: a true flag
        /// with a null due date, or a false flag with one set, is stored as given.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool PMUseDate
        {
            get
            {
                return _PMUseDate;
            }
            set
            {
                ReportPropertyChanging("PMUseDate");
                _PMUseDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PMUseDate");
            }
        }
        private bool _PMUseDate;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<global::System.DateTime> PMDateDue
        {
            get
            {
                return _PMDateDue;
            }
            set
            {
                ReportPropertyChanging("PMDateDue");
                _PMDateDue = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PMDateDue");
            }
        }
        private Nullable<global::System.DateTime> _PMDateDue;
    
        /// <summary>
        /// Nullable int with no range check, so zero or negative values are stored as given.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> PMDateInterval
        {
            get
            {
                return _PMDateInterval;
            }
            set
            {
                ReportPropertyChanging("PMDateInterval");
                _PMDateInterval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PMDateInterval");
            }
        }
        private Nullable<int> _PMDateInterval;
    
        /// <summary>
        /// Meter counterpart of PMUseDate, paired with PMMeterDue and PMMeterInterval under the
        /// same rule: each value is stored as given, with no check between them.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool PMUseMeter
        {
            get
            {
                return _PMUseMeter;
            }
            set
            {
                ReportPropertyChanging("PMUseMeter");
                _PMUseMeter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PMUseMeter");
            }
        }
        private bool _PMUseMeter;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> PMMeterDue
        {
            get
            {
                return _PMMeterDue;
            }
            set
            {
                ReportPropertyChanging("PMMeterDue");
                _PMMeterDue = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PMMeterDue");
            }
        }
        private Nullable<int> _PMMeterDue;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> PMMeterInterval
        {
            get
            {
                return _PMMeterInterval;
            }
            set
            {
                ReportPropertyChanging("PMMeterInterval");
                _PMMeterInterval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PMMeterInterval");
            }
        }
        private Nullable<int> _PMMeterInterval;
    
        /// <summary>
        /// Plain non-nullable int with no range check. It is stored separately from the Item
        /// navigation property further down, and neither setter updates the other.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public int ItemID
        {
            get
            {
                return _ItemID;
            }
            set
            {
                ReportPropertyChanging("ItemID");
                _ItemID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ItemID");
            }
        }
        private int _ItemID;
    
        /// <summary>
        /// Same pattern as ItemID and set through the factory; the Customer navigation property
        /// below is a separate member.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public int CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                ReportPropertyChanging("CustomerID");
                _CustomerID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CustomerID");
            }
        }
        private int _CustomerID;
    
        /// <summary>
        /// Nullable, unlike CustomerID, so a record may carry no value here; it is not passed to
        /// the factory.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                ReportPropertyChanging("LocationID");
                _LocationID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LocationID");
            }
        }
        private Nullable<int> _LocationID;
    
        /// <summary>
        /// Required int set by the factory, stored separately from the Technician navigation
        /// property.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public int TechnicianID
        {
            get
            {
                return _TechnicianID;
            }
            set
            {
                ReportPropertyChanging("TechnicianID");
                _TechnicianID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TechnicianID");
            }
        }
        private int _TechnicianID;
    
        /// <summary>
        /// Hosting and Attached are required flags stored as given; no setter relates them to
        /// ParentID or HostEquipment.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool Hosting
        {
            get
            {
                return _Hosting;
            }
            set
            {
                ReportPropertyChanging("Hosting");
                _Hosting = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Hosting");
            }
        }
        private bool _Hosting;
    
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool Attached
        {
            get
            {
                return _Attached;
            }
            set
            {
                ReportPropertyChanging("Attached");
                _Attached = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Attached");
            }
        }
        private bool _Attached;
    
        /// <summary>
        /// Nullable int, null unless assigned; not set by the factory.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> ParentID
        {
            get
            {
                return _ParentID;
            }
            set
            {
                ReportPropertyChanging("ParentID");
                _ParentID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ParentID");
            }
        }
        private Nullable<int> _ParentID;
    
        /// <summary>
        /// Required int set by the factory; no range check is made.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public int BranchID
        {
            get
            {
                return _BranchID;
            }
            set
            {
                ReportPropertyChanging("BranchID");
                _BranchID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BranchID");
            }
        }
        private int _BranchID;
    
        /// <summary>
        /// Nullable; the Note navigation property is a separate member that this setter does not
        /// touch.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> NoteID
        {
            get
            {
                return _NoteID;
            }
            set
            {
                ReportPropertyChanging("NoteID");
                _NoteID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NoteID");
            }
        }
        private Nullable<int> _NoteID;
    
        /// <summary>
        /// Required flag set by the factory. Clearing it only changes this field and reports the
        /// change.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public bool Active
        {
            get
            {
                return _Active;
            }
            set
            {
                ReportPropertyChanging("Active");
                _Active = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Active");
            }
        }
        private bool _Active;

        #endregion

        #region Navigation Properties
        /// <summary>
        /// One end of the self-referencing association Equipment_HostEquipment: the collection for
        /// the Equipment role, with HostEquipment below as the opposite role on the same
        /// association. XmlIgnore and SoapIgnore keep it out of XML and SOAP serialization, while
        /// DataMember keeps it in data contract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMember]
        [EdmRelationshipNavigationProperty("EaModels", "Equipment_HostEquipment", "Equipment")]
        public EntityCollection<Equipment> Accessories
        {
            get
            {
                // The RelationshipManager keeps one related end per association and role, so each
                // read returns the same collection. Adding or removing items changes the
                // relationship itself.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Equipment>("EaModels.Equipment_HostEquipment", "Equipment");
            }
            set
            {
                // Assigning null does nothing. A non-null collection is handed to
                // InitializeRelatedCollection, which wires an existing collection into this
                // entity, as a data contract deserializer does when it rebuilds the graph.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Equipment>("EaModels.Equipment_HostEquipment", "Equipment", value);
                }
            }
        }
    
        /// <summary>
        /// Collection end of the Calls_Equipment association, read and written through the same
        /// RelationshipManager pattern as Accessories.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMember]
        [EdmRelationshipNavigationProperty("EaModels", "Calls_Equipment", "Calls")]
        public EntityCollection<Call> Calls
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Call>("EaModels.Calls_Equipment", "Calls");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Call>("EaModels.Calls_Equipment", "Calls", value);
                }
            }
        }
    
        /// <summary>
        /// Single-valued end of Equipment_Customer. The getter and setter work on the Value of the
        /// same EntityReference that CustomerReference exposes, so both views stay in step.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMember]
        [EdmRelationshipNavigationProperty("EaModels", "Equipment_Customer", "Customer")]
        public Customer Customer
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.Equipment_Customer", "Customer").Value;
            }
            // Assigning an entity sets the relationship and assigning null clears it. The
            // Reference setter below behaves differently and ignores null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.Equipment_Customer", "Customer").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for loading the related Customer or reaching its
        /// key. Browsable(false) hides it from designers and property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<Customer> CustomerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.Equipment_Customer", "Customer");
            }
            set
            {
                // Null is ignored here too; a non-null reference is wired in through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Customer>("EaModels.Equipment_Customer", "Customer", value);
                }
            }
        }
    
        /// <summary>
        /// Opposite end of Equipment_HostEquipment from Accessories. Both ends belong to one
        /// association, so setting HostEquipment on an object places it in the host's Accessories
        /// collection.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMember]
        [EdmRelationshipNavigationProperty("EaModels", "Equipment_HostEquipment", "HostEquipment")]
        public Equipment HostEquipment
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Equipment>("EaModels.Equipment_HostEquipment", "HostEquipment").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Equipment>("EaModels.Equipment_HostEquipment", "HostEquipment").Value = value;
            }
        }
        /// <summary>
        /// Reference form of HostEquipment, following the CustomerReference pattern.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<Equipment> HostEquipmentReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Equipment>("EaModels.Equipment_HostEquipment", "HostEquipment");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Equipment>("EaModels.Equipment_HostEquipment", "HostEquipment", value);
                }
            }
        }
    
        /// <summary>
        /// Single Item at the Item role of Equipment_Item; ItemReference exposes the underlying
        /// EntityReference.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMember]
        [EdmRelationshipNavigationProperty("EaModels", "Equipment_Item", "Item")]
        public Item Item
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Item>("EaModels.Equipment_Item", "Item").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Item>("EaModels.Equipment_Item", "Item").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<Item> ItemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Item>("EaModels.Equipment_Item", "Item");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Item>("EaModels.Equipment_Item", "Item", value);
                }
            }
        }
    
        /// <summary>
        /// Typed as Customer but bound to its own association, Equipment_Location. Location and
        /// Customer are therefore separate relationships and may point to different Customer
        /// objects.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMember]
        [EdmRelationshipNavigationProperty("EaModels", "Equipment_Location", "Location")]
        public Customer Location
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.Equipment_Location", "Location").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.Equipment_Location", "Location").Value = value;
            }
        }
        /// <summary>
        /// Reference form of Location, using the Equipment_Location association and not
        /// Equipment_Customer.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<Customer> LocationReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.Equipment_Location", "Location");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Customer>("EaModels.Equipment_Location", "Location", value);
                }
            }
        }
    
        /// <summary>
        /// Collection of Meter entities through Meters_Equipment, with the same null-ignoring
        /// setter as Accessories.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMember]
        [EdmRelationshipNavigationProperty("EaModels", "Meters_Equipment", "Meters")]
        public EntityCollection<Meter> Meters
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Meter>("EaModels.Meters_Equipment", "Meters");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Meter>("EaModels.Meters_Equipment", "Meters", value);
                }
            }
        }
    
        /// <summary>
        /// Named Note, but the role and the association use EquipmentNote. The strings passed to
        /// the RelationshipManager must match the model's names, not the property name.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMember]
        [EdmRelationshipNavigationProperty("EaModels", "Equipment_EquipmentNote", "EquipmentNote")]
        public EquipmentNote Note
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentNote>("EaModels.Equipment_EquipmentNote", "EquipmentNote").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentNote>("EaModels.Equipment_EquipmentNote", "EquipmentNote").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<EquipmentNote> NoteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EquipmentNote>("EaModels.Equipment_EquipmentNote", "EquipmentNote");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EquipmentNote>("EaModels.Equipment_EquipmentNote", "EquipmentNote", value);
                }
            }
        }
    
        /// <summary>
        /// Single Technician at the Technician role of Equipment_Technician; the getter and setter
        /// go through the reference that TechnicianReference exposes.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMember]
        [EdmRelationshipNavigationProperty("EaModels", "Equipment_Technician", "Technician")]
        public Technician Technician
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Technician>("EaModels.Equipment_Technician", "Technician").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Technician>("EaModels.Equipment_Technician", "Technician").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) keeps this EntityReference out of designer views, as with the other
        /// Reference properties.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember]
        public EntityReference<Technician> TechnicianReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Technician>("EaModels.Equipment_Technician", "Technician");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Technician>("EaModels.Equipment_Technician", "Technician", value);
                }
            }
        }

        #endregion
	}
}
