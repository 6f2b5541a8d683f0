using UnityEngine;

namespace KrakenBoss
{
	/// <summary>
	/// Second phase: three rounds three seconds apart, and two hits in a row.
	/// </summary>
	public class KrakenBossStateTwo : KrakenBossStateOne
	{
		public KrakenBossStateTwo()
		{
			hitAmount = 2;
			rounds = 3;
			fireTime = 3f;
		}

		public override void Init(GameObject gameObject, KrakenBossModel krakenBossModel)
		{
			Messenger.Broadcast("PLAY_AUDIO", AudioType.CannonBossLife1);
			base.Init(gameObject, krakenBossModel);
		}
	}
}
