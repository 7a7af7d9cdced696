// Stand-in for the host's plugin API: the credentials of an authenticated user.
namespace Resto.Front.Api.Data.Security
{
    public interface ICredentials
    {
    }

    public class Credentials : ICredentials
    {
        public Credentials(string userName)
        {
            UserName = userName;
        }

        public string UserName { get; }
    }
}
