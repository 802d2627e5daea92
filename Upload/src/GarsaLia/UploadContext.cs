/*
 * Runs the upload as a chain of forms: splash, then sign-in, then album choice, then progress.
 * Each form is shown only after the previous one closes. Form_Closed picks the next form from the
 * type of the closed form and from the state in _session and _uploadAlbum. Context_Idle then shows
 * it, and the thread exits when no next form applies. Login, Prepare(album) and Done are called
 * from the forms in that order to set up a session, pick or create the target album, and open it
 * online. Static helpers format localized texts and report errors in message boxes.
 */
using System;
using System.IO;
using System.Web;
using System.Windows.Forms;
using System.Threading;
using Upload;
using GalleviaExternalsAPI = Upload.GalleviaExternalsAPI;


namespace GarsaLia
{
public partial class UploadContext : ApplicationContext
{
	private GalleviaExternalsAPI.Service _service;
	private string[] _args;
	private DirectoryInfo _tmpdir;
	private PhotoFiles _photos;
	private bool _autoLogin;
	private GalleviaExternalsAPI.Session _session;
	private GalleviaExternalsAPI.Album[] _albums;
	private GalleviaExternalsAPI.Album _uploadAlbum;
	private int _limit;

	/// <summary>
	/// When Prepare() returns false, no form is created and construction still counts as
	/// successful.
	/// </summary>
	public UploadContext(GalleviaExternalsAPI.Service service, string[] args, bool autoLogin)
	{	
		this._service = service;
		this._args = args;
		this._autoLogin = autoLogin;

		var succ = false;

		try
		{
			// Catching thread exception.
			Application.ThreadException +=
				new ThreadExceptionEventHandler(Context_ThreadException);

			if (!this.Prepare()) {
				succ = true;
				return;
			}

			// Enter Message Loop
			MainForm=new SplashForm(this);
			MainForm.Closed += new EventHandler(Form_Closed);

			succ = true;
		}
		finally
		{
			// succ stays false only if an exception was thrown above, so the base context is
			// disposed before that exception leaves the constructor.
			if (!succ) {
				base.Dispose(true);
			}
		}
	}

	// SplashForm closing callback
	private void Form_Closed(object sender, EventArgs e)
	{
		// Cleared first so that MainForm stays null when no branch below applies; that null is
		// what ends the thread.
		MainForm=null;

		if (sender is SplashForm) {
			// Show sign-in form to sign-in
			if (_session != null) {
				// Already signed in.
				MainForm=new AlbumForm(this);
			} else {
				MainForm=new SigninForm(this,Globals.SavedCredentials());
			}
		} else if (sender is SigninForm) {
			// A sign-in form closed without a session leaves MainForm null, so the application
			// exits.
			if (_session != null) {
				MainForm=new AlbumForm(this);
			}
		} else if (sender is AlbumForm) {
			// Show progress window
			if (_uploadAlbum != null) {
				MainForm=new ProgressForm(this);
			}
		}
		
		// Exit the Application?
		if (MainForm != null) {
			// Enter next Message Loop
			Application.Idle += new EventHandler(Context_Idle);
		} else {
			// Exit Message Loop
			ExitThread();
		}
	}
	
	/// <summary>
	/// Unsubscribes at once so that each transition shows the form only once. The form opens after
	/// the closed form's events have finished.
	/// </summary>
	private void Context_Idle(object sender, EventArgs e)
	{
		Application.Idle -= new EventHandler(Context_Idle);

		// Enter next Message Loop
		if (MainForm != null) {
			// Form_Closed is attached here so that the closing of this form chooses the next one
			// in turn.
			MainForm.Closed+= new EventHandler(Form_Closed);
			MainForm.Show();
		}
	}

	/// <summary>
	/// Any unhandled UI-thread exception is reported unless it is UserCancelled, and then the whole
	/// context exits.
	/// </summary>
	private void Context_ThreadException(object sender, ThreadExceptionEventArgs e)
	{
		UploadContext.Error.Show(e.Exception);
		
		// Close the Main Form
		ExitThread();
	}
	
	/// <summary>
	/// Needs a signed-in _session and loaded _photos. The search only covers albums already cached
	/// by the Albums getter. A match passes its ID as a string; no match passes null so that a new
	/// album is opened. The photo count is passed in both cases.
	/// </summary>
	public void Prepare(string album)
	{
		// Check album exists in cache(last call getAlbums)
		GalleviaExternalsAPI.Album target=null;
		if (this._albums != null) {
			var i=0; var n=this._albums.Length;
			while (i < n) {
				// The name comparison is exact and case-sensitive, and the first match wins.
				if (this._albums[i].Name.Equals(album)) {
					// Found it?
					target=this._albums[i];
					break;
				}
				i++;
			}
		}
		
		if (target == null) {
			// Create a new album
			this._uploadAlbum=this._session.OpenAlbum(album, null, this._photos.Count);
		} else {
			this._uploadAlbum=this._session.OpenAlbum(album, target.ID.ToString(), this._photos.Count);
		}
	}
	
	/// <summary>
	/// Returns true only when a session was obtained. Service errors are shown and give false, and
	/// a null session shows the login error.
	/// </summary>
	public bool Login(string user, string passwd, bool remember)
	{
		// Library sessions Get/Create
		try {
			// Get session
			this._session=GalleviaExternalsAPI.Session.with(this._service, user, passwd);
		} catch (GalleviaExternalsAPI.Error ex) {
			UploadContext.Error.Show(ex);
			return(false);
		}
		
		if (this._session != null) {
			// On success, saved credentials are replaced; passing null when remember is false
			// clears them.
			var credentials=new string[]{user, passwd};
			
			// remember credentials
			Globals.SavedCredentials(remember ? credentials : null);
		} else {
			UploadContext.Error.Show("ErrMsg_LoginError");
		}
				
		return(this._session != null);
	}
	
	/// <summary>
	/// A cancelled upload does nothing here. Otherwise the form is hidden before the message box,
	/// then the album opens by ID and the token is released.
	/// </summary>
	public void Done(bool cancelled)
	{
		if (!cancelled) {
			MainForm.Visible = false;
			MessageBox.Show(Localized("InfoMsg_UploadDone"),
				Localized("ErrMsgTitle_Information"),
				MessageBoxButtons.OK, MessageBoxIcon.Information);
			
			this._session.OpenAlbumURL(this._uploadAlbum.ID);
			this._session.ReleaseToken();
		}
	}	
	
	public PhotoFiles Photos
	{
		get {
			return(this._photos);
		}
	}
	
	public GalleviaExternalsAPI.Album[] Albums
	{
		get {
			// Load albums?
			if (this._albums == null) {
				// Loaded only once. Without a session an empty array is cached and is not reloaded
				// later.
				this._albums=(this._session != null) ? this._session.GetAlbums() :
					new GalleviaExternalsAPI.Album[0];
			}
			
			// OK
			return(this._albums);
		}
	}
	
	public GalleviaExternalsAPI.Service Host
	{
		get {
			return(this._service);
		}
	}

	// %resource class
	public static string Localized(string id,object arg1,object arg2, object arg3)
	{
		// The localized text is a format string: "{0} of {1}" with 3 and 10 gives "3 of 10".
		return(String.Format(Localized(id),arg1,arg2,arg3));
	}
	public static string Localized(string id, object arg1, object arg2)
	{
		return(String.Format(Localized(id),arg1,arg2));
	}
	public static string Localized(string id, object arg)
	{
		return(String.Format(Localized(id),arg));
	}
	public static void Confirm(string id)
	{
		// Answering No throws UserCancelled, which Error.Show does not report, so the operation
		// stops without a message.
		if (MessageBox.Show(Localized(id), 
			Localized("ErrMsgTitle_Warning"),
			MessageBoxButtons.YesNo,MessageBoxIcon.Warning)==DialogResult.No)
		{
			// Cancelled
			throw(new UserCancelled());
		}	
	}
	public class UserCancelled : ApplicationException
	{
		public UserCancelled()
		{
		}
	}
	
	public class Error : ApplicationException
	{
		private static void _show(string msg)
		{
			// An empty message, for example from a resource id not found in the file, falls back
			// to the unknown-error text.
			if (string.IsNullOrEmpty(msg)) {
				msg=UploadContext.Localized("ErrMsg_Unknown");
			}
			
			MessageBox.Show(msg, 
				UploadContext.Localized("ErrMsgTitle_Error"),
				MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		
		public Error(string id, object arg) : base(UploadContext.Localized(id,arg))
		{
		}
		public Error(string id) : base(UploadContext.Localized(id))
		{
		}
		
		public static void Show(Exception e)
		{
			if (!(e is UserCancelled)) {
				// Report error message.
				UploadContext.Error._show(e.Message);
			}
		}
		public static void Show(string id)
		{
			// Report error id.
			UploadContext.Error._show(UploadContext.Localized(id));
		}
		
		/// <summary>
		/// Always throws; the message is the text for id formatted with arg.
		/// </summary>
		public static void By(string id, object arg)
		{
			// Report error id, and exit form.
			throw(new UploadContext.Error(id,arg));
		}
		public static void By(string id)
		{
			// Report error id.
			throw(new UploadContext.Error(id));
		}
	}

	// Destroy
	protected override void Dispose(bool disposing)
	{
		// Both paths end in Cleanup, through Destroy when disposing, and the finally blocks make
		// sure the base Dispose always runs.
		if (disposing) {
			try {
				this.Destroy();
			} finally {
				// Free other state (managed objects)
				base.Dispose(true);
			}
		}
		else {
			try {
	           // Release unmanaged resources.
				this.Cleanup(); 
			} 
			finally {
				// Call base class implementation.
				base.Dispose(false);
			}
		}
	}
	private void Destroy() 
	{
		this.Cleanup();
	}
	
}

}
