namespace IXREMEX.Core.Enums
{
    /// <summary>
    /// Document categories; the names match the "Doc..." image keys of App (Others uses
    /// DocOtrasPolizas) and the resource keys of the page titles.
    /// </summary>
    public enum DocumentTypeEnum
    {
        DNI,
        CarnetConducir,
        FichaVehiculo,
        PermisoCirculacion,
        ImpuestoCirculacion,
        TarjetaSanitaria,
        FacturasReparacion,
        ManualInstruccion,
        Others
    }
}
