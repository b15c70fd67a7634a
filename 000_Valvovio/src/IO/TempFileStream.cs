using System.IO;

namespace Valvovio.IO
{
	/// <summary> A read-write stream on a new temporary file that is deleted when the stream is disposed </summary>
	public class TempFileStream : FileStream
	{
		private readonly string path;

		public TempFileStream() : this(System.IO.Path.GetTempFileName())
		{
		}

		private TempFileStream(string path) : base(path, FileMode.Create, FileAccess.ReadWrite, FileShare.Read)
		{
			this.path = path;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			File.Delete(path);
		}
	}
}
