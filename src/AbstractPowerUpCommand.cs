/*
 * Times one active power-up against game time, leaving out the spans when the generated area is
 * moving. Execute asks the subclass for the length through SetTime, resets the timer state,
 * listens for upgrade changes and announces the start. The owner must then call Update every
 * frame. Update adds up paused time while the area moves and calls TimeUpdate otherwise.
 * TimeUpdate raises a one-time ending-soon warning and calls FinishPowerUp once the length is
 * reached.
 */
using UnityEngine;
using Command;
using IoC;

public abstract class AbstractPowerUpCommand : ICommand, ICommandUpdate
{
	[Inject]
	public PowerUpModel model { protected get; set;}
	
	[Inject]
	public PowerUpUpgradeModel powerUpUpgradeModel { protected get; set; }
	
	[Inject]
	public IGenerateAreaModel generateAreaModel { protected get; set; }
	
	/// <summary>
	/// The ending-soon warning fires once, when fewer than this many seconds remain.
	/// </summary>
	private const int POWER_UP_ENDING_VALUE = 3;	
	protected float startTime;
	protected float pauseTime;
	protected float totalPaused;
	private float timeTakenPaused;
	/// <summary>
	/// Set in the counting branch and cleared in the paused branch, so each switch between the two
	/// is handled only once.
	/// </summary>
	private bool justPaused;
	
	private bool run;
	private bool endingSoon;
	
	
	protected AbstractPowerUpCommand(){}
	
	public virtual void Execute()
	{
		// Runs first so powerUpLengthInSeconds is set before any Update compares against it.
		SetTime();
		
		this.startTime = Time.time;
		this.pauseTime = Time.time;
		this.totalPaused = 0;
		this.timeTakenPaused = 0; 
		this.justPaused = false;
		this.model.timeTaken = 0;
		this.run = true;
		this.endingSoon = false;
		
		// Handles when the timer may change while the power up is running
		Messenger.AddListener<PowerUp>(Messages.POWER_UP_UPGRADE_UPDATED, UpdateTime);
		
		Messenger.Broadcast<AudioType>(Messages.PLAY_AUDIO, AudioType.PowerUpStart);
		Messenger.Broadcast<EffectType>(Messages.PLAY_LOOPING_EFFECT_ON_PLAYER, EffectType.PowerUpEffect);
		Messenger.Broadcast(Messages.POWER_UP_ACTIVATE);
	}
	
	// When the time needs changing during the course of running this power up
	private void UpdateTime(PowerUp powerUp)
	{
		SetTime();
	}
	
	public void Update()
	{
		if(this.run)
		{		
			// The clock counts only while the area is still. Once the ending-soon warning has
			// fired, it keeps counting even while the area moves.
			if(!generateAreaModel.movingArea || this.endingSoon)
			{
				if(!this.justPaused)
				{
					this.justPaused = true;
					// Adds the pause that just ended, once per pause. Example: start at 0 with the
					// area moving from 5 to 8, so 3 is added, and at 10 timeTaken is 10 - 0 - 3 =
					// 7.
					this.totalPaused += this.timeTakenPaused;
				}
				
				TimeUpdate();
			}
			else
			{
				if(this.justPaused)
				{
					// The first moving frame marks where this pause began.
					this.pauseTime = Time.time;
					this.justPaused = false;
				}
				this.timeTakenPaused = Time.time - this.pauseTime;
			}
		}
	}
	
	protected virtual void TimeUpdate()
	{
		model.timeTaken = Time.time - this.startTime - totalPaused;
		
		// There is no early return here, so the ending-soon check below can still run on the
		// finishing frame.
		if(model.timeTaken >= model.powerUpLengthInSeconds)
		{
			FinishPowerUp();
		}
		
		// sound to say power up ending soon
		if(model.powerUpLengthInSeconds - model.timeTaken < POWER_UP_ENDING_VALUE && !this.endingSoon)
		{
			Messenger.Broadcast(Messages.POWER_UP_ENDING_SOON);
			Messenger.Broadcast<AudioType>(Messages.PLAY_AUDIO, AudioType.PowerUpCountDown);
			this.endingSoon = true;
		}
	}
	
	protected virtual void FinishPowerUp()
	{
		this.run = false;
		
		Messenger.Broadcast<AudioType>(Messages.PLAY_AUDIO, AudioType.PowerUpEnd);
		
		// The listener is removed only when the message still has an entry in the event table.
		if(Messenger.eventTable.ContainsKey(Messages.POWER_UP_UPGRADE_UPDATED))
		{
			Messenger.RemoveListener<PowerUp>(Messages.POWER_UP_UPGRADE_UPDATED, UpdateTime);
		}
		
		Messenger.Broadcast<EffectType>(Messages.STOP_LOOPING_EFFECT, EffectType.PowerUpEffect);
		Messenger.Broadcast(Messages.POWER_UP_DEACTIVATE);
	}
	
	/// <summary>
	/// Subclasses set model.powerUpLengthInSeconds here. It is called from Execute and again on
	/// each POWER_UP_UPGRADE_UPDATED while the listener is attached.
	/// </summary>
	protected abstract void SetTime();
}
