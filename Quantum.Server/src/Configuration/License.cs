using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Quantum.Transport;

namespace Quantum.Server.Configuration
{
	/// <summary>
	/// A licence entered in the configuration: its code and the terms the code was issued for. A
	/// missing Start, End or ConnectedPeopleLimit leaves that term unbounded.
	/// </summary>
	public class License : ConfigurationElement
	{
		/// <summary>
		/// Manifest resource holding the licence issuer's RSA public key (XML form). Licence codes
		/// are the issuer's signatures, so only the issuer's key can verify them; it is not part of
		/// these sources, and without it no code verifies.
		/// </summary>
		private const string IssuerPublicKeyResourceName = "Quantum.Server.Configuration.LicenseIssuer.xml";

		[ConfigurationProperty("licenseCode", IsRequired = true, IsKey = true)]
		public string LicenseCode => (string)this["licenseCode"];

		[ConfigurationProperty("serviceMode", DefaultValue = ServiceMode.None)]
		public ServiceMode ServiceMode => (ServiceMode)this["serviceMode"];

		[ConfigurationProperty("start", DefaultValue = "")]
		public string StartText => (string)this["start"];

		public DateTime? Start => ParseTime(StartText);

		[ConfigurationProperty("end", DefaultValue = "")]
		public string EndText => (string)this["end"];

		public DateTime? End => ParseTime(EndText);

		[ConfigurationProperty("connectedPeopleLimit", DefaultValue = "")]
		public string ConnectedPeopleLimitText => (string)this["connectedPeopleLimit"];

		public int? ConnectedPeopleLimit => String.IsNullOrWhiteSpace(ConnectedPeopleLimitText) ? (int?)null : Int32.Parse(ConnectedPeopleLimitText, CultureInfo.InvariantCulture);

		private static DateTime? ParseTime(string text)
			=> String.IsNullOrWhiteSpace(text) ? (DateTime?)null : DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);

		/// <summary>
		/// The code must be the issuer's signature (RSA, SHA-256, base64) over this licence's
		/// terms. A code that is not such a signature, or that cannot
		/// be checked, does not verify.
		/// </summary>
		public bool Verify()
		{
			try
			{
				string issuerPublicKey;

				using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(IssuerPublicKeyResourceName))
				{
					if (stream == null)
						return false;

					using (StreamReader reader = new StreamReader(stream))
						issuerPublicKey = reader.ReadToEnd();
				}

				byte[] signature = Convert.FromBase64String(LicenseCode.Trim());
				string terms = String.Join("|",
					ServiceMode,
					Start?.ToString("o", CultureInfo.InvariantCulture),
					End?.ToString("o", CultureInfo.InvariantCulture),
					ConnectedPeopleLimit?.ToString(CultureInfo.InvariantCulture));

				using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
				{
					rsa.FromXmlString(issuerPublicKey);

					return rsa.VerifyData(Encoding.UTF8.GetBytes(terms), CryptoConfig.MapNameToOID("SHA256"), signature);
				}
			}
			catch
			{
				return false;
			}
		}
	}

	public class LicenseCollection : ConfigurationElementCollection
	{
		protected override string ElementName => "license";

		public override ConfigurationElementCollectionType CollectionType => ConfigurationElementCollectionType.BasicMap;

		protected override ConfigurationElement CreateNewElement() => new License();

		protected override object GetElementKey(ConfigurationElement element) => ((License)element).LicenseCode;
	}
}
