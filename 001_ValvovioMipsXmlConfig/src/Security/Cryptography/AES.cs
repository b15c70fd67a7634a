using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Valvovio.Mips.Xml.Config.Security.Cryptography
{
	/// <summary>
	/// Provides quick methods for Aes encryption and decryption.
	/// </summary>
	public sealed class AES : IDisposable
	{
		private SymmetricAlgorithm _algorithm;

		#region Constructors
		/// <summary>
		/// Constructs an Advanced Encryption Standard (Aes) encryption object.
		/// </summary>
		/// <remarks>
		/// The default cipher mode is CBC.
		/// </remarks>
		/// <param name="key">byte array that represents the key to encrypt or decrypt.</param>
		/// <param name="iv">byte array that represents the initialization vector.</param>
		public AES(byte[] key, byte[] iv)
		{
			_algorithm = new RijndaelManaged();
			_algorithm.Mode = CipherMode.CBC;
			_algorithm.Key = key;
			_algorithm.IV = iv;
		}
		#endregion

		#region Private methods
		private byte[] Process(byte[] data, int index, int count, ICryptoTransform cryptor)
		{
			int capacity = count;
			int remainder = count % _algorithm.BlockSize;
			if(remainder > 0)
			{
				capacity += _algorithm.BlockSize - remainder;
			}
			
			MemoryStream ms = new MemoryStream(capacity);
			CryptoStream cs = new CryptoStream(ms, cryptor, CryptoStreamMode.Write);
			cs.Write(data, index, count);
			cs.FlushFinalBlock();
			cs.Close();
			cs = null;
			cryptor.Dispose();
			cryptor = null;
			return ms.ToArray();
		}
		#endregion

		#region Public methods
		public byte[] EncryptBuffer(byte[] buffer, int index, int count)
		{
			byte[] encrypted;
			ICryptoTransform cryptor = _algorithm.CreateEncryptor();
			encrypted = Process(buffer, index, count, cryptor);
			cryptor.Dispose();
			return encrypted;
		}

		public byte[] DecryptBuffer(byte[] buffer, int index, int count)
		{
			byte[] decrypted;
			ICryptoTransform cryptor = _algorithm.CreateDecryptor();
			decrypted = Process(buffer, index, count, cryptor);
			cryptor.Dispose();
			return decrypted;
		}
		
		/// <summary>
		/// Aes string encryption with the key and iv of this object.
		/// </summary>
		/// <param name="text">string to encrypt.</param>
		/// <returns>A string value representing the encrypted text.</returns>
		public string EncryptString(string text)
		{
			if (text == null)
			{
				throw new ArgumentNullException("text");
			}
			if (text == String.Empty)
			{
				return String.Empty;
			}
			byte[] toEncrypt = Encoding.UTF8.GetBytes(text);
			return Convert.ToBase64String(EncryptBuffer(toEncrypt, 0, toEncrypt.Length));
		}
		
		/// <summary>
		/// Aes string decryption with the key and iv of this object.
		/// </summary>
		/// <param name="text">string to decrypt.</param>
		/// <returns>A string value representing the decrypted text.</returns>
		public string DecryptString(string text)
		{
			if (text == null)
			{
				throw new ArgumentNullException("text");
			}
			if (text == String.Empty)
			{
				return String.Empty;
			}
			byte[] toDecrypt = Convert.FromBase64String(text);
			return Encoding.UTF8.GetString(DecryptBuffer(toDecrypt, 0, toDecrypt.Length));
		}

		public void Dispose()
		{
			_algorithm.Clear();
		}
		#endregion
	}	
}
