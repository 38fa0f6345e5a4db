/// <summary>
/// Geofence categories with explicit values 0 to 3, declared in the global namespace.
/// </summary>
public enum GeofenceTypes
{
    Customs = 0,

    Refund = 1,

    Stores = 2,

    MobileValidation = 3
}
