/*
 * Returns one of two fixed key strings chosen by a boolean flag; the class holds no state.
 */
using System.Security.Cryptography;

namespace rcore
{
	public class C492387
	{
		#region Variables
		/// <summary>
		/// Being a const, every instance and every call return this same value.
		/// </summary>
		private const string sEncryptionKey = "-<\u001B\u0002??\u0013^\u007F\u00192Y\u001B{\tlf??2K1?7M\u0019-??R??";

		#endregion

		#region Methods

		public C492387()
		{
		}
		public string F408209(bool newMethod)
		{
			return ((newMethod) ? sEncryptionKey : "RMSCCKEY");
		}
		#endregion

	}
}
