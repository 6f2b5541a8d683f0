/*
 * Wires up the sale-event commands on injection. Each SALE_EVENTS_DATA_LOADED hands its DTO to the
 * one stored SortSaleEventsCommand and runs it. That command's two broadcasts then reach
 * DeleteOwnedSaleEventsCommand and TrialItemsCommand, in that order. ExpiredSaleEventTrialCommand
 * is run once right away rather than on an event.
 */
using IoC;

public class SaleEventsController : IInitialize
{
    [Inject] public Command.ICommandFactory commandFactory { private get; set; }
    [Inject] public SceneModel sceneModel { private get; set; }

    private SortSaleEventsCommand sortSaleEventsCommand;

    public void OnInject()
    {
        BuildCommands();
    }

    private void BuildCommands()
    {
        sortSaleEventsCommand = commandFactory.Build<SortSaleEventsCommand>();
        Messenger.AddListener<Backend.Shared.Model.SaleEventDTO>(Events.SALE_EVENTS_DATA_LOADED, SaleEventData);

        Command.ICommand sortTrial = commandFactory.Build<TrialItemsCommand>();
        Messenger.AddListener(Events.SALE_EVENTS_DATA_SORTED, sortTrial.Execute);
        
        Command.ICommand deleteSaleEvents = commandFactory.Build<DeleteOwnedSaleEventsCommand>();
        Messenger.AddListener(Events.DELETE_OWNED_SALE_EVENTS_DATA, deleteSaleEvents.Execute);
        
        Command.ICommand expiredTrialEvent = commandFactory.Build<ExpiredSaleEventTrialCommand>();
        expiredTrialEvent.Execute();
    }
    
    private void SaleEventData (Backend.Shared.Model.SaleEventDTO saleEventDTO)
    {
    	// The DTO must be set before Execute, since SetSaleData reads it.
    	sortSaleEventsCommand.saleEventDTO = saleEventDTO; 
    	sortSaleEventsCommand.Execute();
    }
}
