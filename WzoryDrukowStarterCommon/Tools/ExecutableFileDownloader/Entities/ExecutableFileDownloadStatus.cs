namespace WzoryDrukowStarterCommon.Tools.ExecutableFileDownloader.Entities
{
	/// <summary>
	/// Status pobierania pliku wykonywalnego
	/// </summary>
	public struct ExecutableFileDownloadStatus
	{
		/// <summary>
		/// Informacja o wyniku operacji.
		/// </summary>
		public StatusOperacji.Status Status { get; set; }

		/// <summary>
		/// Ścieżka do pobranego pliku.
		/// </summary>
		public string FilePath { get; set; }

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="success"></param>
		public ExecutableFileDownloadStatus( bool success ) : this( success, null ) { }

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="success"></param>
		/// <param name="message"></param>
		public ExecutableFileDownloadStatus( bool success, string message ) : this( success, message, null ) { }

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="success"></param>
		/// <param name="message"></param>
		/// <param name="details"></param>
		public ExecutableFileDownloadStatus( bool success, string message, string details ) : this ( success, message, details, null ) { }

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="success"></param>
		/// <param name="message"></param>
		/// <param name="details"></param>
		/// <param name="filePath"></param>
		public ExecutableFileDownloadStatus( bool success, string message, string details, string filePath ) : this ( new StatusOperacji.Status( success, message, details ), filePath ) { }

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="status"></param>
		public ExecutableFileDownloadStatus( StatusOperacji.Status status ) : this( status, null ) { }

		/// <summary>
		/// Konstruktor.
		/// </summary>
		/// <param name="status"></param>
		public ExecutableFileDownloadStatus( StatusOperacji.Status status, string filePath )
		{
			// Every other constructor chains down to this one, so a status built from just a
			// success flag arrives here with a null message and null details.
			this.Status		= status;
			// FilePath is null unless a path is passed in explicitly, and so is the path of a
			// default-initialized instance. Callers should check it before using the path, even
			// when the status reports success.
			this.FilePath	= filePath;
		}
	}
}
