/*
 * Handles a touched object. When it is a tracked enemy projectile and no combo is running, the
 * command destroys the projectile, turns the player toward it, plays the slash animation and
 * untracks it if allowed. It then blocks touch for 0.1 seconds, after which touch is re-enabled
 * and the area-complete check is broadcast.
 */
using System.Collections;
using Command;
using IoC;
using UnityEngine;

public class DestroyEnemyProjectileCommand : ICommand
{
	[Inject]
	public TouchManager touchManager { private get; set; }

	[Inject]
	public EnemyProjectilesModel model { private get; set;}

	[Inject]
	public ComboModel comboModel { private get; set; }

	public GameObject enemyProjectileObj { private get; set; }

	public void Execute()
	{
		if(model.IsEnemyProjectile(enemyProjectileObj) && enemyProjectileObj.gameObject != null && comboModel.GetComboAmount() == 0)
		{
			IEnemyProjectile projectile = enemyProjectileObj.GetComponent(typeof(IEnemyProjectile)) as IEnemyProjectile;
			projectile.EnemyProjectileDestroyed(clearAll: false);
			PlayerLookAtProjectile(enemyProjectileObj.transform.position);
			Messenger.Broadcast(MessengerEvents.PLAYER_ANIMATION, PlayerAnimation.GameSlash);

			// A projectile that reports it cannot be destroyed yet stays in the model, so a later
			// touch can hit it again.
			if(projectile.CanBeDestroyed())
			{
				model.RemoveProjectile(enemyProjectileObj);
			}

			touchManager.allowTouch = false;
			Coroutiner.StartCoroutine(AllowTouch());
		}
	}

	private void PlayerLookAtProjectile(UnityEngine.Vector3 pos)
	{
		Messenger.Broadcast(MessengerEvents.PLAYER_LOOK_AT_PROJECTILE, pos);
	}

	private IEnumerator AllowTouch()
	{
		yield return new WaitForSeconds(.1f);
		
		touchManager.allowTouch = true;
		Messenger.Broadcast(MessengerEvents.CHECK_IF_AREA_COMPLETE);
	}
}
