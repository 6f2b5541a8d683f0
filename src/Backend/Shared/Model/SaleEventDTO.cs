/*
 * Wraps the list of sale events that arrives in the bulk init reply and is broadcast as
 * SALE_EVENTS_DATA_LOADED.
 */
using System.Collections.Generic;

namespace Backend.Shared.Model
{
    public class SaleEventDTO
    {
        public SaleEventDTO()
        {
            
        }

        public SaleEventDTO(List<SaleEvent> saleEvents)
        {
            this.saleEvents = saleEvents;
        }

        public List<SaleEvent> saleEvents { get; set;}
    }
}
