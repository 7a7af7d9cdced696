// Stand-in for the host's plugin API: the host's operation service.
using Resto.Front.Api.Data.Security;

namespace Resto.Front.Api
{
    public interface IOperationService
    {
        /// <summary>
        /// Throws AuthenticationException when no user has the pin.
        /// </summary>
        ICredentials AuthenticateByPin(string pin);
    }
}
