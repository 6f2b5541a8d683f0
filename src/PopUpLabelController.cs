/*
 * Wires the in-game pop-up text commands to messenger events once injection finishes. It first
 * runs CreatePopUpLabelsCommand to fill the label pool. It then builds and keeps one instance of
 * each pop-up command, so every event reuses that instance after setting its input properties.
 * Score, countdown, start countdown, tutorial-complete and combo events each route to their
 * command.
 */
using UnityEngine;

public class PopUpLabelController : IoC.IInitialize
{
	/// <summary>
	/// Single instances reused for every event, so state set before one call is still there at the
	/// next.
	/// </summary>
	private ScoreOverActorCommand       scoreOverActorCommand;
	private CountDownCommand            countDownCommand;
	private TutorialCompletePopUpCommand	tutorialComplete;
	private ComboPopUpCommand		  	comboPopUpCommand;
	
	[IoC.Inject] public Command.ICommandFactory commandFactory { private get; set; }
	
	public void OnInject()
	{
		BuildCommands();
	}
	
	void BuildCommands()
	{
		Command.ICommand createLabelsCommand = commandFactory.Build<CreatePopUpLabelsCommand>();
        createLabelsCommand.Execute();

		scoreOverActorCommand = commandFactory.Build<ScoreOverActorCommand>();
		Messenger.AddListener<AddScore>(Messages.ScoreCommands.ADD_SCORE, DisplayLabelInGame);

		countDownCommand = commandFactory.Build<CountDownCommand>();
		Messenger.AddListener(Messages.InGamePopUpCommands.START_COUNTDOWN, CountDown);
		Messenger.AddListener(Messages.START_GAME_COUNTDOWN, StartGameCountDown);

		tutorialComplete = commandFactory.Build<TutorialCompletePopUpCommand>();
		Messenger.AddListener("TUTORIAL_COMPLETED", tutorialComplete.Execute);
		
		comboPopUpCommand = commandFactory.Build<ComboPopUpCommand>();
		Messenger.AddListener<int>(Messages.ComboCommands.SUCCESSFUL_COMBO, DisplayCombo);
    }

	/// <summary>
	/// The run's start countdown: a higher position and a shorter hold than the resume countdown.
	/// </summary>
	void StartGameCountDown()
	{
		countDownCommand.height = -Screen.height/4;
		countDownCommand.speed = 0.15f;
		countDownCommand.Execute();
	}

	/// <summary>
	/// Resume countdown placed at mid-screen with each number held 0.25 s. For example, y = -960 on
	/// a 1920-pixel-high screen.
	/// </summary>
	void CountDown()
	{
		countDownCommand.height = -Screen.height/2;
		countDownCommand.speed = 0.25f;
		countDownCommand.Execute();
	}

	void DisplayLabelInGame(AddScore addScore)
	{
		scoreOverActorCommand.addScore = addScore;
		scoreOverActorCommand.Execute();
	}
	
	void DisplayCombo(int comboAmount)
	{		
		comboPopUpCommand.comboAmount = comboAmount;
		comboPopUpCommand.Execute();
	}
}
