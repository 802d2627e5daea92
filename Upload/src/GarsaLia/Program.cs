using System;
using System.Windows.Forms;
using GalleviaExternalsAPI = Upload.GalleviaExternalsAPI;

namespace GarsaLia
{
	static class Program
	{
		/// <summary>
		/// Uploads the photos given as arguments; the service address comes from the config.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			var service=new GalleviaExternalsAPI.Service();
			service.URL=UploadContext.Property("SERVICE_URL");

			using (var context=new UploadContext(service, args, true)) {
				// Without a usable photo no form was made, and there is nothing to run.
				if (context.MainForm != null) {
					Application.Run(context);
				}
			}
		}
	}
}
