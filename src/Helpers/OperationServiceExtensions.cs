using System;
using Resto.Front.Api.Data.Security;
using Resto.Front.Api.Exceptions;

namespace Resto.Front.Api.CaterBookPlugin.Helpers
{
    internal static class OperationServiceExtensions
    {
        // В для плагина создан пользователь с правами на аутентификацию.
        // В коде плагина нельзя хранить учетные данные пользователей,
        // поэтому плагин всегда аутентифицирует свои окна по пин-коду выделенного пользователя.

        // Указанные в этом классе коды выделенного пользователя не являются действительными.
        // Для тестирования работоспособности плагина каждый разработчик должен внести в этот класс
        // пин-коды действительных выделенных пользователей.

        private const string Pin = "<PLUGIN_USER_PIN>";

        /// <summary>
        /// Null throws ArgumentNullException; an AuthenticationException is logged and rethrown, so
        /// callers must handle it.
        /// </summary>
        public static ICredentials GetCredentials(this IOperationService operationService)
        {
            if (operationService == null)
                throw new ArgumentNullException(nameof(operationService));

            try
            {
                return operationService.AuthenticateByPin(Pin);    
            }
            catch (AuthenticationException)
            {
                PluginContext.Log.Warn("Cannot authenticate. Check pin for plugin user.");
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
    }
}
