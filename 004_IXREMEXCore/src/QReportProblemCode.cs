/*
 * Holds a problem code entry of a report as an Entity Framework entity, linking a CallID to a
 * ProblemCodeID; the two together form the composite key. The code text and its description are
 * required strings. Each setter wraps a SetValidValue assignment in partial hooks and
 * change-tracking notifications, and CreateQReportProblemCode fills all four properties through
 * them.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace IXREMEX.Core
{
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="QReportProblemCode")]
    public partial class QReportProblemCode : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new QReportProblemCode object.
        /// </summary>
        /// <param name="callID">Initial value of the CallID property.</param>
        /// <param name="problemCodeID">Initial value of the ProblemCodeID property.</param>
        /// <param name="problemCode">Initial value of the ProblemCode property.</param>
        /// <param name="problemCodeDescription">Initial value of the ProblemCodeDescription property.</param>
        public static QReportProblemCode CreateQReportProblemCode(global::System.Int32 callID, global::System.Int32 problemCodeID, global::System.String problemCode, global::System.String problemCodeDescription)
        {
            // Null for problemCode or problemCodeDescription throws from its setter after both key
            // fields have already been set on the new object, and nothing is returned.
            QReportProblemCode qReportProblemCode = new QReportProblemCode();
            qReportProblemCode.CallID = callID;
            qReportProblemCode.ProblemCodeID = problemCodeID;
            qReportProblemCode.ProblemCode = problemCode;
            qReportProblemCode.ProblemCodeDescription = problemCodeDescription;
            return qReportProblemCode;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// First part of the composite key: one CallID can appear on several rows as long as each
        /// has a different ProblemCodeID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallID
        {
            get
            {
                return _CallID;
            }
            set
            {
                // Writing the key value already held, such as 9 over 9, skips hooks and
                // notifications entirely.
                if (_CallID != value)
                {
                    OnCallIDChanging(value);
                    ReportPropertyChanging("CallID");
                    _CallID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallID");
                    OnCallIDChanged();
                }
            }
        }
        private global::System.Int32 _CallID;
        partial void OnCallIDChanging(global::System.Int32 value);
        partial void OnCallIDChanged();
    
        /// <summary>
        /// Second part of the composite key, guarded against unchanged writes in the same way as
        /// CallID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ProblemCodeID
        {
            get
            {
                return _ProblemCodeID;
            }
            set
            {
                if (_ProblemCodeID != value)
                {
                    OnProblemCodeIDChanging(value);
                    ReportPropertyChanging("ProblemCodeID");
                    _ProblemCodeID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ProblemCodeID");
                    OnProblemCodeIDChanged();
                }
            }
        }
        private global::System.Int32 _ProblemCodeID;
        partial void OnProblemCodeIDChanging(global::System.Int32 value);
        partial void OnProblemCodeIDChanged();
    
        /// <summary>
        /// Stored as text next to ProblemCodeID; setting one does not update the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ProblemCode
        {
            get
            {
                return _ProblemCode;
            }
            set
            {
                OnProblemCodeChanging(value);
                ReportPropertyChanging("ProblemCode");
                // With false, SetValidValue rejects null, matching IsNullable=false on the
                // attribute.
                _ProblemCode = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ProblemCode");
                OnProblemCodeChanged();
            }
        }
        private global::System.String _ProblemCode;
        partial void OnProblemCodeChanging(global::System.String value);
        partial void OnProblemCodeChanged();
    
        /// <summary>
        /// Required string; it is not derived from ProblemCode, and null throws the same way.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ProblemCodeDescription
        {
            get
            {
                return _ProblemCodeDescription;
            }
            set
            {
                OnProblemCodeDescriptionChanging(value);
                ReportPropertyChanging("ProblemCodeDescription");
                _ProblemCodeDescription = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ProblemCodeDescription");
                OnProblemCodeDescriptionChanged();
            }
        }
        private global::System.String _ProblemCodeDescription;
        partial void OnProblemCodeDescriptionChanging(global::System.String value);
        partial void OnProblemCodeDescriptionChanged();

        #endregion

    }
}
