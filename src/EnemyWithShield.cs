/// <summary>
/// The shielded enemy that throws nothing: it changes between its shield and its exposed form as the
/// throwing one does.
/// </summary>
public class EnemyWithShield : EnemyWithShieldProjectile
{
}
