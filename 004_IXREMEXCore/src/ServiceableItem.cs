/*
 * Maps a serviceable item to an Entity Framework entity keyed by ItemID. It has a required name,
 * description, bar code, category and serialized and active flags, plus optional model and note
 * IDs. Navigation properties expose the item's category, model and note as single references and
 * its calls as a collection, all resolved by the RelationshipManager from relationship name and
 * role strings. The factory fills only required values; optional IDs and relationships are set
 * afterwards, and every scalar setter reports changes to the tracker.
 */
namespace IXREMEX.Core
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="ServiceableItem")]
    public class ServiceableItem : EntityObject
    {
        /// <summary>
        /// Returns an unattached item with ModelID and NoteID null and no related objects. A null
        /// name, description or barCode throws because those strings are non-nullable.
        /// </summary>
        public static ServiceableItem CreateServiceableItem(int itemID, string name, string description, string barCode, bool serialized, int categoryID, bool active)
        {
            ServiceableItem serviceableItem = new ServiceableItem();
            serviceableItem.ItemID = itemID;
            serviceableItem.Name = name;
            serviceableItem.Description = description;
            serviceableItem.BarCode = barCode;
            serviceableItem.Serialized = serialized;
            serviceableItem.CategoryID = categoryID;
            serviceableItem.Active = active;
            return serviceableItem;
        }
        private int _ItemID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ItemID
        {
            get
            {
                return this._ItemID;
            }
            set
            {
                // Only the key setter compares before reporting. Assigning the current ItemID is a
                // no-op, while a different value goes through Changing, the write and Changed in
                // that order.
                if (this._ItemID != value)
                {
                    this.ReportPropertyChanging("ItemID");
                    this._ItemID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ItemID");
                }
            }
        }

        private string _Name;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                // There is no equality check, so assigning the same Name still raises both
                // notifications.
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }

        private string _Description;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                this._Description = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
            }
        }

        private string _BarCode;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string BarCode
        {
            get
            {
                return this._BarCode;
            }
            set
            {
                this.ReportPropertyChanging("BarCode");
                // The false flag makes a null bar code throw; an empty string is accepted.
                this._BarCode = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("BarCode");
            }
        }

        private bool _Serialized;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Serialized
        {
            get
            {
                return this._Serialized;
            }
            set
            {
                this.ReportPropertyChanging("Serialized");
                // For bool and int values SetValidValue returns the value unchanged, so the call
                // matters only for its nullability check on strings.
                this._Serialized = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Serialized");
            }
        }

        /// <summary>
        /// Required integer kept alongside the Category reference; this setter changes only the
        /// field.
        /// </summary>
        private int _CategoryID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int CategoryID
        {
            get
            {
                return this._CategoryID;
            }
            set
            {
                this.ReportPropertyChanging("CategoryID");
                this._CategoryID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CategoryID");
            }
        }

        /// <summary>
        /// Optional ID; null means no value, and the factory leaves it null.
        /// </summary>
        private Nullable<int> _ModelID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> ModelID
        {
            get
            {
                return this._ModelID;
            }
            set
            {
                this.ReportPropertyChanging("ModelID");
                this._ModelID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ModelID");
            }
        }

        /// <summary>
        /// Optional ID paired with the Note navigation property, null until set.
        /// </summary>
        private Nullable<int> _NoteID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> NoteID
        {
            get
            {
                return this._NoteID;
            }
            set
            {
                this.ReportPropertyChanging("NoteID");
                this._NoteID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NoteID");
            }
        }

        private bool _Active;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Active
        {
            get
            {
                return this._Active;
            }
            set
            {
                this.ReportPropertyChanging("Active");
                this._Active = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Active");
            }
        }

        /// <summary>
        /// Returns the EntityCollection held by the RelationshipManager, so adding or removing
        /// items on it changes the relationship. XmlIgnore and SoapIgnore keep XML serializers out
        /// of the object graph, while DataMember includes it for DataContract serialization with
        /// reference tracking.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_ServiceableItem", "Calls")]
        public EntityCollection<Call> Calls
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Call>("EaModels.Calls_ServiceableItem", "Calls");
            }
            set
            {
                // A null assignment is ignored. A non-null collection is attached through
                // InitializeRelatedCollection, which lets a deserialized collection be wired into
                // this item.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Call>("EaModels.Calls_ServiceableItem", "Calls", value);
                }
            }
        }

        /// <summary>
        /// Single-valued category via ServiceableItems_Category. The relationship and role strings
        /// must match the attribute and the model, or the lookup fails at run time.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "ServiceableItems_Category", "Category")]
        public ItemCategory Category
        {
            get
            {
                // Null when no category is loaded or assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ItemCategory>("EaModels.ServiceableItems_Category", "Category").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ItemCategory>("EaModels.ServiceableItems_Category", "Category").Value = value;
            }
        }
        /// <summary>
        /// Gives access to the EntityReference for loading or for its EntityKey; Browsable(false)
        /// hides it from designer grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ItemCategory> CategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ItemCategory>("EaModels.ServiceableItems_Category", "Category");
            }
            set
            {
                // Null is ignored here; clearing the category goes through Category = null
                // instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ItemCategory>("EaModels.ServiceableItems_Category", "Category", value);
                }
            }
        }

        /// <summary>
        /// Model reference via ServiceableItems_Model; ModelID is a separate nullable scalar that
        /// this setter leaves untouched.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "ServiceableItems_Model", "Model")]
        public Model Model
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Model>("EaModels.ServiceableItems_Model", "Model").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Model>("EaModels.ServiceableItems_Model", "Model").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Model> ModelReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Model>("EaModels.ServiceableItems_Model", "Model");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Model>("EaModels.ServiceableItems_Model", "Model", value);
                }
            }
        }

        /// <summary>
        /// The property is named Note but its role string is ItemNote. The attribute, getter and
        /// setter must all use that role name, or the relationship cannot be found.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "ServiceableItems_ItemNote", "ItemNote")]
        public ItemNote Note
        {
            get
            {
                // Null when no note is loaded or assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ItemNote>("EaModels.ServiceableItems_ItemNote", "ItemNote").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ItemNote>("EaModels.ServiceableItems_ItemNote", "ItemNote").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ItemNote> NoteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ItemNote>("EaModels.ServiceableItems_ItemNote", "ItemNote");
            }
            set
            {
                // As with the other references, only a non-null value is initialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ItemNote>("EaModels.ServiceableItems_ItemNote", "ItemNote", value);
                }
            }
        }
    }
}
