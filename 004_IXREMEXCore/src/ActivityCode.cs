/*
 * Maps one ActivityCode row of the EaModels entity model onto an Entity Framework EntityObject: a
 * key, a name, a description, a category key and four boolean settings. Every setter brackets its
 * write with ReportPropertyChanging and ReportPropertyChanged, so a tracking ObjectContext and any
 * PropertyChanged listener see the edit. The static factory fills a new instance through those
 * same setters, so it hits the same checks. The category is held twice, as the scalar
 * ActivityCodeCategoryID and as the Category navigation built on CategoryReference, and nothing in
 * this class copies one into the other.
 */
namespace IXREMEX.Core
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityType(NamespaceName="EaModels", Name="ActivityCode"), Serializable, DataContract(IsReference=true)]
    public class ActivityCode : EntityObject
    {
        private int _ActivityCodeID;
        private string _Name;
        private string _Description;
        private int _ActivityCodeCategoryID;
        private bool _Active;
        private bool _RequireCustomer;
        private bool _RequireSalesRep;
        private bool _RequireDescription;

        /// <summary>
        /// Assigns in the listed order through the setters. A null name throws ConstraintException
        /// after ActivityCodeID is already set, and no instance is returned. For example, a call
        /// with name null and description "x" stops at the Name assignment.
        /// </summary>
        public static ActivityCode CreateActivityCode(int activityCodeID, string name, string description, int activityCodeCategoryID, bool active, bool requireCustomer, bool requireSalesRep, bool requireDescription)
        {
            return new ActivityCode { 
                ActivityCodeID = activityCodeID, Name = name, Description = description, ActivityCodeCategoryID = activityCodeCategoryID, Active = active, RequireCustomer = requireCustomer, 
                RequireSalesRep = requireSalesRep, RequireDescription = requireDescription };
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DataMember]
        public int ActivityCodeID
        {
            get => 
                this._ActivityCodeID;
            set
            {
                // The equality guard makes reassigning the current key a silent no-op, so only a
                // real key change is reported to the change tracker.
                if (this._ActivityCodeID != value)
                {
                    this.ReportPropertyChanging("ActivityCodeID");
                    this._ActivityCodeID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ActivityCodeID");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public bool Active
        {
            get => this._Active;
            set
            {
                // Non-key setters have no such guard, so assigning the value already held still
                // raises both change notifications.
                this.ReportPropertyChanging("Active");
                this._Active = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Active");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int ActivityCodeCategoryID
        {
            get => 
                this._ActivityCodeCategoryID;
            set
            {
                this.ReportPropertyChanging("ActivityCodeCategoryID");
                this._ActivityCodeCategoryID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ActivityCodeCategoryID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string Description
        {
            get => 
                this._Description;
            set
            {
                this.ReportPropertyChanging("Description");
                // Passing false as isNullable makes SetValidValue throw ConstraintException on
                // null, matching IsNullable=false in the mapping attribute. ReportPropertyChanging
                // has already run by then, but ReportPropertyChanged has not.
                this._Description = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
            }
        }

        [Browsable(false), DataMember]
        public EntityReference<ActivityCodeCategory> CategoryReference
        {
            // The relationship name and target role name here must match the
            // EdmRelationshipNavigationProperty on Category and the model, because both properties
            // resolve the same link.
            get => ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ActivityCodeCategory>("EaModels.ActivityCodes_ActivityCodeCategory", "ActivityCodeCategory");
            set
            {
                // Assigning null is ignored and leaves the current reference in place; the link is
                // changed through Category instead.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ActivityCodeCategory>("EaModels.ActivityCodes_ActivityCodeCategory", "ActivityCodeCategory", value);
                }
            }
        }

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related category out of XML and SOAP output.
        /// DataMember lets the data-contract serializer carry it, and IsReference=true writes a
        /// shared category once.
        /// </summary>
        [XmlIgnore, SoapIgnore, DataMember, EdmRelationshipNavigationProperty("EaModels", "ActivityCodes_ActivityCodeCategory", "ActivityCodeCategory")]
        public ActivityCodeCategory Category
        {
            get => this.CategoryReference.Value;
            set
            {
                this.CategoryReference.Value = value;
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string Name
        {
            get => 
                this._Name;
            set
            {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public bool RequireCustomer
        {
            get => 
                this._RequireCustomer;
            set
            {
                this.ReportPropertyChanging("RequireCustomer");
                this._RequireCustomer = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RequireCustomer");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public bool RequireDescription
        {
            get => 
                this._RequireDescription;
            set
            {
                this.ReportPropertyChanging("RequireDescription");
                this._RequireDescription = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RequireDescription");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public bool RequireSalesRep
        {
            get => 
                this._RequireSalesRep;
            set
            {
                this.ReportPropertyChanging("RequireSalesRep");
                this._RequireSalesRep = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RequireSalesRep");
            }
        }
    }
}
