/// <summary>
/// One goal of a mission set. actorType is read only by the ActorType goals (lifetime and in
/// session), powerUpType only by the PowerUp goals (lifetime and in session) and UpgradePowerUp.
/// </summary>
[System.Serializable]
public class MissionGoal
{
	public MissionTypes goal;
	public int amount;
	public ActorType actorType;
	public InGamePowerUpType powerUpType;
}
