/*
 * Subscribes the combo commands to Messenger once injection completes: COMBO_COUNT raises the
 * combo, REDUCE_COMBO_COUNT lowers it, and TOUCH_ENDED reports and resets it. The int carried by
 * COMBO_COUNT is not passed on; the command simply adds one.
 */
using UnityEngine;

public class ComboController : IoC.IInitialize {

    private Command.ICommand comboCountCommand;

    public ComboController()
    {
    }
	
	[IoC.Inject]
	public Command.ICommandFactory commandFactory{private get; set;}
	
	[IoC.Inject]
	public ComboModel model{private get; set;}

	public void OnInject()
	{
		BuildCommands();
	}
	
	private void BuildCommands()
	{
		comboCountCommand = commandFactory.Build<ComboCountCommand>();
		Messenger.AddListener<int>("COMBO_COUNT", ComboCount);
		
		Command.ICommand reduceComboCountCommand = commandFactory.Build<ReduceComboCountCommand>();
		Messenger.AddListener("REDUCE_COMBO_COUNT", reduceComboCountCommand.Execute);
		
		Command.ICommand comboHandlerCommand = commandFactory.Build<ComboHandlerCommand>();
		Messenger.AddListener("TOUCH_ENDED", comboHandlerCommand.Execute);
	}
	
	private void ComboCount(int combo)
	{
		comboCountCommand.Execute();
	}
}
