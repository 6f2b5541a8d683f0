using UnityEngine;

namespace KrakenBoss
{
	/// <summary>
	/// Third phase: four rounds two seconds apart, and three hits in a row.
	/// </summary>
	public class KrakenBossStateThree : KrakenBossStateOne
	{
		public KrakenBossStateThree()
		{
			hitAmount = 3;
			rounds = 4;
			fireTime = 2f;
		}

		public override void Init(GameObject gameObject, KrakenBossModel krakenBossModel)
		{
			Messenger.Broadcast("PLAY_AUDIO", AudioType.CannonBossLife2);
			base.Init(gameObject, krakenBossModel);
		}
	}
}
