/*
 * Numbered from 1: PickUp is 1, ShipToCustomer 2, ShipToTechnician 3.
 */
namespace IXREMEX.UI.EnumTypes
{
    public enum DeliveryMethod {
        PickUp = 1,
        ShipToCustomer,
        ShipToTechnician
    }
}
