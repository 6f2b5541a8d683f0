/*
 * Adds one to the model's combo count and pushes the new value through SetCombo.
 */
using UnityEngine;

public class ComboCountCommand : Command.ICommand {
	
	[IoC.Inject]
	public ComboModel comboModel{private get; set;}
	
    public void Execute()
    {
		comboModel.currentComboAmount++;
		comboModel.SetCombo(comboModel.currentComboAmount);
    }
}
