/*
 * Serializable carrier for a file name, its source and destination paths, and its content bytes.
 */
using System;


namespace obmeno.order
{
	[Serializable]
	public class FileTransferInfo
	{
		private string _fileName;
		private string _sourceFilePath;
		private string _destinationFilePath;
		private byte[] data;

		public string FileName { get => _fileName; set => _fileName = value; }
		public string SourceFilePath { get => _sourceFilePath; set => _sourceFilePath = value; }
		public string DestinationFilePath { get => _destinationFilePath; set => _destinationFilePath = value; }
		/// <summary>
		/// Data stores and returns the array reference itself, so the caller and this object share
		/// one buffer.
		/// </summary>
		public byte[] Data { get => data; set => data = value; }
	}

}
