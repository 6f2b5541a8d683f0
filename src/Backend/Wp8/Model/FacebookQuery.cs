/*
 * A query string and its answer; the Facebook query command posts one to the server and rebuilds
 * one from the server's reply.
 */
namespace Backend.Wp8.Model
{
    public class FacebookQuery
    {
        public FacebookQuery()
        {
        }

        public FacebookQuery(string query, string answer)
        {
            this.query = query;
            this.answer = answer;
        }

        public string query { get; set; }

        public string answer { get; set; }
    }
}
