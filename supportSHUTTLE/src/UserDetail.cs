/*
 * Describes the current Windows identity by name, authentication type, account type and role; a
 * failure is logged and the partly filled User is returned.
 */
using System;
using System.Security.Principal;
namespace supportSHUTTLE
{
	internal class UserDetail
	{
		public static User GetCurrentUserDetails()
		{
			User user;
			user = new User();
			try
			{
				WindowsIdentity current = WindowsIdentity.GetCurrent();
				user.AuthenticationType = current.AuthenticationType;
				// The checks run in order, so any authenticated identity is reported as
				// Authenticated even if it is also a guest or system account; if none match, Type
				// keeps its default.
				if (current.IsAnonymous)
				{
					user.Type = UserType.Anonymous;
				}
				else if (current.IsAuthenticated)
				{
					user.Type = UserType.Authenticated;
				}
				else if (current.IsGuest)
				{
					user.Type = UserType.Guest;
				}
				else if (current.IsSystem)
				{
					user.Type = UserType.system;
				}
				user.Name = current.Name;
				WindowsPrincipal windowsPrincipal = new WindowsPrincipal(current);
				// Administrator is tested before PowerUser; all other accounts get Limited.
				if (windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator))
				{
					user.Role = UserRole.Administrator;
				}
				else if (windowsPrincipal.IsInRole(WindowsBuiltInRole.PowerUser))
				{
					user.Role = UserRole.PowerUser;
				}
				else
				{
					user.Role = UserRole.Limited;
				}
			}
			catch (Exception exception)
			{
				ErrorObject.Append(exception.TargetSite.ToString(), exception.Message);
			}
			return user;
		}
	}
}
