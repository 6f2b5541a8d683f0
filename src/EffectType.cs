/// <summary>
/// Lists every visual effect the game can request, from hits and explosions to power-up, weather
/// and boss effects. Values are ordinals in declaration order, so BarrelHit is 0 and the default,
/// while Unknown comes last.
/// </summary>
public enum EffectType {
	BarrelHit,
	BombPowerUpExplosion,
	SmokeTrail,
	EnemyHit,
	EnemyDisappear,
	EnemyMageChangePosition,
	ExplodingBarrel,
	CoinPickUpEffect,
	RockHitEffect,
	StaticDoubleHitEffect,
	TikiChangePoofEffect,
	ComboFirework,
	ProjectileTornado,
	PowerUpEffect,
	CannonSmoke,
	CactusHit,
	TikiTotemSpikeHit,
	PlayerCharacterCutlassSlash,
	CoconutExplodeLeft,
	CoconutExplodeRight,
	BananaExplodingLeft,
	BananaExplodingRight,
	OneHitExplode,
	EnemyProjectileHit,
	AreaSkipEffect,
	BossDefeatEffect,
	CannonBossBarrelHitEffect,
	SlowDownEffect,
	LightningBoltEffect,
	ClearAreaEffect,
	PineappleTop,
	PineappleBottom,
	OrangeLeft,
	OrangeRight,
	SnowBallHitEffect,
	BossHit,
	BossMiss,
	Unknown
}
