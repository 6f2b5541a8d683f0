/*
 * Once Execute arms it, throws the projectiles queued in PlayerProjectileModel through the
 * projectile factory, spaced across Update calls.
 */
using IoC;
using UnityEngine;

public class FireProjectileCommand : Command.ICommand
{
  [IoC.Inject] public IPlayerProjectileFactory playerProjectileFactory {private get; set;} 
  [IoC.Inject] public PlayerProjectileModel model {private get; set;} 
	
	private const int DELAY_AMOUNT = 4;
	
	private bool throwProjectile;
	private int delay;

	public void Execute()
	{
		throwProjectile = true;
	}

	/// <summary>
	/// Called once per tick. After a throw, delay starts at 4 and counts down, so the next throw
	/// comes four Updates later. An empty queue disarms the command and clears the delay, so the
	/// next arming throws at once.
	/// </summary>
	public void Update()
	{
		if(delay > 0)
			delay--;

		if(throwProjectile)
			if(!model.ThrowProjectilesEmpty())
			{
				if(delay == 0)
				{
					Throw();
					delay = DELAY_AMOUNT;
				}
			}
			else
			{
				throwProjectile = false;
				delay = 0;
			}
		}

	private void Throw()
	{
		PlayerProjectileThrown playerProjectileThrown = model.GetThrowProjectile();
		playerProjectileFactory.Create( playerProjectileThrown );
		model.RemoveThrowProjectile( playerProjectileThrown );
	}
}
