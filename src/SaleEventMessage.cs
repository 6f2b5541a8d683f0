/// <summary>
/// Names the three string messages for sale-event data: loaded, sorted, and removal of owned
/// entries.
/// </summary>
public class SaleEventMessage
{
    public const string SALE_EVENTS_DATA_LOADED = "SALE_EVENTS_DATA_LOADED";
    public const string SALE_EVENTS_DATA_SORTED = "SALE_EVENTS_DATA_SORTED";
    public const string DELETE_OWNED_SALE_EVENTS_DATA = "DELETE_OWNED_SALE_EVENTS_DATA";
}
