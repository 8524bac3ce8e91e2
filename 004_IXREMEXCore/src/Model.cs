/*
 * Defines Model as an Entity Framework entity with scalar columns plus three navigation links. The
 * links are a collection of Item, a single Make and a single ModelNote. The factory fills every
 * non-nullable column, including the MakeID number, but it does not attach a Make object or a
 * note. Scalar setters follow the changing, validate, store, changed sequence, so an attached
 * context can track edits. Navigation properties keep no fields of their own. Each one asks the
 * entity's RelationshipManager for the related end by relationship and role name, so those names
 * must match the model metadata.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace IXREMEX.Core
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="Model")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Model : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Model object.
        /// </summary>
        /// <param name="modelID">Initial value of the ModelID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="makeID">Initial value of the MakeID property.</param>
        /// <param name="isHost">Initial value of the IsHost property.</param>
        /// <param name="isAccessory">Initial value of the IsAccessory property.</param>
        /// <param name="isMetered">Initial value of the IsMetered property.</param>
        /// <param name="requireMeteronServiceCalls">Initial value of the RequireMeteronServiceCalls property.</param>
        /// <param name="meterInstructions">Initial value of the MeterInstructions property.</param>
        /// <param name="modelCategory">Initial value of the ModelCategory property.</param>
        /// <param name="modelCategoryDescription">Initial value of the ModelCategoryDescription property.</param>
        /// <param name="active">Initial value of the Active property.</param>
        public static Model CreateModel(global::System.Int32 modelID, global::System.String name, global::System.String description, global::System.Int32 makeID, global::System.Boolean isHost, global::System.Boolean isAccessory, global::System.Boolean isMetered, global::System.Boolean requireMeteronServiceCalls, global::System.String meterInstructions, global::System.String modelCategory, global::System.String modelCategoryDescription, global::System.Boolean active)
        {
            // Creates a detached instance. The related collections and references are obtained
            // from its RelationshipManager when first asked for.
            Model model = new Model();
            model.ModelID = modelID;
            // Name, Description, MeterInstructions, ModelCategory and ModelCategoryDescription are
            // all non-nullable strings. A null in any of them throws a ConstraintException from
            // the matching setter, and the rest of the factory is skipped.
            model.Name = name;
            model.Description = description;
            // This only stores the number. The Make navigation property is a separate relationship
            // end that the factory leaves unset.
            model.MakeID = makeID;
            model.IsHost = isHost;
            model.IsAccessory = isAccessory;
            model.IsMetered = isMetered;
            model.RequireMeteronServiceCalls = requireMeteronServiceCalls;
            model.MeterInstructions = meterInstructions;
            model.ModelCategory = modelCategory;
            model.ModelCategoryDescription = modelCategoryDescription;
            // IntroductionDate, MfgDiscontinuedDate, ServiceDiscontinuedDate and NoteID are
            // nullable and are not parameters, so they remain null here.
            model.Active = active;
            return model;
        }

        #endregion

        #region Scalar Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ModelID
        {
            get
            {
                return _ModelID;
            }
            set
            {
                // The key setter is the only one with an equality guard. Reassigning the same
                // ModelID does nothing. A new value is reported as a key change, which the
                // framework refuses for a tracked entity in a state other than Added.
                if (_ModelID != value)
                {
                    this.ReportPropertyChanging("ModelID");
                    _ModelID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ModelID");
                }
            }
        }
        private global::System.Int32 _ModelID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                this.ReportPropertyChanging("Name");
                // Non-nullable string: false makes SetValidValue throw a ConstraintException on
                // null. An empty string is accepted.
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                this.ReportPropertyChanging("Description");
                // Same rule as Name: null is rejected and any other string, including an empty
                // one, is stored.
                _Description = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MakeID
        {
            get
            {
                return _MakeID;
            }
            set
            {
                this.ReportPropertyChanging("MakeID");
                // Stored as a plain integer with no lookup, so a value that matches no Make is
                // accepted here.
                _MakeID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MakeID");
            }
        }
        private global::System.Int32 _MakeID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsHost
        {
            get
            {
                return _IsHost;
            }
            set
            {
                this.ReportPropertyChanging("IsHost");
                // IsHost, IsAccessory and IsMetered are independent Booleans. The setters do not
                // stop all of them from being true at once.
                _IsHost = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsHost");
            }
        }
        private global::System.Boolean _IsHost;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsAccessory
        {
            get
            {
                return _IsAccessory;
            }
            set
            {
                this.ReportPropertyChanging("IsAccessory");
                _IsAccessory = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsAccessory");
            }
        }
        private global::System.Boolean _IsAccessory;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsMetered
        {
            get
            {
                return _IsMetered;
            }
            set
            {
                this.ReportPropertyChanging("IsMetered");
                // No equality check, so assigning the current value still marks the property
                // modified on an attached entity.
                _IsMetered = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsMetered");
            }
        }
        private global::System.Boolean _IsMetered;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean RequireMeteronServiceCalls
        {
            get
            {
                return _RequireMeteronServiceCalls;
            }
            set
            {
                this.ReportPropertyChanging("RequireMeteronServiceCalls");
                // Stored as given, with no link to IsMetered being true.
                _RequireMeteronServiceCalls = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RequireMeteronServiceCalls");
            }
        }
        private global::System.Boolean _RequireMeteronServiceCalls;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MeterInstructions
        {
            get
            {
                return _MeterInstructions;
            }
            set
            {
                this.ReportPropertyChanging("MeterInstructions");
                // Non-nullable like Name, so null is rejected even when IsMetered is false.
                _MeterInstructions = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("MeterInstructions");
            }
        }
        private global::System.String _MeterInstructions;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ModelCategory
        {
            get
            {
                return _ModelCategory;
            }
            set
            {
                this.ReportPropertyChanging("ModelCategory");
                // Null is rejected, as with the other required strings.
                _ModelCategory = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ModelCategory");
            }
        }
        private global::System.String _ModelCategory;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ModelCategoryDescription
        {
            get
            {
                return _ModelCategoryDescription;
            }
            set
            {
                this.ReportPropertyChanging("ModelCategoryDescription");
                // Stored separately from ModelCategory. Changing one does not update the other.
                _ModelCategoryDescription = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ModelCategoryDescription");
            }
        }
        private global::System.String _ModelCategoryDescription;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> IntroductionDate
        {
            get
            {
                return _IntroductionDate;
            }
            set
            {
                this.ReportPropertyChanging("IntroductionDate");
                // Nullable DateTime: null is accepted and clears the date.
                _IntroductionDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IntroductionDate");
            }
        }
        private Nullable<global::System.DateTime> _IntroductionDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> MfgDiscontinuedDate
        {
            get
            {
                return _MfgDiscontinuedDate;
            }
            set
            {
                this.ReportPropertyChanging("MfgDiscontinuedDate");
                // Stored independently of IntroductionDate, with no ordering check between the
                // dates.
                _MfgDiscontinuedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MfgDiscontinuedDate");
            }
        }
        private Nullable<global::System.DateTime> _MfgDiscontinuedDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ServiceDiscontinuedDate
        {
            get
            {
                return _ServiceDiscontinuedDate;
            }
            set
            {
                this.ReportPropertyChanging("ServiceDiscontinuedDate");
                // Same nullable date handling as MfgDiscontinuedDate.
                _ServiceDiscontinuedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ServiceDiscontinuedDate");
            }
        }
        private Nullable<global::System.DateTime> _ServiceDiscontinuedDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> NoteID
        {
            get
            {
                return _NoteID;
            }
            set
            {
                this.ReportPropertyChanging("NoteID");
                // A nullable integer column, stored separately from the Note navigation reference
                // below.
                _NoteID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NoteID");
            }
        }
        private Nullable<global::System.Int32> _NoteID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                this.ReportPropertyChanging("Active");
                // Required Boolean. A Model built without the factory starts with Active false.
                _Active = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Active");
            }
        }
        private global::System.Boolean _Active;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Items_Model", "Items")]
        public EntityCollection<Item> Items
        {
            get
            {
                // Returns the live EntityCollection for the Items end of EaModels.Items_Model.
                // Items not yet loaded from the store are absent until Load is called or the query
                // included them.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Item>("EaModels.Items_Model", "Items");
            }
            set
            {
                // Null is ignored, so the collection cannot be cleared by assigning null. A
                // non-null value is handed to InitializeRelatedCollection, which lets a
                // deserialized collection be attached to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Item>("EaModels.Items_Model", "Items", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Models_Make", "Make")]
        public Make Make
        {
            get
            {
                // Reads Value from the Make reference. It is null when no Make is related or the
                // related Make has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Make>("EaModels.Models_Make", "Make").Value;
            }
            // Assigning Value changes the relationship itself. Null removes the link to the
            // current Make, and an attached context records that as a relationship change.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Make>("EaModels.Models_Make", "Make").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Make> MakeReference
        {
            get
            {
                // Exposes the EntityReference itself, so callers can call Load, check IsLoaded or
                // work with its EntityKey without reading the Make object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Make>("EaModels.Models_Make", "Make");
            }
            set
            {
                // As with Items, null is ignored, and a non-null reference is passed to
                // InitializeRelatedReference so a deserialized reference can be connected.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Make>("EaModels.Models_Make", "Make", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Models_ModelNote", "ModelNote")]
        public ModelNote Note
        {
            get
            {
                // The property is named Note, but the role it reads is ModelNote in
                // EaModels.Models_ModelNote. It returns null when no note is related or the note
                // has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ModelNote>("EaModels.Models_ModelNote", "ModelNote").Value;
            }
            // Setting null detaches the current note from this Model through the relationship. It
            // does not touch the NoteID scalar.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ModelNote>("EaModels.Models_ModelNote", "ModelNote").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ModelNote> NoteReference
        {
            get
            {
                // Returns the same reference whose Value the Note property reads and writes.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ModelNote>("EaModels.Models_ModelNote", "ModelNote");
            }
            set
            {
                // Null is ignored. A non-null reference is wired in through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ModelNote>("EaModels.Models_ModelNote", "ModelNote", value);
                }
            }
        }

        #endregion

    }
    
    #endregion
    
}
