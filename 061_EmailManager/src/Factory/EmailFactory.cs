/*
 * Abstract base for the domain factories: subclasses choose and check the sender, while address
 * validation is shared and delegated to the EmailUtil singleton.
 */
using EmailManager.Util;
using System;

namespace EmailManager.Factory 
{
	public abstract class EmailFactory
	{
		
		public abstract IEmailProvider getEmailProvider(String provider);
        public abstract String checkProvider(string provider);
        public abstract bool existsDomain();
		public abstract bool validDefaultCredentials();
		public bool isValidEmailAdress(string emailAddress)
		{
			return EmailUtil.Instance.isValidEmailAdress(emailAddress);
		}
	}

}
