/*
 * The part of UploadContext that sets up and tears down the photos, reads the texts and the
 * program's settings, and uploads one photo.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using Upload;

namespace GarsaLia
{
public partial class UploadContext
{
	/// <summary>
	/// Makes the temporary folder and the list of usable photos from the arguments, and starts
	/// the worker that makes their thumbnails. False when no photo is usable.
	/// </summary>
	private bool Prepare()
	{
		this._tmpdir=Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "GarsaLia-" + Guid.NewGuid().ToString("N")));
		this._photos=new PhotoFiles(this._tmpdir);
		foreach (var arg in this._args) {
			if (PhotoFile.Avail(arg)) {
				this._photos.Add(new PhotoFile(arg));
			}
		}
		if (this._photos.Count == 0) {
			return(false);
		}
		this._limit=this._photos.Count;
		this._photos.Prepare(this._limit, true);
		return(true);
	}

	/// <summary>
	/// Stops the worker and removes the temporary folder.
	/// </summary>
	private void Cleanup()
	{
		if (this._photos != null) {
			this._photos.Dispose();
			this._photos=null;
		}
		if (this._tmpdir != null && Directory.Exists(this._tmpdir.FullName)) {
			this._tmpdir.Delete(true);
		}
	}

	/// <summary>
	/// Uploads photo index to the album that Prepare(album) opened; the sequence number counts
	/// from 1.
	/// </summary>
	public void Upload(int index)
	{
		this._session.UploadImage(this._uploadAlbum, index + 1, this._photos.Safe(index).FileName);
	}

	public bool AutoLogin
	{
		get {
			return(this._autoLogin);
		}
	}

	public static string Localized(string id)
	{
		return(WelsaTor.WelsaTorManager.GetInstance().GetString(id));
	}

	/// <summary>
	/// A setting from the program's own configuration file, such as a web page address.
	/// </summary>
	public static string Property(string id)
	{
		var settings=ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location).AppSettings.Settings;
		return (settings[id] != null) ? settings[id].Value : null;
	}
}

}
