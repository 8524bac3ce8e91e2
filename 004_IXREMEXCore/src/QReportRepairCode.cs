/*
 * Maps one row of the EaModels QReportRepairCode entity onto an Entity Framework EntityObject,
 * identified by the pair CallID plus RepairCodeID. The static factory fills every non-nullable
 * property through the public setters, so each value goes through the same change reporting and
 * null checks as a later edit. Each setter wraps its write in ReportPropertyChanging and
 * ReportPropertyChanged, which lets the object context's change tracker see the old and new value.
 * The two string properties pass false to SetValidValue, so a null there throws a
 * ConstraintException.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace IXREMEX.Core
{
    /// <summary>
    /// IsReference on the data contract makes a serializer write each instance once and refer back
    /// to it afterwards, so shared references and cycles survive serialization.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "EaModels", Name = "QReportRepairCode")]
    [DataContractAttribute(IsReference = true)]
    public class QReportRepairCode : EntityObject
    {
        #region Factory
        public static QReportRepairCode CreateQReportRepairCode(global::System.Int32 callID, global::System.Int32 repairCodeID, global::System.String repairCode, global::System.String repairCodeDescription)
        {
            // Example: CreateQReportRepairCode(5, 12, code, text) yields an entity whose key is
            // (5, 12). Passing null for either string throws at the matching setter, before the
            // object is returned.
            QReportRepairCode qReportRepairCode = new QReportRepairCode();
            qReportRepairCode.CallID = callID;
            qReportRepairCode.RepairCodeID = repairCodeID;
            qReportRepairCode.RepairCode = repairCode;
            qReportRepairCode.RepairCodeDescription = repairCodeDescription;
            return qReportRepairCode;
        }
        #endregion

        #region Primitive Properties
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Int32 CallID
        {
            get
            {
                return _CallID;
            }
            set
            {
                // Both key setters skip all work when the value is unchanged, so assigning the
                // same key raises no change events. The string setters have no such guard and
                // report every assignment, even of an equal value.
                if (_CallID != value)
                {
                    this.ReportPropertyChanging("CallID");
                    this._CallID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("CallID");
                }
            }
        }
        private global::System.Int32 _CallID;

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public global::System.Int32 RepairCodeID
        {
            get
            {
                return _RepairCodeID;
            }
            set
            {
                if (_RepairCodeID != value)
                {
                    this.ReportPropertyChanging("RepairCodeID");
                    this._RepairCodeID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("RepairCodeID");
                }
            }
        }
        private global::System.Int32 _RepairCodeID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.String RepairCode
        {
            get
            {
                return _RepairCode;
            }
            set
            {
                this.ReportPropertyChanging("RepairCode");
                this._RepairCode = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("RepairCode");
            }
        }
        private global::System.String _RepairCode;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public global::System.String RepairCodeDescription
        {
            get
            {
                return _RepairCodeDescription;
            }
            set
            {
                this.ReportPropertyChanging("RepairCodeDescription");
                this._RepairCodeDescription = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("RepairCodeDescription");
            }
        }
        private global::System.String _RepairCodeDescription;
        #endregion
    }
}
