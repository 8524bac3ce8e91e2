/*
 * Maps one technician row of the EaModels model onto an Entity Framework entity object. Each
 * scalar property keeps its value in a private field and brackets every write with
 * ReportPropertyChanging and ReportPropertyChanged, so the change tracker records the edit. The
 * navigation properties keep no state of their own. They ask the inherited RelationshipManager for
 * the reference or collection behind a named association end, so related Agent, Warehouse, Call
 * and Technician objects live in the relationship manager, not in fields. CreateTechnician fills
 * in only the non-nullable columns, and the rest can be set afterwards.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;
namespace IXREMEX.Core
{
	/// <summary>
	/// The EdmEntityType attribute ties the class to the conceptual type EaModels.Technician.
	/// IsReference=true makes DataContractSerializer write shared objects once and refer back to
	/// them. Without it, cycles such as a technician listed in its own backup's TechniciansToBackup
	/// could not be serialized.
	/// </summary>
	[EdmEntityTypeAttribute(NamespaceName="EaModels", Name="Technician")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class Technician : EntityObject
	{
		/// <summary>
		/// Assigns through the public setters, so every non-nullable string is checked on the way
		/// in: a null territory or territoryDescription throws instead of yielding a half-built
		/// entity. BackupTechnicianID is not a parameter, so it starts as null, with no backup.
		/// </summary>
		public static Technician CreateTechnician(global::System.Int32 technicianID, global::System.String territory, global::System.String territoryDescription, global::System.Int32 deliveryMethodID, global::System.Int32 territoryID, global::System.Int32 warehouseID, global::System.Boolean active)
		{
			return new Technician
			{
				TechnicianID=technicianID,
				Territory=territory,
				TerritoryDescription=territoryDescription,
				DeliveryMethodID=deliveryMethodID,
				TerritoryID=territoryID,
				WarehouseID=warehouseID,
				Active=active,
			};
		}

		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 TechnicianID
		{
			get
			{
				return _TechnicianID;
			}
			set
			{
				// Only a real change to the key is reported. Assigning the value the entity
				// already holds, as object materialization or the factory may do, sends no change
				// notification for the key.
				if (_TechnicianID != value)
				{
					ReportPropertyChanging("TechnicianID");
					_TechnicianID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("TechnicianID");
				}
			}
		}
		private global::System.Int32 _TechnicianID;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String Territory
		{
			get
			{
				return _Territory;
			}
			set
			{
				ReportPropertyChanging("Territory");
				// The false argument marks the string as non-nullable, so assigning null throws
				// here. The field keeps its old value, and the change notification has already
				// been sent.
				_Territory = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Territory");
			}
		}
		private global::System.String _Territory;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String TerritoryDescription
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
		private global::System.String _TerritoryDescription;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 DeliveryMethodID
		{
			get
			{
				return _DeliveryMethodID;
			}
			set
			{
				ReportPropertyChanging("DeliveryMethodID");
				_DeliveryMethodID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("DeliveryMethodID");
			}
		}
		private global::System.Int32 _DeliveryMethodID;

		/// <summary>
		/// This is the one nullable scalar on the entity: null means no backup technician. It is a
		/// plain column value and is set apart from the BackupTechnician navigation property.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Int32> BackupTechnicianID
		{
			get
			{
				return _BackupTechnicianID;
			}
			set
			{
				// Nullable values pass through unchanged, so null is accepted here where the
				// non-nullable properties would refuse it.
				ReportPropertyChanging("BackupTechnicianID");
				_BackupTechnicianID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("BackupTechnicianID");
			}
		}
		private Nullable<global::System.Int32> _BackupTechnicianID;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 TerritoryID
		{
			get
			{
				return _TerritoryID;
			}
			set
			{
				ReportPropertyChanging("TerritoryID");
				_TerritoryID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("TerritoryID");
			}
		}
		private global::System.Int32 _TerritoryID;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 WarehouseID
		{
			get
			{
				return _WarehouseID;
			}
			set
			{
				ReportPropertyChanging("WarehouseID");
				_WarehouseID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("WarehouseID");
			}
		}
		private global::System.Int32 _WarehouseID;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Boolean Active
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
		private global::System.Boolean _Active;

		/// <summary>
		/// XML and SOAP serializers skip this property so they do not walk the object graph, while
		/// DataMember still includes it for data-contract serialization. The getter returns null
		/// when the agent has not been loaded or attached.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("EaModels", "Technician_Agent", "Agent")]
		public Agent Agent
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Agent>("EaModels.Technician_Agent", "Agent").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Agent>("EaModels.Technician_Agent", "Agent").Value = value;
			}
		}
		/// <summary>
		/// Exposes the EntityReference itself, so callers can load it or read its key without
		/// loading the agent. The setter is for attaching a whole reference object, as
		/// deserialization does. Assigning null is silently ignored and leaves the current
		/// reference in place.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Agent> AgentReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Agent>("EaModels.Technician_Agent", "Agent");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Agent>("EaModels.Technician_Agent", "Agent", value);
				}
			}
		}
		/// <summary>
		/// Uses a different association from Calls. A technician is linked through Calls_Assistants
		/// to the calls where it assists, and through Calls_Technician to the calls it owns, so the
		/// same Call can appear in both collections.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_Assistants", "Calls")]
		public EntityCollection<Call> AssistingCalls
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Call>("EaModels.Calls_Assistants", "Calls");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Call>("EaModels.Calls_Assistants", "Calls", value);
				}
			}
		}
		/// <summary>
		/// This end and TechniciansToBackup are the two ends of the self-referencing
		/// Technicians_BackupTechnician association, and the relationship manager keeps them in
		/// step. For example, setting a.BackupTechnician = b adds a to b.TechniciansToBackup.
		/// Setting it to null removes a from that collection again.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("EaModels", "Technicians_BackupTechnician", "BackupTechnician")]
		public Technician BackupTechnician
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Technician>("EaModels.Technicians_BackupTechnician", "BackupTechnician").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Technician>("EaModels.Technicians_BackupTechnician", "BackupTechnician").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Technician> BackupTechnicianReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Technician>("EaModels.Technicians_BackupTechnician", "BackupTechnician");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Technician>("EaModels.Technicians_BackupTechnician", "BackupTechnician", value);
				}
			}
		}
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_Technician", "Calls")]
		public EntityCollection<Call> Calls
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Call>("EaModels.Calls_Technician", "Calls");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Call>("EaModels.Calls_Technician", "Calls", value);
				}
			}
		}
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("EaModels", "Technicians_BackupTechnician", "Technicians")]
		public EntityCollection<Technician> TechniciansToBackup
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Technician>("EaModels.Technicians_BackupTechnician", "Technicians");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Technician>("EaModels.Technicians_BackupTechnician", "Technicians", value);
				}
			}
		}
		/// <summary>
		/// This end pairs with Warehouse.Technician on the Technicians_Warehouse association.
		/// Assigning a warehouse here also places this technician in that warehouse's Technician
		/// collection.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("EaModels", "Technicians_Warehouse", "Warehouse")]
		public Warehouse Warehouse
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("EaModels.Technicians_Warehouse", "Warehouse").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("EaModels.Technicians_Warehouse", "Warehouse").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Warehouse> WarehouseReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("EaModels.Technicians_Warehouse", "Warehouse");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("EaModels.Technicians_Warehouse", "Warehouse", value);
				}
			}
		}
	}
}
