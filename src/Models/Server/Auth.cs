/*
 * Credentials that Api.Auth sends as the JSON body of its auth request.
 */
namespace Torberia.Models.Server
{
    public class Auth
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
