using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talberen.Central.Client.Common;

namespace Talberen.Central.Client.Helpers
{
    /// <summary>
    /// Checks the [Required] members of both authentications of a login; the first failure is
    /// thrown as a BusinessException carrying the message key (e.g. "ApplicationUrlRequired").
    /// </summary>
    public static class ValidationManager
    {
        public static void Validate(ILoginInfo loginInfo)
        {
            if (loginInfo == null || loginInfo.CentralAuthentication == null || loginInfo.SharePointAuthentication == null)
                throw new BusinessException(BusinessExceptionMessage.InvalidAuthentication);
            foreach (IAuthentication authentication in new[] { loginInfo.SharePointAuthentication, loginInfo.CentralAuthentication })
            {
                var results = new List<ValidationResult>();
                if (!Validator.TryValidateObject(authentication, new ValidationContext(authentication), results, true))
                    throw new BusinessException(results.First().ErrorMessage);
            }
        }
    }
}
