/*
 * Holds one appSettings entry as Configuration reads it: the plain key, the key's encrypted form
 * and the value, all three freely settable.
 */
#region


#endregion

namespace SOFT_UTILS
{
	public class Section
	{
		private string _Value = "";
		private string _Key = "";
		private string _EncryptKey = "";

		public Section(string Key, string EncryptKey, string Value)
		{
			_Key = Key;
			_Value = Value;
			_EncryptKey = EncryptKey;
		}
		
		public string Value
		{
			get{ return _Value; }
			set{ _Value = value; }
		}

		public string Key
		{
			get{ return _Key; }
			set{ _Key = value; }
		}
		
		public string EncryptKey
		{
			get{ return _EncryptKey; }
			set{ _EncryptKey = value; }
		}
	}
}
