/// <summary>
/// Kinds of enemy projectile, including boss variants; None is 0, so a default value of this type
/// is None.
/// </summary>
public enum EnemyProjectileType
{
    None,
    CurvingRock,
    Coconut,
    Banana,
    CannonBoss,
    CoconutBossLeft,
    CoconutBossMiddle,
    CoconutBossRight,
    Rebound,
    Pineapple,
    Orange,
    KrakenBoss,
    KrakenBossLeft,
    KrakenBossMiddle,
    KrakenBossRight,
    Snow
}
