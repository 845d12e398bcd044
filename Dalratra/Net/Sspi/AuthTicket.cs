/*
 * Sequential struct passed to native authentication calls, carrying user, domain and password
 * strings with their character counts; a null string gets a count of zero.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.SymbolStore;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;

namespace Dalratra.Net.Sspi
{
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
	internal struct AuthTicket
	{
		internal AuthTicket(string userName, string password, string domain)
		{
			_userName = userName;
			_userNameLength = (userName == null) ? 0 : userName.Length;

			_password = password;
			_passwordLength = (password == null) ? 0 : password.Length;

			_domain = domain;
			_domainLength = (domain == null) ? 0 : domain.Length;

			// CharSet.Auto marshals strings as ANSI on Win9x and Unicode otherwise, so 0x1 or 0x2
			// tells the native side which form it receives.
			_flags = (Environment.OSVersion.Platform == PlatformID.Win32Windows) ? 0x1 : 0x2;
		}	

		internal string _userName;
		internal int _userNameLength;

		internal string _domain;
		internal int _domainLength;

		internal string _password;
		internal int _passwordLength;

		internal int _flags;
	}
}
