/*
 * Shared, stateless helpers for address and domain checks, reached through a lazily created
 * singleton. isValidEmailAdress is the core check; validateEmails applies it to each
 * comma-separated entry, and validDefaultCredentials, the factories and both senders call it too.
 */
using EmailConfiguration;
using System;
using System.Net.Sockets;
using System.Net.Mail;
using System.Net.Mime;
using DSLCommon;

namespace EmailManager.Util
{
	public class EmailUtil
	{
		#region private attr
		private static object syncIns = new object();   
		/// <summary>
		/// volatile together with the double-checked lock below makes sure at most one instance is
		/// created and no thread sees a half-built one.
		/// </summary>
		private static volatile EmailUtil instance = null;
		#endregion

		#region Singleton Instance
		public static EmailUtil Instance
		{
			get
			{
				if (instance == null)
				{
					lock (syncIns)
					{
						if (instance == null)
						{
							instance = new EmailUtil();
						}
					}
				}
				return instance;
			}
		}
		#endregion

		public bool existsDomain(EmailDomainData selectedDomain)
		{
			return (selectedDomain != null && !string.IsNullOrEmpty(selectedDomain.smtp));
		}
		public bool validDefaultCredentials(EmailDomainData selectedDomain)
		{
			// Needs a password of at least two characters and a valid address as user name; a null
			// domain or password throws.
			return ((selectedDomain.password.Length > 1 ) && isValidEmailAdress(selectedDomain.userName));
		}
		public bool isValidEmailAdress(string emailAdress)
		{
			bool valid = true;
			try
			{
				if (!String.IsNullOrEmpty(emailAdress) && !emailAdress.EndsWith("."))
				{
					MailAddress m = new MailAddress(emailAdress);
					if (m.Address != emailAdress.Trim())
					{
						valid = false;
					}
				}
				else
				{
					valid = false;
				}
			}
			catch (Exception)
			{
				valid = false;
			}
			return valid;
		}
		public string getEmailFrom(EmailDomainData selectedDomain, string email)
		{
			// An empty email falls back to the domain's user name; a null email throws.
			string from = (email.Equals("")) ? selectedDomain.userName : email;
			if (!from.Equals(""))
			{
				return from;
			}
			return "";
		}
		public bool validateEmails(string value, out string email)
		{
			// Entries are not trimmed, and a null value throws here.
			string[] emailList = value.Split(new char[] { ',' });
			foreach (var emailAdress in emailList)
			{
				if (!isValidEmailAdress(emailAdress))
				{
					email = emailAdress;
					return false;
				}
			}
			email = "";
			return true;
		}
	}
}
