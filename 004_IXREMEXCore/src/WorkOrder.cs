/*
 * Defines the WorkOrder entity for the Entity Framework object layer, under the EaModels
 * conceptual namespace. Scalar properties hold the columns, and relationship properties reach
 * Branch, Customer, WorkOrderNote and a collection of Call entities. Each scalar setter passes the
 * value through StructuralObject.SetValidValue between ReportPropertyChanging and
 * ReportPropertyChanged, so an attached ObjectContext sees every assignment. The navigation
 * properties keep no fields of their own: they read and write through the relationship manager by
 * association name and role, so the string pair in each getter and setter must match the model.
 * The static factory fills every non-nullable scalar in one call.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace IXREMEX.Core
{
    /// <summary>
    /// IsReference=true makes DataContractSerializer write object references instead of copies, so
    /// graphs in which related entities point back at each other serialize without looping.
    /// Serializable covers the binary formatter.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="EaModels", Name="WorkOrder")]
    [System.Serializable()]
    public class WorkOrder : System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new WorkOrder object.
        /// </summary>
        /// <param name="workOrderID">Initial value of the WorkOrderID property.</param>
        /// <param name="workOrderNumber">Initial value of the WorkOrderNumber property.</param>
        /// <param name="transDate">Initial value of the TransDate property.</param>
        /// <param name="customerID">Initial value of the CustomerID property.</param>
        /// <param name="branchID">Initial value of the BranchID property.</param>
        public static WorkOrder CreateWorkOrder(int workOrderID, string workOrderNumber, global::System.DateTime transDate, int customerID, int branchID)
        {
            // The initializer runs through the property setters, so a null workOrderNumber throws
            // a ConstraintException here. Remarks and NoteID stay null because they are nullable.
            // Example: CreateWorkOrder(5, "WO-5", date, 12, 3) yields a new, unattached object
            // with WorkOrderID 5, CustomerID 12, BranchID 3 and no related entities.
            return new WorkOrder() {
                WorkOrderID = workOrderID,
                WorkOrderNumber = workOrderNumber,
                TransDate = transDate,
                CustomerID = customerID,
                BranchID = branchID
            };
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int WorkOrderID
        {
            get
            {
                return _WorkOrderID;
            }
            set
            {
                // Only the key setter compares first. Assigning the value it already holds raises
                // no notifications, so rewriting the same key on a tracked entity stays a no-op.
                // The Entity Framework rejects real key changes on entities it already tracks as
                // saved.
                if (_WorkOrderID != value)
                {
                    this.ReportPropertyChanging("WorkOrderID");
                    // For an int, SetValidValue returns the value unchanged, so the equality check
                    // above is the only guard in this setter.
                    _WorkOrderID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("WorkOrderID");
                }
            }
        }
        private int _WorkOrderID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string WorkOrderNumber
        {
            get
            {
                return _WorkOrderNumber;
            }
            set
            {
                // Unlike the key, this setter reports a change on every assignment, even when the
                // new string equals the old one.
                this.ReportPropertyChanging("WorkOrderNumber");
                // The false argument marks the member non-nullable. A null value makes
                // SetValidValue throw a ConstraintException after ReportPropertyChanging has
                // already fired but before the field changes.
                _WorkOrderNumber = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("WorkOrderNumber");
            }
        }
        private string _WorkOrderNumber;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime TransDate
        {
            get
            {
                return _TransDate;
            }
            set
            {
                this.ReportPropertyChanging("TransDate");
                // The value passes through unchanged. If TransDate is never assigned, the field
                // keeps DateTime.MinValue.
                _TransDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TransDate");
            }
        }
        private global::System.DateTime _TransDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Remarks
        {
            get
            {
                return _Remarks;
            }
            set
            {
                this.ReportPropertyChanging("Remarks");
                // The true argument allows null, so clearing Remarks is accepted.
                _Remarks = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Remarks");
            }
        }
        private string _Remarks;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                this.ReportPropertyChanging("CustomerID");
                // An int has no null to reject, so an unassigned CustomerID stays 0.
                _CustomerID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CustomerID");
            }
        }
        private int _CustomerID;
    
        /// <summary>
        /// No Metadata Documentation available.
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
        /// No Metadata Documentation available.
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
                // The nullable overload returns the value as given, null included.
                _NoteID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NoteID");
            }
        }
        private Nullable<int> _NoteID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "WorkOrders_Branch", "Branch")]
        public Branch Branch
        {
            get
            {
                // GetRelatedReference returns the reference for the WorkOrders_Branch association.
                // Value is null when no branch is related or none has been loaded into the
                // context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Branch>("EaModels.WorkOrders_Branch", "Branch").Value;
            }
            // Assigning Value changes the relationship itself, and assigning null removes the
            // related branch.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Branch>("EaModels.WorkOrders_Branch", "Branch").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Branch> BranchReference
        {
            get
            {
                // The reference object exposes Load and EntityKey, so callers can load the branch
                // on demand or set the relation by key without fetching it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Branch>("EaModels.WorkOrders_Branch", "Branch");
            }
            set
            {
                // A null assignment is ignored and the existing reference stays. A non-null one is
                // handed to InitializeRelatedReference, the path used to restore a deserialized
                // reference onto this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Branch>("EaModels.WorkOrders_Branch", "Branch", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "Calls_WorkOrder", "Calls")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Call> Calls
        {
            get
            {
                // The returned EntityCollection holds only the calls already loaded or added in
                // the context, not every stored call, until Load is called on it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Call>("EaModels.Calls_WorkOrder", "Calls");
            }
            set
            {
                // As with the references, null is ignored and a non-null collection is attached
                // through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Call>("EaModels.Calls_WorkOrder", "Calls", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "WorkOrders_Customer", "Customer")]
        public Customer Customer
        {
            get
            {
                // Returns the Customer related through WorkOrders_Customer, or null if none is
                // related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.WorkOrders_Customer", "Customer").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.WorkOrders_Customer", "Customer").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Customer> CustomerReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("EaModels.WorkOrders_Customer", "Customer");
            }
            set
            {
                // A null assignment is ignored, so an existing customer reference cannot be
                // dropped through this setter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Customer>("EaModels.WorkOrders_Customer", "Customer", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "WorkOrders_WorkOrderNote", "WorkOrderNote")]
        public WorkOrderNote Note
        {
            get
            {
                // The property is named Note while its association role is WorkOrderNote. The role
                // string, not the property name, must match the model.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkOrderNote>("EaModels.WorkOrders_WorkOrderNote", "WorkOrderNote").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkOrderNote>("EaModels.WorkOrders_WorkOrderNote", "WorkOrderNote").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<WorkOrderNote> NoteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WorkOrderNote>("EaModels.WorkOrders_WorkOrderNote", "WorkOrderNote");
            }
            set
            {
                // A null assignment is ignored. A non-null reference is attached through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WorkOrderNote>("EaModels.WorkOrders_WorkOrderNote", "WorkOrderNote", value);
                }
            }
        }
    }
}
