using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace Dalratra.Net.Sspi
{
	/// <summary>
	/// Represents a set of GSS-API specific authentication parameters.
	/// </summary>
	internal class GssApiAuthenticationInfo
	{
		private string _domain;
		private string _mechanism;
		private string _password;
		private string _targetName;
		private string _userName;



		/// <summary>
		/// Used only so every public path goes through mechanism validation.
		/// </summary>
		private GssApiAuthenticationInfo()
		{
			// NOP
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="GssApiAuthenticationInfo" /> class.
		/// </summary>
		/// <param name="mechanism">
		///     The mechanism, which client and server agree on using. Currently <c>Kerberos</c>, <c>NTLM</c> and
		///     <c>Negotiate</c>
		///     mechanisms are supported on NT platforms.
		/// </param>
		/// <param name="targetName">
		///     The SPN (Service Principal Name) of the server to authenticate. In most cases SPN is a username of the
		///     account
		///     under which the server is running.
		/// </param>
		/// <param name="userName">
		///     The name of the user to authenticate with. If not specified, the security subsystem will use credentials
		///     of the current user.
		/// </param>
		/// <param name="password">The password.</param>
		/// <param name="domain">The windows domain of the user.</param>
		/// <exception cref="ArgumentNullException">The <paramref name="mechanism" /> is <c>null</c>.</exception>
		/// <exception cref="ArgumentException">The <paramref name="mechanism" /> is incorrect or unsupported.</exception>
		public GssApiAuthenticationInfo(string mechanism, string targetName, string userName, string password, string domain)
		{
			if (mechanism == null)
			{
				throw new ArgumentNullException("mechanism");
			}

			_targetName = targetName;
			_userName = userName;
			_password = password;
			_domain = domain;

			// Matching ignores case; the stored name is always one of the three canonical
			// spellings.
			switch (mechanism.ToLower(CultureInfo.InvariantCulture))
			{
				case "ntlm":
					_mechanism = "NTLM";
					break;

				case "kerberos":
					_mechanism = "Kerberos";
					break;

				case "negotiate":
					_mechanism = "Negotiate";
					break;

				default:
					// Any other name, including an empty string, is rejected here.
					throw new ArgumentException("Unsupported mechanism.", "mechanism");
			}
		}



		/// <summary>
		/// Creates a new instance of the <see cref="GssApiAuthenticationInfo"/> class.
		/// </summary>
		/// <param name="mechanism">
		///     The mechanism, which client and server agree on using. Currently <c>Kerberos</c>, <c>NTLM</c> and
		///     <c>Negotiate</c>
		///     mechanisms are supported on NT platforms.
		/// </param>
		/// <param name="targetName">
		///     The SPN (Service Principal Name) of the server to authenticate. In most cases SPN is a username of the
		///     account
		///     under which the server is running.
		/// </param>
		/// <param name="userName">
		///     The name of the user to authenticate with. If not specified, the security subsystem will use credentials
		///     of the current user.
		/// </param>
		/// <param name="password">The password.</param>
		/// <param name="domain">The windows domain of the user.</param>
		/// <exception cref="ArgumentNullException">The <paramref name="mechanism" /> is <c>null</c>.</exception>
		/// <exception cref="ArgumentException">The <paramref name="mechanism" /> is incorrect or unsupported.</exception>
		public static GssApiAuthenticationInfo Create(string mechanism, string targetName, string userName, string password,
		                                              string domain)
		{
			// Same as the constructor; throws the same exceptions.
			return new GssApiAuthenticationInfo(mechanism, targetName, userName, password, domain);
		}

		/// <summary>
		/// Gets or sets the windows domain of the user.
		/// </summary>
		/// <value>
		/// The windows domain of the user.
		/// </value>
		public string Domain
		{
			get
			{
				// May be null; no check is made here or in the constructor.
				return _domain;
			}
			set
			{
				_domain = value;
			}
		}

		/// <summary>
		/// Gets or sets the mechanism, which client and server agree on using.
		/// </summary>
		/// <value>
		/// The mechanism, which client and server agree on using.
		/// </value>
		/// <remarks>
		/// Currently <c>Kerberos</c>, <c>NTLM</c> and <c>Negotiate</c>
		///     mechanisms are supported on NT platforms.
		/// </remarks>
		public string Mechanism
		{
			get
			{
				return _mechanism;
			}
			set
			{
				// The setter skips the validation and normalisation that the constructor applies,
				// so any string, including null, can be stored here.
				_mechanism = value;
			}
		}

		/// <summary>
		/// Gets or sets the password.
		/// </summary>
		/// <value>
		/// The password.
		/// </value>
		public string Password
		{
			get
			{
				// Kept as a plain string in memory for the life of this object.
				return _password;
			}
			set
			{
				_password = value;
			}
		}

		/// <summary>
		/// Gets or sets the SPN (Service Principal Name) of the server to authenticate.
		/// </summary>
		/// <value>
		/// The SPN (Service Principal Name) of the server to authenticate.
		/// </value>
		/// <remarks>
		/// In most cases SPN is a username of the account
		///     under which the server is running.
		/// </remarks>
		public string TargetName
		{
			get
			{
				// Not validated; null is accepted.
				return _targetName;
			}
			set
			{
				_targetName = value;
			}
		}

		/// <summary>
		/// Gets or sets the name of the user to authenticate with.
		/// </summary>
		/// <value>
		/// The name of the user to authenticate with.
		/// </value>
		///<remarks>
		/// If not specified, the security subsystem will use credentials
		///     of the current user.
		///</remarks>
		public string UserName
		{
			get
			{
				// Null is accepted and left as is.
				return _userName;
			}
			set
			{
				_userName = value;
			}
		}
	}
}
