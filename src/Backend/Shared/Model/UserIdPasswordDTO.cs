/*
 * Account id and password returned by account generation; WeeklyScoreBoard copies the id into its
 * own id.
 */
namespace Backend.Shared.Model
{
    public class UserIdPasswordDTO
    {
        public UserIdPasswordDTO()
        {
        }

        public UserIdPasswordDTO(int id, string password)
        {
            this.id = id;
            this.password = password;
        }

        public int id { get; set;}

        public string password { get; set;}
    }
}
