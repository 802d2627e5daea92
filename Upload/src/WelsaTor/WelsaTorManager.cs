/*
 * Loads localized strings from a UTF-8 text file of "key,value" lines in a "System" folder beside
 * the executable, and loads images from that same folder. One shared instance is created on first
 * request and loads the file in its constructor. If the folder path or the file cannot be opened,
 * the collection stays empty, so every string lookup returns an empty string. GetControlString
 * looks up the control's name plus a fixed suffix and falls back to the control's own text.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;

namespace WelsaTor
{
	internal class WelsaTorManager
	{
		private readonly NameValueCollection stringCollection = new NameValueCollection();
		/// <summary>
		/// If the path cannot be built, the constructor returns before loading, and
		/// resourceDirectory stays null.
		/// </summary>
		private WelsaTorManager()
		{
			try{
				resourceDirectory = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath),"System");
			}catch(Exception e){
				// Ignore..
				return;
			}

			Initialize(@"GarsaLia.frs");
		}

		/// <summary>
		/// Created lazily on the first call; every later call returns that same instance.
		/// </summary>
		public static WelsaTorManager GetInstance()
		{
			if( myInstance == null ){
				myInstance = new WelsaTorManager();
			}
			return myInstance;
		}
		
		public void Initialize(string fileName)
		{
			string oneLine;
			int position;
			string comment;
			string key;
			string value;
			StreamReader reader;
			try{
				reader = new StreamReader(Path.Combine(resourceDirectory,fileName),Encoding.UTF8);
			}catch(Exception e){
				// Ignore..
				return;
			}

			try
			{
				//filter comment line
				comment = "//";
				int commentLen = comment.Length;
				oneLine = null;
				stringCollection.Clear();
				while( (oneLine = reader.ReadLine()) != null )
				{
					// Lines beginning with "//" are comments and are skipped.
					if(commentLen <= oneLine.Length && comment.Equals(oneLine.Substring(0,commentLen))){
						continue;
					}
					//split key from value
					position = oneLine.IndexOf(",");
					// A position of -1 (no comma) or 0 (leading comma) skips the line, so a key is
					// never empty. For "Title,Hello, world" the key is "Title" and the value is
					// "Hello, world".
					if(position <= 0)continue;
					key = oneLine.Substring(0,position);
					value = oneLine.Substring(position+1,oneLine.Length - (position+1));
					// NameValueCollection.Add keeps duplicate keys, and GetString returns only the
					// first value stored.
					stringCollection.Add(key,value);
				}
			}
			finally
			{
				reader.Close();
				if (reader != null) reader.Dispose();
				reader = null;
			}
		}

		public string GetString(string id)
		{
			try{
				string[] values = stringCollection.GetValues(id);
				if (values == null || values.Length <= 0)
					return("");
				return values[0];
			}catch(Exception e){
				return("");
			}
		}

		public Image GetImage(string fileName)
		{

			Image imageData =null;
			string path = Path.Combine(resourceDirectory, fileName);
				
			try
			{
				imageData=System.Drawing.Image.FromFile(path);
			}
			catch(Exception e)
			{
				// A missing or unreadable image file yields null instead of an exception.
				return(null);
			}

			return(imageData);
		}

		public string GetControlString(Control control)
		{
			string resKey = null;
			try{
				// For example, a control named "okButton" is looked up as "okButton.Resource".
				resKey = GetString(control.Name+CONTROL_SUFFIX);
				if(String.IsNullOrEmpty(resKey))
					return(control.Text);
				return(resKey);
			}catch(Exception e){
				return("");
			}
		}

		static WelsaTorManager myInstance = null;
		private string resourceDirectory;
		private static string CONTROL_SUFFIX = ".Resource";
	}
}
