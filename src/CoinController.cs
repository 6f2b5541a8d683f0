/*
 * Wires coin handling to Messenger events: once injection finishes, OnInject builds one instance
 * of each coin command and subscribes it. Commands that need an argument are kept in fields and
 * fed by small handlers that set the argument and then call Execute, so one instance is reused for
 * every event. Commands without arguments subscribe their Execute directly. The end-of-area coin
 * takes two steps: END_AREA_MOVEMENT stores its description, and CLEAN_UP_AREA later spawns it by
 * broadcasting CREATE_COIN back into this class.
 */
using UnityEngine;

public class CoinController : IoC.IInitialize {
    
    private CreateCoinCommand createCoinCommand;
    private CoinToCreateCommand coinToCreateCommand;
    private CoinTouchedCommand coinTouchedCommand;
    private CoinDestoryedCommand coinDestoryedCommand;
    private IncreaseUserCoinCommand increaseUserCoinCommand;

    private Command.ICommand createAreaEndCoinCommand;

    public CoinController()
    {
    }
	
	[IoC.Inject]
	public Command.ICommandFactory commandFactory{private get; set;}

	/// <summary>
	/// Runs after injection. commandFactory must already be set, because BuildCommands calls Build
	/// on it for every command.
	/// </summary>
	public void OnInject()
	{
		BuildCommands();
	}

	private void BuildCommands()
	{
		createCoinCommand = commandFactory.Build<CreateCoinCommand>();
		// CreateAreaEndCoinCommand also broadcasts CREATE_COIN, so the end-of-area coin arrives
		// through this same handler.
		Messenger.AddListener<CoinToCreate>("CREATE_COIN", CreateCoin);	
		
		coinToCreateCommand = commandFactory.Build<CoinToCreateCommand>();
		Messenger.AddListener<Vector3>("COIN_TO_CREATE", CoinToCreate);
		
		coinTouchedCommand = commandFactory.Build<CoinTouchedCommand>();
		Messenger.AddListener<TouchedObject>("OBJECT_TOUCHED", CoinHasBeenTouched);
		
		Command.ICommand removeCoinsInPreviousAreaCommand = commandFactory.Build<RemoveCoinsInPreviousAreaCommand>();
		Messenger.AddListener("REMOVE_ALL_ACTORS", removeCoinsInPreviousAreaCommand.Execute);
		
		Command.ICommand removeCoinsInAreaCommand = commandFactory.Build<RemoveCoinsInAreaCommand>();
		Messenger.AddListener("REMOVE_COINS_IN_CURRENT_AREA", removeCoinsInAreaCommand.Execute);
		
		coinDestoryedCommand = commandFactory.Build<CoinDestoryedCommand>();
		Messenger.AddListener<GameObject, string>("COIN_DESTROYED", CoinDestroyed);
		
		increaseUserCoinCommand = commandFactory.Build<IncreaseUserCoinCommand>();
		Messenger.AddListener<int>("INCREASE_COIN_AMOUNT", IncreaseUserCoin);
		
		Command.ICommand preloadAreaEndCoinCommand = commandFactory.Build<PreloadAreaEndCoinCommand>();
		Messenger.AddListener("END_AREA_MOVEMENT", preloadAreaEndCoinCommand.Execute);
		
		createAreaEndCoinCommand = commandFactory.Build<CreateAreaEndCoinCommand>();
		Messenger.AddListener<AllowDropCoins>("CLEAN_UP_AREA", CreateAreaEndCoin);
		
		Command.ICommand resetSessionCoinCommand = commandFactory.Build<ResetSessionCoinsCommand>();
		Messenger.AddListener("GENERATE_INTRO_AREA", resetSessionCoinCommand.Execute);
	}

	private void CreateCoin(CoinToCreate coinToCreate)
	{
		// The shared command instance is overwritten on each event, so the argument is set just
		// before Execute within the same call.
		createCoinCommand.coinToCreate = coinToCreate;
		createCoinCommand.Execute();
	}

	private void CoinToCreate(Vector3 pos)
	{
		coinToCreateCommand.position = pos;
		coinToCreateCommand.Execute();
	}
	
	private void CoinHasBeenTouched(TouchedObject touchedObject)
	{
		coinTouchedCommand.touchedObj = touchedObject.objectHit;
		coinTouchedCommand.Execute();
	}
	
	private void CoinDestroyed(GameObject touchedObj, string name)
	{
		coinDestoryedCommand.touchedObj = touchedObj;
		coinDestoryedCommand.name = name;
		coinDestoryedCommand.Execute();
	}
	
	private void IncreaseUserCoin(int value)
	{
		increaseUserCoinCommand.coinValue = value;
		increaseUserCoinCommand.Execute();
	}
	
	private void CreateAreaEndCoin(AllowDropCoins allowDropCoins)
	{
		// Only FALSE triggers the spawn; any other value leaves the area without an end coin. The
		// command applies its own checks before broadcasting.
		if(allowDropCoins == AllowDropCoins.FALSE)
			createAreaEndCoinCommand.Execute();
	}
}
