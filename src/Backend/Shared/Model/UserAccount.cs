/*
 * Plain data object for a player's account as sent to the server. It holds the id and password,
 * the name and profile picture, character, item, pop gun and projectile names, coin, ruby, trophy
 * and challenge counts, and the client's version, platform and language. UpdateUserAccountCommand
 * serializes a whole instance as its request body, and WeeklyScoreBoard can carry one in its
 * userAccount property.
 */
namespace Backend.Shared.Model
{
    public class UserAccount
    {
        /// <summary>
        /// The parameterless constructor leaves every string null and every int zero.
        /// </summary>
        public UserAccount()
        {
        }

        /// <summary>
        /// Each argument is copied into the property of the same name. Many neighbouring parameters
        /// share a type, such as runs of ints and strings, so swapping two of them in a call still
        /// compiles and only shows up as wrong values in the account.
        /// </summary>
        public UserAccount(int id, 
                           string password, 
                           string name, 
                           string playerCharacter, 
                           string playerItem, 
                           string profilePicture,
                           int multiplier,
                           string playerPopGun,
                           string playerProjectile, 
                           int previousPosition, 
                           int trophyCount,
                           int coinAmount, 
                           int rubyAmount,
                           int weeklyChallengeCompleted,
                           string versionNumber,
                           string platform,
                           string language)
        {
            this.id = id;
            this.password = password;
            this.name = name;
            this.playerCharacter = playerCharacter;
            this.playerItem = playerItem;
            this.profilePicture = profilePicture;
            this.multiplier = multiplier;
            this.playerPopGun = playerPopGun;
            this.playerProjectile = playerProjectile;
            this.previousPosition = previousPosition;
            this.trophyCount = trophyCount;
            this.coinAmount = coinAmount;
            this.rubyAmount = rubyAmount;
            this.weeklyChallengeCompleted = weeklyChallengeCompleted;
            this.versionNumber = versionNumber;
            this.platform = platform;
            this.language = language;
        }

        public int id { get; set;}

        public string password { get; set;}

        public string name { get; set;}

        public string playerCharacter { get; set;}

        public string playerItem { get; set;}

        public string profilePicture { get; set; }

        public int multiplier { get; set;}

        public string playerPopGun { get; set;}

        public string playerProjectile { get; set;}

        public int previousPosition { get; set;}

        public int trophyCount { get; set;}

        public int coinAmount { get; set;}

        public int rubyAmount { get; set;}

        public int weeklyChallengeCompleted { get; set;}

        public string versionNumber { get; set; }

        public string platform { get; set; }

        public string language { get; set; }
    }
}
