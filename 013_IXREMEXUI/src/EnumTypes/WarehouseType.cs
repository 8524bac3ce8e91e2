/*
 * Nine warehouse kinds numbered 1 through 9, so zero names none.
 */
namespace IXREMEX.UI.EnumTypes
{
	public enum WarehouseType
	{
		CompanySite = 1,
		CustomerSite = 2,
		Technician = 3,
		SalesRep = 4,
		Other = 5,
		DropShip = 6,
		FixedAsset = 7,
		Returns = 8,
		RtvReturns = 9
	}
}
