/*
 * Settings kept for the user between runs: the remembered sign-in, as two lines (address and
 * password) in a file under the user's application data folder.
 */
using System;
using System.IO;

namespace GarsaLia
{
	public static class Globals
	{
		private static string CredentialsPath
		{
			get {
				return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GarsaLia"), "credentials");
			}
		}

		/// <summary>
		/// The saved address and password, or null when none are saved.
		/// </summary>
		public static string[] SavedCredentials()
		{
			if (!File.Exists(CredentialsPath)) {
				return(null);
			}
			var lines=File.ReadAllLines(CredentialsPath);
			return (lines.Length == 2) ? lines : null;
		}

		/// <summary>
		/// Saves the address and password; null clears them.
		/// </summary>
		public static void SavedCredentials(string[] credentials)
		{
			if (credentials == null) {
				if (File.Exists(CredentialsPath)) File.Delete(CredentialsPath);
				return;
			}
			Directory.CreateDirectory(Path.GetDirectoryName(CredentialsPath));
			File.WriteAllLines(CredentialsPath, credentials);
		}
	}
}
