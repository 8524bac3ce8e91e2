/*
 * Defines the WorkOrderNoteDetail entity. It holds one detail of a note: its own key, the NoteID
 * it belongs to, its text, a TypeID, creator and updater identifiers with timestamps, and a
 * NoteType reference through the WorkOrderNoteDetails_NoteType association. Scalars follow the
 * same pattern as the other entities, with validation placed between change notifications, and
 * only the NoteDetailID key setter skips equal values. This class declares no navigation property
 * back to its note, so from here the link is only the NoteID value.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace IXREMEX.Core
{
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="EaModels", Name="WorkOrderNoteDetail")]
    [System.Serializable()]
    public class WorkOrderNoteDetail : System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new WorkOrderNoteDetail object.
        /// </summary>
        /// <param name="noteDetailID">Initial value of the NoteDetailID property.</param>
        /// <param name="noteID">Initial value of the NoteID property.</param>
        /// <param name="note">Initial value of the Note property.</param>
        /// <param name="typeID">Initial value of the TypeID property.</param>
        /// <param name="creatorID">Initial value of the CreatorID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="updatorID">Initial value of the UpdatorID property.</param>
        /// <param name="lastUpdate">Initial value of the LastUpdate property.</param>
        public static WorkOrderNoteDetail CreateWorkOrderNoteDetail(int noteDetailID, int noteID, string note, int typeID, string creatorID, global::System.DateTime createDate, string updatorID, global::System.DateTime lastUpdate)
        {
            // Every argument is required. A null note, creatorID or updatorID throws a
            // ConstraintException, and because the initializer assigns in order, a failure leaves
            // nothing returned. Example: CreateWorkOrderNoteDetail(1, 7, "text", 2, "u", d, "u",
            // d) gives a detail with NoteID 7 and TypeID 2, but its NoteType stays null until a
            // relation is set or loaded.
            return new WorkOrderNoteDetail() { NoteDetailID = noteDetailID, NoteID = noteID, Note = note, TypeID = typeID, CreatorID = creatorID, CreateDate = createDate, UpdatorID = updatorID, LastUpdate = lastUpdate };
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public int NoteDetailID
        {
            get
            {
                return _NoteDetailID;
            }
            set
            {
                // The key is compared first, so assigning the current NoteDetailID raises no
                // change notifications.
                if (_NoteDetailID != value)
                {
                    this.ReportPropertyChanging("NoteDetailID");
                    _NoteDetailID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("NoteDetailID");
                }
            }
        }
        private int _NoteDetailID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public int NoteID
        {
            get
            {
                return _NoteID;
            }
            set
            {
                // NoteID is not a key in this entity, so it reports a change on every assignment,
                // equal values included.
                this.ReportPropertyChanging("NoteID");
                _NoteID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NoteID");
            }
        }
        private int _NoteID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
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
                // A null value throws a ConstraintException. ReportPropertyChanging has already
                // fired by then, but the stored text is left as it was.
                _Note = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Note");
            }
        }
        private string _Note;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public int TypeID
        {
            get
            {
                return _TypeID;
            }
            set
            {
                this.ReportPropertyChanging("TypeID");
                // TypeID is kept in its own field. This class does not copy it to or from the
                // NoteType navigation below.
                _TypeID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TypeID");
            }
        }
        private int _TypeID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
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
                // The false argument makes a null creator identifier throw, the same as for
                // UpdatorID.
                _CreatorID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CreatorID");
            }
        }
        private string _CreatorID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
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
                // The value passes through unchanged, and DateTime.MinValue remains if it is never
                // set.
                _CreateDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.DateTime _CreateDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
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
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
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
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "WorkOrderNoteDetails_NoteType", "NoteType")]
        public NoteType NoteType
        {
            get
            {
                // Returns the NoteType related through WorkOrderNoteDetails_NoteType, or null when
                // none is related or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NoteType>("EaModels.WorkOrderNoteDetails_NoteType", "NoteType").Value;
            }
            // Setting Value changes the relationship, and null clears it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NoteType>("EaModels.WorkOrderNoteDetails_NoteType", "NoteType").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<NoteType> NoteTypeReference
        {
            get
            {
                // Returns the EntityReference itself, which exposes Load and EntityKey for loading
                // the type on demand or relating it by key.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NoteType>("EaModels.WorkOrderNoteDetails_NoteType", "NoteType");
            }
            set
            {
                // A null assignment is ignored. A non-null reference is attached through
                // InitializeRelatedReference, as with the other entities' references.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NoteType>("EaModels.WorkOrderNoteDetails_NoteType", "NoteType", value);
                }
            }
        }
    }
}
