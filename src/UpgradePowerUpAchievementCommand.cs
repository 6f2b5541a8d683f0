/*
 * Awards an achievement when a power-up reaches upgrade level Grade6, choosing the achievement id
 * by power-up and broadcasting it with AWARD_ACHIEVEMENT.
 */
using Command;
using IoC;

public class UpgradePowerUpAchievementCommand : ICommand
{
    [Inject]
    public PowerUpUpgradeModel powerUpUpgradeModel { private get; set; }

    public PowerUp powerUp { private get; set; }

    public void Execute()
    {
        PowerUpUpgrade powerUpUpgrade = powerUpUpgradeModel.GetPowerUpUpgrade(powerUp);

        // At any other level nothing is broadcast, and every call made while a power-up sits at
        // Grade6 broadcasts its award again.
        if (powerUpUpgrade == PowerUpUpgrade.Grade6)
        {
            // Power-ups without a case here get no achievement.
            switch(powerUp)
            {
                case PowerUp.CoinMagnet:
                    Award("FullyUpgradeCoinHook");
                    break;
                case PowerUp.Multiplier:
                    Award("FullyUpgradeDoubleMultiplier");
                    break;
                case PowerUp.DestoryBombsAndShields:
                    Award("FullyUpgradeRockHammer");
                    break;
                case PowerUp.EnemiesDieOnOneHit:
                    Award("FullyUpgradeOneHit");
                    break;
                case PowerUp.PlayerProjectileBomb:
                    Award("FullyUpgradeCannonGun");
                    break;
                case PowerUp.CoinArea:
                    Award("FullyUpgradeCoinRush");
                    break;
            }
        }
    }

    private void Award(string type)
    {
        Messenger.Broadcast<string>("AWARD_ACHIEVEMENT", type);
    }
}
