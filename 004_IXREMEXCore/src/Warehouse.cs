/*
 * Maps one warehouse row of the EaModels model onto an Entity Framework entity object. Scalar
 * columns sit in private fields, and each write is reported to the change tracker. The navigation
 * properties fetch references and collections from the inherited RelationshipManager by
 * association name and end. Warehouses can form a tree through Warehouses_ParentWarehouse:
 * ParentWarehouse is one end and ChildWarehouses the other, so updating either one updates its
 * counterpart. Each warehouse also points to one Agent and one Branch, and holds collections of
 * Bins and Technicians.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;
namespace IXREMEX.Core
{
	[EdmEntityTypeAttribute(NamespaceName="EaModels", Name="Warehouse")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public class Warehouse : EntityObject
	{
		/// <summary>
		/// Sets only the non-nullable columns. ParentWarehouseID and AgentID start as null, so a
		/// new warehouse has no parent and no agent until they are assigned.
		/// </summary>
		public static Warehouse CreateWarehouse(global::System.Int32 warehouseID, global::System.String name, global::System.String description, global::System.Int32 branchID, global::System.Boolean showInAllBranches, global::System.Boolean active)
		{
			return new Warehouse
			{
				WarehouseID=warehouseID,
				Name=name,
				Description=description,
				BranchID=branchID,
				ShowInAllBranches=showInAllBranches,
				Active=active,
			};
		}

		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 WarehouseID
		{
			get
			{
				return _WarehouseID;
			}
			set
			{
				// The equality test stops a change from being reported when the key is assigned
				// the value it already has.
				if (_WarehouseID != value)
				{
					ReportPropertyChanging("WarehouseID");
					_WarehouseID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("WarehouseID");
				}
			}
		}
		private global::System.Int32 _WarehouseID;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String Name
		{
			get
			{
				return _Name;
			}
			set
			{
				ReportPropertyChanging("Name");
				// Passing false rejects null, so Name cannot be cleared to null. An empty string
				// is still accepted.
				_Name = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Name");
			}
		}
		private global::System.String _Name;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.String Description
		{
			get
			{
				return _Description;
			}
			set
			{
				ReportPropertyChanging("Description");
				_Description = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("Description");
			}
		}
		private global::System.String _Description;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 BranchID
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
		private global::System.Int32 _BranchID;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Int32> ParentWarehouseID
		{
			get
			{
				return _ParentWarehouseID;
			}
			set
			{
				// A null value is allowed, so a top-level warehouse keeps no parent ID. The
				// ParentWarehouse navigation property is a separate member.
				ReportPropertyChanging("ParentWarehouseID");
				_ParentWarehouseID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ParentWarehouseID");
			}
		}
		private Nullable<global::System.Int32> _ParentWarehouseID;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Int32> AgentID
		{
			get
			{
				return _AgentID;
			}
			set
			{
				ReportPropertyChanging("AgentID");
				_AgentID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("AgentID");
			}
		}
		private Nullable<global::System.Int32> _AgentID;

		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Boolean ShowInAllBranches
		{
			get
			{
				return _ShowInAllBranches;
			}
			set
			{
				ReportPropertyChanging("ShowInAllBranches");
				_ShowInAllBranches = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ShowInAllBranches");
			}
		}
		private global::System.Boolean _ShowInAllBranches;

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
		/// Returns null when the agent is not loaded or not attached. Assigning null through Value
		/// removes the Warehouses_Agent link.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("EaModels", "Warehouses_Agent", "Agent")]
		public Agent Agent
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Agent>("EaModels.Warehouses_Agent", "Agent").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Agent>("EaModels.Warehouses_Agent", "Agent").Value = value;
			}
		}
		/// <summary>
		/// Hidden from designers, but serialized. The setter accepts only a non-null reference and
		/// hands it to InitializeRelatedReference. Null is ignored, so the setter cannot clear the
		/// link.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Agent> AgentReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Agent>("EaModels.Warehouses_Agent", "Agent");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Agent>("EaModels.Warehouses_Agent", "Agent", value);
				}
			}
		}
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("EaModels", "Bins_Warehouse", "Bins")]
		public EntityCollection<Bin> Bins
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Bin>("EaModels.Bins_Warehouse", "Bins");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Bin>("EaModels.Bins_Warehouse", "Bins", value);
				}
			}
		}
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("EaModels", "Warehouses_Branch", "Branch")]
		public Branch Branch
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Branch>("EaModels.Warehouses_Branch", "Branch").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Branch>("EaModels.Warehouses_Branch", "Branch").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Branch> BranchReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Branch>("EaModels.Warehouses_Branch", "Branch");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Branch>("EaModels.Warehouses_Branch", "Branch", value);
				}
			}
		}
		/// <summary>
		/// The many end of the self-referencing Warehouses_ParentWarehouse association. For
		/// example, calling p.ChildWarehouses.Add(w) makes w.ParentWarehouse return p, and removing
		/// w sets it back to null.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("EaModels", "Warehouses_ParentWarehouse", "Warehouses")]
		public EntityCollection<Warehouse> ChildWarehouses
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Warehouse>("EaModels.Warehouses_ParentWarehouse", "Warehouses");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Warehouse>("EaModels.Warehouses_ParentWarehouse", "Warehouses", value);
				}
			}
		}
		/// <summary>
		/// The single end of Warehouses_ParentWarehouse. Assigning a warehouse here moves this one
		/// out of its old parent's ChildWarehouses and into the new parent's collection.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("EaModels", "Warehouses_ParentWarehouse", "ParentWarehouse")]
		public Warehouse ParentWarehouse
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("EaModels.Warehouses_ParentWarehouse", "ParentWarehouse").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("EaModels.Warehouses_ParentWarehouse", "ParentWarehouse").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<Warehouse> ParentWarehouseReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Warehouse>("EaModels.Warehouses_ParentWarehouse", "ParentWarehouse");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Warehouse>("EaModels.Warehouses_ParentWarehouse", "ParentWarehouse", value);
				}
			}
		}
		/// <summary>
		/// The inverse of Technician.Warehouse on Technicians_Warehouse. Despite the singular name,
		/// it returns the collection of all technicians linked to this warehouse.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("EaModels", "Technicians_Warehouse", "Technicians")]
		public EntityCollection<Technician> Technician
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Technician>("EaModels.Technicians_Warehouse", "Technicians");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Technician>("EaModels.Technicians_Warehouse", "Technicians", value);
				}
			}
		}
	}
}
