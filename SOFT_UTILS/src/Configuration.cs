/*
 * Reads and rewrites the appSettings entries of the .config file beside a given assembly, and can
 * store keys and values in an encrypted form. Each read or write first loads the XML again from
 * disk into _xmlDoc, and writes save straight back to the same path. When Encrypt is true,
 * ReadSettings looks a key up as plain text and then in its "Encrypt Key [...]" form. It decrypts
 * entries that IsEncryptKey recognises and rewrites plain ones in encrypted form, flagging a
 * reload. CryptAllowed, which depends on the Info string given to the constructor, decides whether
 * the encrypted lookup and that rewrite may happen.
 */
#region

using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Xml;

#endregion

namespace SOFT_UTILS
{
	public class Configuration : IDisposable
	{
		private AppSettingsReader	   _SettingsReader = null;
		private Assembly               _CurrentAssembly = null;
		/// <summary>
		/// Replaced on every loadConfigDocument call; the single-key ReadSettings searches whatever
		/// document is held here, so a load must have happened first, as both constructors ensure.
		/// </summary>
		private XmlDocument            _xmlDoc = null;
		// if the Info is not exect -> encryption key not possible
        private string                 _Info = "";
        /// <summary>
        /// Off by default; while false, ReadSettings returns values exactly as stored and
        /// IsEncryptKey treats every key as encrypted.
        /// </summary>
        private bool                   _Encrypt = false;
		
		// New
		public Configuration ( Assembly theAssembly )
		{
			_CurrentAssembly = theAssembly;
			// Loading here gives the single-key ReadSettings, which does not load the file itself,
			// a document to search.
			loadConfigDocument ();
		}
		
		// New
		public Configuration ( Assembly theAssembly, string Info)
		{
			_CurrentAssembly = theAssembly;
            _Info = Info;
			loadConfigDocument ();
		}
        
        /// <summary>
        /// Gets or sets a value indicating whether gets the key for the begin of the section
        /// </summary>
        public bool Encrypt
        {
            get
            {
                return _Encrypt;
            }
            set
            {
                _Encrypt = value;
            }
        }
        
        /// <summary>
        /// Encrypts all the keys in the App.config file
        /// </summary>
        public void AppSettingsEncryptKeys()
        {
            try
            {
                Section[] listAllSections = ReadSettings();

                // The sections go to Security.TripleDESEncrypt, and the same array is then written
                // with Encrypt false, so WriteSettings stores each Value without adding its own
                // encryption.
                Security.TripleDESEncrypt(listAllSections);

                WriteSettings(listAllSections, false);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Decypts all the keys in the App.config file
        /// </summary>
        public void AppSettingsDecryptKeys()
        {
            try
            {
                Section[] listAllSections = ReadSettings();

                // Mirror of AppSettingsEncryptKeys, with Security.TripleDESDecrypt in place of the
                // encryption step.
                Security.TripleDESDecrypt(listAllSections);

                WriteSettings(listAllSections, false);
            }
            catch
            {
                throw;
            }
		}

		/// <summary>
		/// Reloads the file and returns one Section per child of the first appSettings element,
		/// with result[i] matching child i in document order.
		/// </summary>
		public Section[] ReadSettings()
		{
			bool refresh = false;
			
			try
			{
				_xmlDoc = loadConfigDocument();

				_SettingsReader = new AppSettingsReader();
				
				XmlNode nodes = _xmlDoc.SelectSingleNode( "//appSettings" );
				
				if ( nodes == null )
					throw new InvalidOperationException("//appSettings");

                Section[] result = new Section[nodes.ChildNodes.Count];

                for ( int i = 0 ; i < nodes.ChildNodes.Count ; i++ )
				{
					XmlNode node = nodes.ChildNodes[i];
					if ( node != null )
					{
						// The first attribute of each child is taken as its key.
						string KeyInList = node.Attributes[0].Value;
                        bool bRefresh = false;
                        // Each key goes through the single-key overload, which may rewrite the
                        // file in encrypted form and set bRefresh; once any entry sets it, refresh
                        // stays true for the rest of the loop.
                        Section s = ReadSettings(KeyInList, ref bRefresh);
						if (!refresh)
							if (bRefresh)
								refresh = bRefresh;
						
						result[i] = s;
					}
				}
                // Reload in the Xml c'est changé
				if (refresh)
					_xmlDoc = loadConfigDocument();
                
                return result;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		
		/// <summary>
		/// With Encrypt off this always returns true. With it on, false comes only when the text
		/// neither starts with "Encrypt Key [" nor ends with ']': "Port" gives false, while
		/// "Encrypt Key [abc]" gives true.
		/// </summary>
		public bool IsEncryptKey (string Value)
		{
			if (!Encrypt)
				return true;
			
			if ((Value.IndexOf("Encrypt Key [") != 0) && (Value.LastIndexOf(']') != Value.Length-1))
				return false;
			
			return true;
		}

        /// <summary>
        /// Returns only the value; when the lookup rewrote the file, the document is loaded again
        /// so later lookups find the encrypted entry.
        /// </summary>
        public string ReadSettings(string Key)
        {
			bool refresh = false;
			Section s = ReadSettings(Key, ref refresh);
			if (refresh)
				loadConfigDocument();
			return s.Value;
        }

        /// <summary>
        /// Finds an add element with key Key anywhere in the document, then, if none exists and
        /// CryptAllowed is true, one keyed "Encrypt Key [" plus the encrypted key plus "]". With
        /// Encrypt off, the Section carries Key as both key and encrypted key. With it on, a
        /// recognised encrypted entry is decrypted, and a plain entry is rewritten encrypted in the
        /// file with Reload set to true.
        /// </summary>
        public Section ReadSettings(string Key, ref bool Reload)
        {
            try
            {
                XmlElement element = (XmlElement)_xmlDoc.SelectSingleNode(string.Format("//add[@key='{0}']", Key));

                // Try if the Key exist without crypted
                if (element == null)
                {
                    // The encrypted form of the key is looked up only when CryptAllowed() is
                    // true.
                    if (CryptAllowed())
                    {
                        // Try with a Crypted Key
                        Key = string.Format("Encrypt Key [{0}]", TextEncryption.Encrypt(Key));
                        // From here Key holds the encrypted form, and that form goes into the
                        // returned Section and any later rewrite.
                        element = (XmlElement)_xmlDoc.SelectSingleNode(string.Format("//add[@key='{0}']", Key));
                        if (element == null)
							throw new InvalidOperationException(string.Format("//appSettings"));
                    }
                }

				string result = string.Empty;
				// Attributes[1] is taken as the value, so each add element must list key before
				// value.
				result = element.Attributes[1].Value;
				
				if (!Encrypt)
					return new Section(Key, Key, result);

				if (IsEncryptKey(Key))
				{
					// Delete [ ] crypt info contents in the value and the key
					result = result.Replace("[", " ");
					result = result.Replace("]", " ");
					// A stored "[abc]" reaches Decrypt as " abc ", because the brackets were
					// turned into spaces rather than removed.
					result = TextEncryption.Decrypt(result);
					
					string tKeyDecrypt = Key;
					// A key "Encrypt Key [abc]" becomes " abc " in the same way before it is
					// decrypted.
					tKeyDecrypt = tKeyDecrypt.Replace("Encrypt Key [", " ");
					tKeyDecrypt = tKeyDecrypt.Replace("]", " ");
					tKeyDecrypt = TextEncryption.Decrypt(tKeyDecrypt);
					
					return new Section(tKeyDecrypt, Key, result);
				}
				
				//Write the Setting in Encry mode
				if (CryptAllowed())
					WriteSettings(Key, result, true);
				else
					throw new ApplicationException("Config section invalid");
				
				// Reload tells callers that the file on disk changed, so any document they loaded
				// earlier is out of date.
				Reload = true;
				// The encrypted key is computed again from Key, and Value is the plain text that
				// was just read.
				return new Section(Key, string.Format("Encrypt Key [{0}]", TextEncryption.Encrypt(Key)), result);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
		
		/// <summary>
		/// True only when _Info, run through TextEncryption.Decrypt and then Decrypt2, equals
		/// TextEncryption.initParam.
		/// </summary>
		private bool CryptAllowed ()
		{
            return (TextEncryption.Decrypt2(TextEncryption.Decrypt(_Info)) == TextEncryption.initParam);
		}

        /// <summary>
        /// Loads a fresh copy of the file, updates the first add element whose key equals Key, and
        /// saves it. The Encrypt parameter hides the property of the same name, although
        /// IsEncryptKey still reads the property. If Key is not found, nothing changes, but the
        /// file is still saved and true is returned.
        /// </summary>
        public bool WriteSettings(string Key, string NewValue, bool Encrypt)
        {
			XmlDocument xmlDoc = loadConfigDocument();

            XmlNode node = xmlDoc.SelectSingleNode("//appSettings");
            if ( node == null )
				throw new InvalidOperationException("//appSettings");

            try
            {
                // The path begins with //, so it searches the whole document, not only under
                // appSettings.
                XmlElement elem = (XmlElement)node.SelectSingleNode(string.Format("//add[@key='{0}']", Key));
                if (elem != null)
                {
                    if (Encrypt)
                    {
                        if (!IsEncryptKey(Key))
                            elem.SetAttribute("key", string.Format("Encrypt Key [{0}]", TextEncryption.Encrypt(Key)));

                        // The value is stored as "[" plus the encrypted text plus "]", the form
                        // that ReadSettings strips the brackets from.
                        elem.SetAttribute("value", string.Format("[{0}]", TextEncryption.Encrypt(NewValue)));
                    }
                    else
                        elem.SetAttribute("value", NewValue);
                }

                xmlDoc.Save(getConfigFilePath());
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Each Section is written by the single-key overload under its Key, so every entry loads
        /// and saves the file again; a failure stops the loop, and entries already written stay
        /// saved.
        /// </summary>
        public bool WriteSettings(Section[] DicoKeys, bool Encrypt)
        {
            try
            {
                for (int i = 0; i < DicoKeys.Length; i++)
                {
                    WriteSettings(DicoKeys[i].Key.ToString(), DicoKeys[i].Value.ToString(), Encrypt);
                }
                return true;
            }
            catch
            {
                throw;
            }
        }
        
        /// <summary>
        /// Remove setting.
        /// </summary>
        /// <param name="key"> Key to be removed. </param>
        public void RemoveSetting( string key )
		{
			XmlDocument xmlDoc = loadConfigDocument();

			XmlNode node = xmlDoc.SelectSingleNode( "//appSettings" );
			try
			{
				if ( node == null )
					throw new InvalidOperationException("//appSettings");

				node.RemoveChild(node.SelectSingleNode(string.Format("//add[@key='{0}']", key)));

				xmlDoc.Save( getConfigFilePath() );
			}
			catch ( NullReferenceException e )
			{
				// Only a NullReferenceException is wrapped here; the InvalidOperationException
				// above and any Save error pass through unchanged.
				throw new Exception(string.Format("//appSettings", key), e);
			}
		}

		/// <summary>
		/// Replaces _xmlDoc with a freshly parsed copy of the file and returns it, so changes made
		/// on disk since the last call are picked up.
		/// </summary>
		private XmlDocument loadConfigDocument()
		{
			_xmlDoc = null;

            try
            {
                _xmlDoc = new XmlDocument();
                // With no resolver set, external DTDs and entities named in the file are not
                // fetched.
                _xmlDoc.XmlResolver = null;
                _xmlDoc.Load(getConfigFilePath());

                return _xmlDoc;
            }
            catch (FileNotFoundException e)
            {
                throw e;
            }
		}

		private string getConfigFilePath()
		{
			// The config path is the assembly's file path with ".config" appended: Tool.exe gives
			// Tool.exe.config.
			return _CurrentAssembly.Location + ".config";
		}
		
		public void Dispose ()
		{
			// Only the reader reference is cleared; the loaded XML document is left as it is.
			_SettingsReader = null;
		}
	}
}
