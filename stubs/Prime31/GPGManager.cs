// Stand-in for the sign-in service's event hub (the plugin's GPGManager). Written from its caller in
// src/ (SocialManager): PlayGameServices.authenticate raises authenticationSucceededEvent.
using System;

namespace Prime31
{
	public static class GPGManager
	{
		public static event Action<string> authenticationSucceededEvent;

		internal static void OnAuthenticationSucceeded(string message) => authenticationSucceededEvent?.Invoke(message);
	}
}
