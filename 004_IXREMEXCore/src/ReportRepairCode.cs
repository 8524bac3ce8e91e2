/*
 * Defines an Entity Framework entity that pairs a report with a repair code, keyed on both IDs
 * together, and carries the code text and its description as required strings. The static factory
 * fills every property. Each setter brackets its field write with change-tracking calls so the
 * object context and any listeners learn of the edit. DataContract reference tracking and
 * [Serializable] let the object pass through DataContract or binary serialization.
 */
namespace IXREMEX.Core
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="ReportRepairCode")]
    public class ReportRepairCode : EntityObject
    {
        /// <summary>
        /// Builds an unattached instance with all four required values set. A null repairCode or
        /// repairCodeDescription makes the matching setter throw, since those strings are declared
        /// non-nullable.
        /// </summary>
        public static ReportRepairCode CreateReportRepairCode(int reportID, int repairCodeID, string repairCode, string repairCodeDescription)
        {
            ReportRepairCode reportRepairCode = new ReportRepairCode();
            reportRepairCode.ReportID = reportID;
            reportRepairCode.RepairCodeID = repairCodeID;
            reportRepairCode.RepairCode = repairCode;
            reportRepairCode.RepairCodeDescription = repairCodeDescription;
            return reportRepairCode;
        }
        private int _ReportID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ReportID
        {
            get
            {
                return this._ReportID;
            }
            set
            {
                // The key setter only reports a change when the value differs. Assigning the same
                // ID, as the factory or a deserializer may, causes no notification, while the
                // change tracker rejects a changed key on an entity the context is tracking.
                if (this._ReportID != value)
                {
                    // Changing is reported before the write so the tracker can still read the old
                    // value; Changed afterwards marks the property modified.
                    this.ReportPropertyChanging("ReportID");
                    this._ReportID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ReportID");
                }
            }
        }

        private int _RepairCodeID;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int RepairCodeID
        {
            get
            {
                return this._RepairCodeID;
            }
            set
            {
                if (this._RepairCodeID != value)
                {
                    this.ReportPropertyChanging("RepairCodeID");
                    this._RepairCodeID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("RepairCodeID");
                }
            }
        }

        private string _RepairCode;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string RepairCode
        {
            get
            {
                return this._RepairCode;
            }
            set
            {
                // Unlike the key setters, this one has no equality check, so even assigning the
                // same string raises both notifications.
                this.ReportPropertyChanging("RepairCode");
                // The false argument makes a null value throw instead of being stored.
                this._RepairCode = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("RepairCode");
            }
        }

        private string _RepairCodeDescription;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string RepairCodeDescription
        {
            get
            {
                return this._RepairCodeDescription;
            }
            set
            {
                this.ReportPropertyChanging("RepairCodeDescription");
                this._RepairCodeDescription = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("RepairCodeDescription");
            }
        }
    }
}
