/*
 * Defines ModelNote as an Entity Framework entity holding a note's text and creator and updater
 * stamps, plus a collection link to ModelNoteDetail rows. The factory fills every column, because
 * all of them are non-nullable. Scalar setters report the change before and after storing, so an
 * attached context can track them. The NoteDetails property reads the collection from the
 * RelationshipManager rather than from a field.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace IXREMEX.Core
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="ModelNote")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ModelNote : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ModelNote object.
        /// </summary>
        /// <param name="noteID">Initial value of the NoteID property.</param>
        /// <param name="note">Initial value of the Note property.</param>
        /// <param name="creatorID">Initial value of the CreatorID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="updatorID">Initial value of the UpdatorID property.</param>
        /// <param name="lastUpdate">Initial value of the LastUpdate property.</param>
        public static ModelNote CreateModelNote(global::System.Int32 noteID, global::System.String note, global::System.String creatorID, global::System.DateTime createDate, global::System.String updatorID, global::System.DateTime lastUpdate)
        {
            // Creates a detached note. Its NoteDetails collection is produced from the
            // RelationshipManager on first access.
            ModelNote modelNote = new ModelNote();
            // Starting from 0, a noteID of 0 matches the field, so the key setter skips its
            // notifications.
            modelNote.NoteID = noteID;
            // Note, CreatorID and UpdatorID are non-nullable strings. A null argument throws a
            // ConstraintException from the setter before the object is returned.
            modelNote.Note = note;
            modelNote.CreatorID = creatorID;
            modelNote.CreateDate = createDate;
            modelNote.UpdatorID = updatorID;
            modelNote.LastUpdate = lastUpdate;
            return modelNote;
        }

        #endregion

        #region Scalar Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 NoteID
        {
            get
            {
                return _NoteID;
            }
            set
            {
                // Only the key is compared before reporting. Equal values are ignored, and a
                // different value on a tracked entity in a state other than Added is refused by
                // the framework.
                if (_NoteID != value)
                {
                    this.ReportPropertyChanging("NoteID");
                    _NoteID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("NoteID");
                }
            }
        }
        private global::System.Int32 _NoteID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Note
        {
            get
            {
                return _Note;
            }
            set
            {
                this.ReportPropertyChanging("Note");
                // Required text: null is rejected and an empty string is stored.
                _Note = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Note");
            }
        }
        private global::System.String _Note;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CreatorID
        {
            get
            {
                return _CreatorID;
            }
            set
            {
                this.ReportPropertyChanging("CreatorID");
                // Required string stored as given. The setter does not look up or check the ID.
                _CreatorID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CreatorID");
            }
        }
        private global::System.String _CreatorID;
    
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
                // Stored without comparing against LastUpdate, so a creation date later than the
                // update date is accepted.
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
        public global::System.String UpdatorID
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
        private global::System.String _UpdatorID;
    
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
                // Not updated automatically when other properties change. Callers must assign it
                // themselves.
                _LastUpdate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastUpdate");
            }
        }
        private global::System.DateTime _LastUpdate;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "ModelNoteDetails_ModelNote", "ModelNoteDetails")]
        public EntityCollection<ModelNoteDetail> NoteDetails
        {
            get
            {
                // Returns the live collection for the ModelNoteDetails role of
                // EaModels.ModelNoteDetails_ModelNote. It holds only the details that are loaded
                // or added.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ModelNoteDetail>("EaModels.ModelNoteDetails_ModelNote", "ModelNoteDetails");
            }
            set
            {
                // Null is ignored. A non-null collection goes to InitializeRelatedCollection so a
                // deserialized set of details can be attached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ModelNoteDetail>("EaModels.ModelNoteDetails_ModelNote", "ModelNoteDetails", value);
                }
            }
        }

        #endregion

    }
    
    #endregion
    
}
