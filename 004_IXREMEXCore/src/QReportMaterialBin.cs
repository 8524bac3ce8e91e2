/*
 * Holds a warehouse bin record for a report material line as an Entity Framework entity: it stores
 * a WarehouseID, BinID and decimal Quantity against a CallID and DetailID, and is identified by
 * its own CallMaterialBinID key. Each setter wraps a SetValidValue assignment in partial hooks and
 * change-tracking notifications, and CreateQReportMaterialBin fills all six properties through
 * those setters. The class declares no navigation properties.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace IXREMEX.Core
{
    [DataContract(IsReference = true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="EaModels", Name="QReportMaterialBin")]
    public partial class QReportMaterialBin : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new QReportMaterialBin object.
        /// </summary>
        /// <param name="callID">Initial value of the CallID property.</param>
        /// <param name="detailID">Initial value of the DetailID property.</param>
        /// <param name="warehouseID">Initial value of the WarehouseID property.</param>
        /// <param name="binID">Initial value of the BinID property.</param>
        /// <param name="quantity">Initial value of the Quantity property.</param>
        /// <param name="callMaterialBinID">Initial value of the CallMaterialBinID property.</param>
        public static QReportMaterialBin CreateQReportMaterialBin(global::System.Int32 callID, global::System.Int32 detailID, global::System.Int32 warehouseID, global::System.Int32 binID, global::System.Decimal quantity, global::System.Int32 callMaterialBinID)
        {
            // Every property is a parameter here; a callMaterialBinID of 0 equals the initial
            // field, so the guarded key setter raises nothing for it.
            QReportMaterialBin qReportMaterialBin = new QReportMaterialBin();
            qReportMaterialBin.CallID = callID;
            qReportMaterialBin.DetailID = detailID;
            qReportMaterialBin.WarehouseID = warehouseID;
            qReportMaterialBin.BinID = binID;
            qReportMaterialBin.Quantity = quantity;
            qReportMaterialBin.CallMaterialBinID = callMaterialBinID;
            return qReportMaterialBin;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Unlike in QReportMaterial, CallID is not a key here, so its setter has no equality guard
        /// and reports a change even when 7 is written over 7.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallID
        {
            get
            {
                return _CallID;
            }
            set
            {
                OnCallIDChanging(value);
                ReportPropertyChanging("CallID");
                _CallID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallID");
                OnCallIDChanged();
            }
        }
        private global::System.Int32 _CallID;
        partial void OnCallIDChanging(global::System.Int32 value);
        partial void OnCallIDChanged();
    
        /// <summary>
        /// Same name and type as a key of QReportMaterial, but no navigation property here links
        /// the two.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DetailID
        {
            get
            {
                return _DetailID;
            }
            set
            {
                OnDetailIDChanging(value);
                ReportPropertyChanging("DetailID");
                _DetailID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DetailID");
                OnDetailIDChanged();
            }
        }
        private global::System.Int32 _DetailID;
        partial void OnDetailIDChanging(global::System.Int32 value);
        partial void OnDetailIDChanged();
    
        /// <summary>
        /// Plain int ids; no check ties BinID to WarehouseID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 WarehouseID
        {
            get
            {
                return _WarehouseID;
            }
            set
            {
                OnWarehouseIDChanging(value);
                ReportPropertyChanging("WarehouseID");
                _WarehouseID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WarehouseID");
                OnWarehouseIDChanged();
            }
        }
        private global::System.Int32 _WarehouseID;
        partial void OnWarehouseIDChanging(global::System.Int32 value);
        partial void OnWarehouseIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 BinID
        {
            get
            {
                return _BinID;
            }
            set
            {
                OnBinIDChanging(value);
                ReportPropertyChanging("BinID");
                _BinID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BinID");
                OnBinIDChanged();
            }
        }
        private global::System.Int32 _BinID;
        partial void OnBinIDChanging(global::System.Int32 value);
        partial void OnBinIDChanged();
    
        /// <summary>
        /// Decimal quantity stored as given; the setter checks no bound.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                OnQuantityChanging(value);
                ReportPropertyChanging("Quantity");
                _Quantity = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Quantity");
                OnQuantityChanged();
            }
        }
        private global::System.Decimal _Quantity;
        partial void OnQuantityChanging(global::System.Decimal value);
        partial void OnQuantityChanged();
    
        /// <summary>
        /// Sole entity key: a row is identified by this value alone, not by CallID or DetailID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallMaterialBinID
        {
            get
            {
                return _CallMaterialBinID;
            }
            set
            {
                // Assigning the current key value, such as 4 over 4, returns before any hook or
                // notification.
                if (_CallMaterialBinID != value)
                {
                    OnCallMaterialBinIDChanging(value);
                    ReportPropertyChanging("CallMaterialBinID");
                    _CallMaterialBinID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallMaterialBinID");
                    OnCallMaterialBinIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field; writing it directly bypasses the change notifications.
        /// </summary>
        private global::System.Int32 _CallMaterialBinID;
        partial void OnCallMaterialBinIDChanging(global::System.Int32 value);
        partial void OnCallMaterialBinIDChanged();

        #endregion

    }
}
