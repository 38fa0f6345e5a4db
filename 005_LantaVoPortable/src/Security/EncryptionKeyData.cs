namespace LantaVo.Portable.Security
{
	/// <summary>
	/// A default instance has null Key and IV. The constructor stores the given arrays without
	/// copying them.
	/// </summary>
	public struct EncryptionKeyData
	{
		private readonly byte[] _key;
		public byte[] Key { get { return _key; } }

		private readonly byte[] _iv;
		public byte[] IV { get { return _iv; } }

		public EncryptionKeyData(byte[] key, byte[] iv)
		{
			_key = key;
			_iv = iv;
		}
	}
}
