using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace IXREMEX.Core
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="ReportLaborInterruption")]
    public class ReportLaborInterruption : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ReportLaborInterruption object.
        /// </summary>
        /// <param name="reportID">Initial value of the ReportID property.</param>
        /// <param name="laborDetailID">Initial value of the LaborDetailID property.</param>
        /// <param name="detailID">Initial value of the DetailID property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="interruptCodeID">Initial value of the InterruptCodeID property.</param>
        /// <param name="hours">Initial value of the Hours property.</param>
        /// <param name="interruptCode">Initial value of the InterruptCode property.</param>
        /// <param name="interruptCodeDescription">Initial value of the InterruptCodeDescription property.</param>
        public static ReportLaborInterruption CreateReportLaborInterruption(global::System.Int32 reportID, global::System.Int32 laborDetailID, global::System.Int32 detailID, global::System.String description, global::System.Int32 interruptCodeID, global::System.Decimal hours, global::System.String interruptCode, global::System.String interruptCodeDescription)
        {
            ReportLaborInterruption reportLaborInterruption = new ReportLaborInterruption();
            reportLaborInterruption.ReportID = reportID;
            reportLaborInterruption.LaborDetailID = laborDetailID;
            reportLaborInterruption.DetailID = detailID;
            reportLaborInterruption.Description = description;
            reportLaborInterruption.InterruptCodeID = interruptCodeID;
            reportLaborInterruption.Hours = hours;
            reportLaborInterruption.InterruptCode = interruptCode;
            reportLaborInterruption.InterruptCodeDescription = interruptCodeDescription;
            return reportLaborInterruption;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 ReportID
        {
            get
            {
                return _ReportID;
            }
            set
            {
                if (_ReportID != value)
                {
                    ReportPropertyChanging("ReportID");
                    _ReportID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ReportID");
                }
            }
        }
        private global::System.Int32 _ReportID;


        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 LaborDetailID
        {
            get
            {
                return _LaborDetailID;
            }
            set
            {
                if (_LaborDetailID != value)
                {
                    ReportPropertyChanging("LaborDetailID");
                    _LaborDetailID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LaborDetailID");
                }
            }
        }
        private global::System.Int32 _LaborDetailID;


        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 DetailID
        {
            get
            {
                return _DetailID;
            }
            set
            {
                if (_DetailID != value)
                {
                    ReportPropertyChanging("DetailID");
                    _DetailID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DetailID");
                }
            }
        }
        private global::System.Int32 _DetailID;


        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;


        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 InterruptCodeID
        {
            get
            {
                return _InterruptCodeID;
            }
            set
            {
                ReportPropertyChanging("InterruptCodeID");
                _InterruptCodeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InterruptCodeID");
            }
        }
        private global::System.Int32 _InterruptCodeID;


        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal Hours
        {
            get
            {
                return _Hours;
            }
            set
            {
                ReportPropertyChanging("Hours");
                _Hours = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Hours");
            }
        }
        private global::System.Decimal _Hours;


        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String InterruptCode
        {
            get
            {
                return _InterruptCode;
            }
            set
            {
                ReportPropertyChanging("InterruptCode");
                _InterruptCode = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("InterruptCode");
            }
        }
        private global::System.String _InterruptCode;


        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.String InterruptCodeDescription
        {
            get
            {
                return _InterruptCodeDescription;
            }
            set
            {
                ReportPropertyChanging("InterruptCodeDescription");
                _InterruptCodeDescription = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("InterruptCodeDescription");
            }
        }
        private global::System.String _InterruptCodeDescription;

        #endregion
    }
}
