/*
 * Defines the Entity Framework entity for an agent note header. It holds the note text and who
 * created and last updated it, and when. Scalar setters report each write to the change tracker
 * around a SetValidValue call, so null strings are rejected at assignment. Detail entries hang off
 * the NoteDetails collection through the AgentNoteDetails_AgentNote association. CreateAgentNote
 * builds a detached note with all six scalars set.
 */
namespace IXREMEX.Core
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true preserves object identity when a note and its details are serialized
    /// through DataContract.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="AgentNote")]
    public class AgentNote : EntityObject
    {
        /// <summary>
        /// Key property. Its setter reports a change only when the value actually differs, because
        /// changing the key of a tracked entity is rejected.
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
        /// Required text. A null throws a ConstraintException in the setter, while empty text is
        /// accepted.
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
                _Note = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Note");
            }
        }
        private string _Note;
    
        /// <summary>
        /// Creator and updater IDs are both required strings, so a new note needs both even before
        /// any update.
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
                _CreatorID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CreatorID");
            }
        }
        private string _CreatorID;
    
        /// <summary>
        /// DateTime is a value type and cannot be null. If never assigned, it holds
        /// DateTime.MinValue, which the factory avoids by requiring a value.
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
                _CreateDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.DateTime _CreateDate;
    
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
        /// Set independently of CreateDate. Nothing here updates it automatically when other
        /// properties change.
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

        #region Navigation Properties
    
        /// <summary>
        /// Detail rows of this note. XmlIgnore and SoapIgnore omit them from XML and SOAP output,
        /// while DataMember keeps them for DataContract.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "AgentNoteDetails_AgentNote", "AgentNoteDetails")]
        public EntityCollection<AgentNoteDetail> NoteDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AgentNoteDetail>("EaModels.AgentNoteDetails_AgentNote", "AgentNoteDetails");
            }
            set
            {
                // A null assignment is skipped, leaving the current collection in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AgentNoteDetail>("EaModels.AgentNoteDetails_AgentNote", "AgentNoteDetails", value);
                }
            }
        }

        #endregion

        #region Factory Method
    
        /// <summary>
        /// Create a new AgentNote object.
        /// </summary>
        public static AgentNote CreateAgentNote(int noteID, string note, string creatorID, global::System.DateTime createDate, string updatorID, global::System.DateTime lastUpdate)
        {
            // All six scalars are required, so each is assigned. The NoteDetails collection starts
            // empty.
            AgentNote agentNote = new AgentNote();
            agentNote.NoteID = noteID;
            agentNote.Note = note;
            agentNote.CreatorID = creatorID;
            agentNote.CreateDate = createDate;
            agentNote.UpdatorID = updatorID;
            agentNote.LastUpdate = lastUpdate;
            // Returned detached. It must be added to a context to be saved.
            return agentNote;
        }

        #endregion

    }
}
