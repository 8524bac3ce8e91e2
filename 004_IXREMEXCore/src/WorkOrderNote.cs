/*
 * Defines the WorkOrderNote entity: a note with its text, creator and updater identifiers and two
 * timestamps. It owns a collection of WorkOrderNoteDetail entities through the
 * WorkOrderNoteDetails_WorkOrderNote association. Scalar setters validate through
 * StructuralObject.SetValidValue inside change notifications, so a tracking context records each
 * assignment, and only the NoteID key setter skips equal values. Every string member is declared
 * non-nullable, so assigning null to any of them throws.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace IXREMEX.Core
{
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="EaModels", Name="WorkOrderNote")]
    [System.Serializable()]
    public class WorkOrderNote : System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new WorkOrderNote object.
        /// </summary>
        /// <param name="noteID">Initial value of the NoteID property.</param>
        /// <param name="note">Initial value of the Note property.</param>
        /// <param name="creatorID">Initial value of the CreatorID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="updatorID">Initial value of the UpdatorID property.</param>
        /// <param name="lastUpdate">Initial value of the LastUpdate property.</param>
        public static WorkOrderNote CreateWorkOrderNote(int noteID, string note, string creatorID, global::System.DateTime createDate, string updatorID, global::System.DateTime lastUpdate)
        {
            // All six scalars are required, so the factory fills each one. A null note, creatorID
            // or updatorID throws a ConstraintException from its setter before any object is
            // returned. The new note has no related details.
            return new WorkOrderNote() {
                NoteID = noteID,
                Note = note,
                CreatorID = creatorID,
                CreateDate = createDate,
                UpdatorID = updatorID,
                LastUpdate = lastUpdate
            };
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int NoteID
        {
            get
            {
                return _NoteID;
            }
            set
            {
                // Notifications are skipped when the key is unchanged, so setting the same NoteID
                // again on a tracked note does nothing.
                if (_NoteID != value)
                {
                    this.ReportPropertyChanging("NoteID");
                    _NoteID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("NoteID");
                }
            }
        }
        private int _NoteID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                this.ReportPropertyChanging("Note");
                // The false argument rejects only null, with a ConstraintException raised after
                // ReportPropertyChanging has fired and before the field changes.
                _Note = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Note");
            }
        }
        private string _Note;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string CreatorID
        {
            get
            {
                return _CreatorID;
            }
            set
            {
                this.ReportPropertyChanging("CreatorID");
                // CreatorID and UpdatorID follow the same non-null rule as Note. This class does
                // not check what they contain.
                _CreatorID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CreatorID");
            }
        }
        private string _CreatorID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                this.ReportPropertyChanging("CreateDate");
                // This class never compares CreateDate with LastUpdate or orders them. Either one
                // keeps DateTime.MinValue if it is never assigned.
                _CreateDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.DateTime _CreateDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string UpdatorID
        {
            get
            {
                return _UpdatorID;
            }
            set
            {
                this.ReportPropertyChanging("UpdatorID");
                _UpdatorID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("UpdatorID");
            }
        }
        private string _UpdatorID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime LastUpdate
        {
            get
            {
                return _LastUpdate;
            }
            set
            {
                this.ReportPropertyChanging("LastUpdate");
                _LastUpdate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastUpdate");
            }
        }
        private global::System.DateTime _LastUpdate;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "WorkOrderNoteDetails_WorkOrderNote", "WorkOrderNoteDetails")]
        public global::System.Data.Objects.DataClasses.EntityCollection<WorkOrderNoteDetail> NoteDetails
        {
            get
            {
                // Returns the EntityCollection for this association. Until Load is called, it
                // lists only the details already loaded or added in the current context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<WorkOrderNoteDetail>("EaModels.WorkOrderNoteDetails_WorkOrderNote", "WorkOrderNoteDetails");
            }
            set
            {
                // Null is ignored. A non-null collection is attached through
                // InitializeRelatedCollection, the route used when a deserialized graph is
                // rebuilt.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<WorkOrderNoteDetail>("EaModels.WorkOrderNoteDetails_WorkOrderNote", "WorkOrderNoteDetails", value);
                }
            }
        }
    }
}
