// Stand-in for the host's plugin API: the operation service of the host, made with the users it knows.
using System.Collections.Generic;
using Resto.Front.Api.Data.Security;
using Resto.Front.Api.Exceptions;

namespace Resto.Front.Api
{
    public class OperationService : IOperationService
    {
        private readonly IDictionary<string, string> userNamesByPin;

        /// <summary>
        /// The users that the host knows, their names by their pins.
        /// </summary>
        public OperationService(IDictionary<string, string> userNamesByPin)
        {
            this.userNamesByPin = userNamesByPin;
        }

        public ICredentials AuthenticateByPin(string pin)
        {
            if (!userNamesByPin.TryGetValue(pin, out var userName))
                throw new AuthenticationException("No user has this pin.");

            return new Credentials(userName);
        }
    }
}
