/*
 * Defines the Entity Framework entity for an agent record. It maps scalar columns and navigation
 * links to the "Agent" type of the "EaModels" conceptual model. Each scalar setter follows the
 * same three steps: it calls ReportPropertyChanging, stores the value through
 * StructuralObject.SetValidValue, then calls ReportPropertyChanged, so the context's change
 * tracker sees every write. Related entities (branch, manager and managed agents, note,
 * technician, unavailability history, warehouses) are not stored in fields. They are read and
 * written through the RelationshipManager by association name and role. CreateAgent builds a
 * detached instance with every non-nullable scalar filled in.
 */
namespace IXREMEX.Core
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true makes the DataContract serializer write each object once and refer back to
    /// it afterwards. Without it, the Manager / ManagedAgents self-association would send
    /// serialization into an endless cycle. The EdmEntityType names must match the entity in the
    /// model, or the context cannot materialize this class.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="Agent")]
    public class Agent : EntityObject
    {
        /// <summary>
        /// Entity key. Being the key is the reason this setter, unlike the others, checks for an
        /// unchanged value before reporting anything.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int AgentID
        {
            get
            {
                return _AgentID;
            }
            set
            {
                // Assigning the value already held, for example 42 over 42, skips both
                // notifications entirely. Entity Framework rejects a real change to the key of an
                // entity it already tracks, so identical reassignments must stay silent.
                if (_AgentID != value)
                {
                    // Changing has to come before the field write and Changed after it. The
                    // tracker records the old value in between, and reversing the order would
                    // record the new value as the original.
                    this.ReportPropertyChanging("AgentID");
                    // For an int, SetValidValue has no constraint to check and simply returns the
                    // value.
                    _AgentID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("AgentID");
                }
            }
        }
        /// <summary>
        /// Backing field. Writing it directly bypasses change tracking, so the context would not
        /// see the update when saving.
        /// </summary>
        private int _AgentID;
    
        /// <summary>
        /// Required string. There is no equality guard, so assigning the same text still raises
        /// both change notifications.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string AgentNumber
        {
            get
            {
                return _AgentNumber;
            }
            set
            {
                this.ReportPropertyChanging("AgentNumber");
                // The false argument marks the column non-nullable. A null throws a
                // ConstraintException before the field changes, while an empty string is accepted.
                _AgentNumber = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("AgentNumber");
            }
        }
        private string _AgentNumber;
    
        /// <summary>
        /// The only nullable string on this entity. CreateAgent does not take it, so a new agent
        /// starts with null here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                this.ReportPropertyChanging("UserID");
                // Passing true lets null through unchanged, so clearing the value is allowed.
                _UserID = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UserID");
            }
        }
        private string _UserID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string FirstName
        {
            get
            {
                return _FirstName;
            }
            set
            {
                this.ReportPropertyChanging("FirstName");
                _FirstName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("FirstName");
            }
        }
        private string _FirstName;
    
        /// <summary>
        /// Required like the other name fields. An agent with no middle name must be given an empty
        /// string rather than null, or the setter throws.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string MiddleName
        {
            get
            {
                return _MiddleName;
            }
            set
            {
                this.ReportPropertyChanging("MiddleName");
                _MiddleName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("MiddleName");
            }
        }
        private string _MiddleName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string LastName
        {
            get
            {
                return _LastName;
            }
            set
            {
                this.ReportPropertyChanging("LastName");
                _LastName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("LastName");
            }
        }
        private string _LastName;
    
        /// <summary>
        /// Same required-string pattern as the name fields above, with null rejected and empty text
        /// allowed.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string PrefFullName
        {
            get
            {
                return _PrefFullName;
            }
            set
            {
                this.ReportPropertyChanging("PrefFullName");
                _PrefFullName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("PrefFullName");
            }
        }
        private string _PrefFullName;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string PrefName
        {
            get
            {
                return _PrefName;
            }
            set
            {
                this.ReportPropertyChanging("PrefName");
                _PrefName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("PrefName");
            }
        }
        private string _PrefName;
    
        /// <summary>
        /// Every address part (street, city, state, zip, country) is non-nullable. A partial
        /// address needs empty strings for the missing parts.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                this.ReportPropertyChanging("Address");
                _Address = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Address");
            }
        }
        private string _Address;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string City
        {
            get
            {
                return _City;
            }
            set
            {
                this.ReportPropertyChanging("City");
                _City = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("City");
            }
        }
        private string _City;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string State
        {
            get
            {
                return _State;
            }
            set
            {
                this.ReportPropertyChanging("State");
                _State = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("State");
            }
        }
        private string _State;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Zip
        {
            get
            {
                return _Zip;
            }
            set
            {
                this.ReportPropertyChanging("Zip");
                _Zip = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Zip");
            }
        }
        private string _Zip;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Country
        {
            get
            {
                return _Country;
            }
            set
            {
                this.ReportPropertyChanging("Country");
                _Country = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Country");
            }
        }
        private string _Country;
    
        /// <summary>
        /// Both phone numbers and the email are required. Null fails in the setter, not at save
        /// time.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string HomePhone
        {
            get
            {
                return _HomePhone;
            }
            set
            {
                this.ReportPropertyChanging("HomePhone");
                _HomePhone = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("HomePhone");
            }
        }
        private string _HomePhone;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string WorkPhone
        {
            get
            {
                return _WorkPhone;
            }
            set
            {
                this.ReportPropertyChanging("WorkPhone");
                _WorkPhone = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("WorkPhone");
            }
        }
        private string _WorkPhone;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                this.ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Email");
            }
        }
        private string _Email;
    
        /// <summary>
        /// Plain boolean column. It starts as false on a new instance until assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsManager
        {
            get
            {
                return _IsManager;
            }
            set
            {
                this.ReportPropertyChanging("IsManager");
                _IsManager = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsManager");
            }
        }
        private bool _IsManager;
    
        /// <summary>
        /// Nullable scalar that sits alongside the Manager navigation property of the
        /// Agents_Manager association. A null value means no manager ID is recorded.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> ManagerID
        {
            get
            {
                return _ManagerID;
            }
            set
            {
                this.ReportPropertyChanging("ManagerID");
                _ManagerID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ManagerID");
            }
        }
        private Nullable<int> _ManagerID;
    
        /// <summary>
        /// Non-nullable int. It stays 0 on a new instance until set, which CreateAgent always does.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int BranchID
        {
            get
            {
                return _BranchID;
            }
            set
            {
                this.ReportPropertyChanging("BranchID");
                _BranchID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BranchID");
            }
        }
        private int _BranchID;
    
        /// <summary>
        /// Nullable scalar beside the Note navigation property. CreateAgent leaves it null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> NoteID
        {
            get
            {
                return _NoteID;
            }
            set
            {
                this.ReportPropertyChanging("NoteID");
                _NoteID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NoteID");
            }
        }
        private Nullable<int> _NoteID;
    
        /// <summary>
        /// Required flag, supplied to CreateAgent as the active argument.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Active
        {
            get
            {
                return _Active;
            }
            set
            {
                this.ReportPropertyChanging("Active");
                _Active = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Active");
            }
        }
        private bool _Active;
    
        /// <summary>
        /// Required flag, supplied to CreateAgent as isQueue.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsQueue
        {
            get
            {
                return _IsQueue;
            }
            set
            {
                this.ReportPropertyChanging("IsQueue");
                _IsQueue = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsQueue");
            }
        }
        private bool _IsQueue;

        #region Navigation Properties
    
        /// <summary>
        /// Related branch through the Agents_Branch association. XmlIgnore and SoapIgnore keep it
        /// out of XML and SOAP output, but DataMember still includes it for DataContract
        /// serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Agents_Branch", "Branch")]
        public Branch Branch
        {
            get
            {
                // Returns the reference's current Value. That is null when no branch is attached
                // or the branch has not been loaded, for example by calling Load on
                // BranchReference or by an Include in the query.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Branch>("EaModels.Agents_Branch", "Branch").Value;
            }
            // Assigning a branch sets the relationship in the relationship manager. Assigning null
            // removes it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Branch>("EaModels.Agents_Branch", "Branch").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference object itself, for loading and key access. Browsable(false)
        /// hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Branch> BranchReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Branch>("EaModels.Agents_Branch", "Branch");
            }
            set
            {
                // A null assignment is ignored and the existing reference stays. Only a non-null
                // reference is passed to InitializeRelatedReference, which is the path a
                // deserializer takes.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Branch>("EaModels.Agents_Branch", "Branch", value);
                }
            }
        }
        /// <summary>
        /// The "Agents" end of the Agents_Manager self-association. It holds the agents whose
        /// Manager end is this agent.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Agents_Manager", "Agents")]
        public EntityCollection<Agent> ManagedAgents
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Agent>("EaModels.Agents_Manager", "Agents");
            }
            set
            {
                // Null is ignored here as well, so the collection can be replaced but never
                // cleared through this setter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Agent>("EaModels.Agents_Manager", "Agents", value);
                }
            }
        }
        /// <summary>
        /// The "Manager" end of the same association that backs ManagedAgents. The two properties
        /// view one relationship from opposite sides.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Agents_Manager", "Manager")]
        public Agent Manager
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Agent>("EaModels.Agents_Manager", "Manager").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Agent>("EaModels.Agents_Manager", "Manager").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Agent> ManagerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Agent>("EaModels.Agents_Manager", "Manager");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Agent>("EaModels.Agents_Manager", "Manager", value);
                }
            }
        }
        /// <summary>
        /// The association role is "AgentNote" even though the property is named Note. The strings
        /// passed to the relationship manager must match the model, not the property name.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Agents_AgentNote", "AgentNote")]
        public AgentNote Note
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AgentNote>("EaModels.Agents_AgentNote", "AgentNote").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AgentNote>("EaModels.Agents_AgentNote", "AgentNote").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<AgentNote> NoteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AgentNote>("EaModels.Agents_AgentNote", "AgentNote");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AgentNote>("EaModels.Agents_AgentNote", "AgentNote", value);
                }
            }
        }
        /// <summary>
        /// Single related technician through the Technician_Agent association. It is null when none
        /// is attached or loaded.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Technician_Agent", "Technician")]
        public Technician Technician
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Technician>("EaModels.Technician_Agent", "Technician").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Technician>("EaModels.Technician_Agent", "Technician").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Technician> TechnicianReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Technician>("EaModels.Technician_Agent", "Technician");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Technician>("EaModels.Technician_Agent", "Technician", value);
                }
            }
        }
        /// <summary>
        /// Collection end of the AgentUnavailableHistory_Agent association. It is empty until
        /// related rows are loaded or added.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "AgentUnavailableHistory_Agent", "AgentUnavailableHistory")]
        public EntityCollection<AgentUnavailableHistory> UnavailableHistory
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AgentUnavailableHistory>("EaModels.AgentUnavailableHistory_Agent", "AgentUnavailableHistory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AgentUnavailableHistory>("EaModels.AgentUnavailableHistory_Agent", "AgentUnavailableHistory", value);
                }
            }
        }
        /// <summary>
        /// Despite the singular name, this is a collection of warehouses from the Warehouses_Agent
        /// association.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Warehouses_Agent", "Warehouses")]
        public EntityCollection<Warehouse> Warehouse
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Warehouse>("EaModels.Warehouses_Agent", "Warehouses");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Warehouse>("EaModels.Warehouses_Agent", "Warehouses", value);
                }
            }
        }

        #endregion

        #region Factory Method
    
        /// <summary>
        /// Create a new Agent object.
        /// </summary>
        public static Agent CreateAgent(int agentID, string agentNumber, string firstName, string middleName, string lastName, string prefFullName, string prefName, string address, string city, string state, string zip, string country, string homePhone, string workPhone, string email, bool isManager, int branchID, bool active, bool isQueue)
        {
            // Only the non-nullable scalars are assigned. UserID, ManagerID and NoteID stay null,
            // and no navigation property is set.
            Agent agent = new Agent();
            agent.AgentID = agentID;
            // Each required string is validated as it is assigned. For example, a null middleName
            // passes AgentNumber and FirstName, then throws at MiddleName, and no agent is
            // returned.
            agent.AgentNumber = agentNumber;
            agent.FirstName = firstName;
            agent.MiddleName = middleName;
            agent.LastName = lastName;
            agent.PrefFullName = prefFullName;
            agent.PrefName = prefName;
            agent.Address = address;
            agent.City = city;
            agent.State = state;
            agent.Zip = zip;
            agent.Country = country;
            agent.HomePhone = homePhone;
            agent.WorkPhone = workPhone;
            agent.Email = email;
            agent.IsManager = isManager;
            // Only the scalar branch ID is set. The Branch navigation property remains empty until
            // it is loaded or assigned.
            agent.BranchID = branchID;
            agent.Active = active;
            agent.IsQueue = isQueue;
            // The new agent is detached. It must be added to a context before SaveChanges will
            // insert it.
            return agent;
        }

        #endregion

    }
}
