namespace Upload
{
	namespace GalleviaExternalsAPI
	{
		public partial class Session
		{
			/// <summary>
			/// The auth code is all that a Session holds on the service's behalf.
			/// </summary>
			private void DisposeUnmanagedResources()
			{
				ReleaseToken();
			}
		}
	}
}
