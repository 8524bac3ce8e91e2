/*
 * Defines the Entity Framework entity for a single detail entry of an agent note. It carries the
 * parent note ID, a type ID, text and audit fields. Scalar setters wrap each write in change
 * notifications and route it through SetValidValue, which rejects null for the required strings.
 * The note type is reached through the NoteType navigation property over the
 * AgentNoteDetails_NoteType association. CreateAgentNoteDetail builds a detached detail with all
 * eight scalars filled.
 */
namespace IXREMEX.Core
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true keeps shared NoteType or parent objects as single references when
    /// serialized through DataContract.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="AgentNoteDetail")]
    public class AgentNoteDetail : EntityObject
    {
        /// <summary>
        /// Key property. The equality check means reassigning the same ID raises no notifications.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int NoteDetailID
        {
            get
            {
                return _NoteDetailID;
            }
            set
            {
                // A changed key on an entity the context already tracks is rejected, so only real
                // differences reach ReportPropertyChanging.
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
        /// Holds the parent note's ID as a plain int. No navigation property back to AgentNote is
        /// declared in this class, so this value is the link from this side.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int NoteID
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
        private int _NoteID;
    
        /// <summary>
        /// Required text. A null fails here with a ConstraintException, while an empty string
        /// passes.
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
        /// Scalar type ID beside the NoteType navigation property. It defaults to 0 until assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                _TypeID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TypeID");
            }
        }
        private int _TypeID;
    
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
        /// Non-nullable DateTime. It defaults to DateTime.MinValue if never assigned.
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
        /// Like CreateDate, this must be set by the caller. No setter here updates it.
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
        /// Related note type through the AgentNoteDetails_NoteType association. It returns null
        /// when no type is attached or loaded.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "AgentNoteDetails_NoteType", "NoteType")]
        public NoteType NoteType
        {
            get
            {
                // Each read fetches the reference from the relationship manager and returns its
                // Value. It does not query the database by itself.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NoteType>("EaModels.AgentNoteDetails_NoteType", "NoteType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NoteType>("EaModels.AgentNoteDetails_NoteType", "NoteType").Value = value;
            }
        }
        /// <summary>
        /// The raw EntityReference, used to load the type or read its key. It is hidden from
        /// designers by Browsable(false).
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<NoteType> NoteTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NoteType>("EaModels.AgentNoteDetails_NoteType", "NoteType");
            }
            set
            {
                // Null is ignored. Only a non-null reference replaces the initialized one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NoteType>("EaModels.AgentNoteDetails_NoteType", "NoteType", value);
                }
            }
        }

        #endregion

        #region Factory Method
    
        /// <summary>
        /// Create a new AgentNoteDetail object.
        /// </summary>
        public static AgentNoteDetail CreateAgentNoteDetail(int noteDetailID, int noteID, string note, int typeID, string creatorID, global::System.DateTime createDate, string updatorID, global::System.DateTime lastUpdate)
        {
            // Builds the detail and assigns every required scalar in turn. A null note, creatorID
            // or updatorID throws at its own assignment.
            AgentNoteDetail agentNoteDetail = new AgentNoteDetail();
            agentNoteDetail.NoteDetailID = noteDetailID;
            agentNoteDetail.NoteID = noteID;
            agentNoteDetail.Note = note;
            // Sets only the scalar type ID. The NoteType navigation property stays empty on the
            // returned object.
            agentNoteDetail.TypeID = typeID;
            agentNoteDetail.CreatorID = creatorID;
            agentNoteDetail.CreateDate = createDate;
            agentNoteDetail.UpdatorID = updatorID;
            agentNoteDetail.LastUpdate = lastUpdate;
            // The result is detached until added to a context.
            return agentNoteDetail;
        }

        #endregion

    }
}
