/*
 * Defines ModelNoteDetail as an Entity Framework entity for one detail entry. It has its own key,
 * an integer NoteID, text, an integer TypeID and creator and updater stamps, plus a single
 * NoteType navigation link. The factory fills every column, because all of them are non-nullable.
 * It does not set the NoteType reference. Scalar setters report before and after storing, so an
 * attached context can track edits. The NoteType and NoteTypeReference properties both go through
 * the same EntityReference held by the RelationshipManager.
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
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="ModelNoteDetail")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ModelNoteDetail : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ModelNoteDetail object.
        /// </summary>
        /// <param name="noteDetailID">Initial value of the NoteDetailID property.</param>
        /// <param name="noteID">Initial value of the NoteID property.</param>
        /// <param name="note">Initial value of the Note property.</param>
        /// <param name="typeID">Initial value of the TypeID property.</param>
        /// <param name="creatorID">Initial value of the CreatorID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="updatorID">Initial value of the UpdatorID property.</param>
        /// <param name="lastUpdate">Initial value of the LastUpdate property.</param>
        public static ModelNoteDetail CreateModelNoteDetail(global::System.Int32 noteDetailID, global::System.Int32 noteID, global::System.String note, global::System.Int32 typeID, global::System.String creatorID, global::System.DateTime createDate, global::System.String updatorID, global::System.DateTime lastUpdate)
        {
            // Creates a detached detail. The NoteType reference is left empty, and only the TypeID
            // number is filled.
            ModelNoteDetail modelNoteDetail = new ModelNoteDetail();
            modelNoteDetail.NoteDetailID = noteDetailID;
            // NoteID is an ordinary scalar here, not the key, so its setter has no equality guard
            // and a later change is not refused as a key edit.
            modelNoteDetail.NoteID = noteID;
            // Note, CreatorID and UpdatorID are non-nullable strings, so a null argument throws a
            // ConstraintException from the setter.
            modelNoteDetail.Note = note;
            // Only the number is stored. Nothing here checks that a NoteType with this ID exists.
            modelNoteDetail.TypeID = typeID;
            modelNoteDetail.CreatorID = creatorID;
            modelNoteDetail.CreateDate = createDate;
            modelNoteDetail.UpdatorID = updatorID;
            modelNoteDetail.LastUpdate = lastUpdate;
            return modelNoteDetail;
        }

        #endregion

        #region Scalar Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 NoteDetailID
        {
            get
            {
                return _NoteDetailID;
            }
            set
            {
                // The key setter skips equal values, so the factory's default 0 raises no
                // notifications. A different key on a tracked entity in a state other than Added
                // is refused.
                if (_NoteDetailID != value)
                {
                    this.ReportPropertyChanging("NoteDetailID");
                    _NoteDetailID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("NoteDetailID");
                }
            }
        }
        private global::System.Int32 _NoteDetailID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 NoteID
        {
            get
            {
                return _NoteID;
            }
            set
            {
                this.ReportPropertyChanging("NoteID");
                // Reports a change on every assignment, even of the same value, so an attached
                // entity shows NoteID as modified.
                _NoteID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NoteID");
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
                // Null is rejected by the false argument, and an empty string is stored.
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
        public global::System.Int32 TypeID
        {
            get
            {
                return _TypeID;
            }
            set
            {
                this.ReportPropertyChanging("TypeID");
                // Updating this number does not itself load or replace the NoteType object exposed
                // below.
                _TypeID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TypeID");
            }
        }
        private global::System.Int32 _TypeID;
    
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
                // Required string stored as given, with no check that it names an existing
                // creator.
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
                // No ordering check against LastUpdate.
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
                // Required string: null is rejected with a ConstraintException.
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
                // Not stamped automatically. The caller sets it.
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
        [EdmRelationshipNavigationPropertyAttribute("EaModels", "ModelNoteDetails_NoteType", "NoteType")]
        public NoteType NoteType
        {
            get
            {
                // Returns null when no NoteType is related or the related one has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NoteType>("EaModels.ModelNoteDetails_NoteType", "NoteType").Value;
            }
            // Assigning Value sets or replaces the related NoteType, and null removes the link.
            // This goes through the same reference that NoteTypeReference returns.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NoteType>("EaModels.ModelNoteDetails_NoteType", "NoteType").Value = value;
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
                // Gives direct access to the EntityReference for Load, IsLoaded or EntityKey
                // without fetching the NoteType itself.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<NoteType>("EaModels.ModelNoteDetails_NoteType", "NoteType");
            }
            set
            {
                // Null is ignored. A non-null reference is connected through
                // InitializeRelatedReference, which lets a deserialized reference be attached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<NoteType>("EaModels.ModelNoteDetails_NoteType", "NoteType", value);
                }
            }
        }

        #endregion

    }
    
    #endregion
    
}
