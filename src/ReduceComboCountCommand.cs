/// <summary>
/// Lowers the combo by one and pushes it through SetCombo, never going below zero.
/// </summary>
public class ReduceComboCountCommand : Command.ICommand {
	
	[IoC.Inject]
	public ComboModel comboModel{private get; set;}
	
    public void Execute()
    {
		if(comboModel.currentComboAmount > 0)
		{
			comboModel.currentComboAmount--;
			comboModel.SetCombo(comboModel.currentComboAmount);
		}
    }
}
