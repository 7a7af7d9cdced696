// Stand-in for the host's plugin API: thrown when the host cannot authenticate a user.
using System;

namespace Resto.Front.Api.Exceptions
{
    public class AuthenticationException : Exception
    {
        public AuthenticationException(string message) : base(message)
        {
        }
    }
}
