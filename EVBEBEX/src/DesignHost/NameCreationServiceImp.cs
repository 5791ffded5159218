/*
 * Supplies designer component names by looking in a container for components of the requested
 * exact type whose site names are that type's name followed by an integer. CreateName builds the
 * next name from the lowest and highest numbers found. ValidateName relies on IsValidName's
 * letter-first rule and throws on rejection.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel;
using System.Windows.Forms;

namespace EVBEBEX.DesignHost
{
    class NameCreationServiceImp : INameCreationService
    {
        public string CreateName(IContainer container, Type type)
        {
            if (null == container)
                return string.Empty;

            // Get All Components
            ComponentCollection components = container.Components;

            // Set Up Index Helpers
            int minIndexValue = int.MaxValue;
            int maxIndexValue = int.MinValue;

            // Counts components of exactly this type, skipping subclasses, whether or not their
            // names carry a number.
            int maxIndex = 0;
            for (int i = 0; i < components.Count; ++i)
            {
                Component item = components[i] as Component;
                if (item.GetType() != type)
                    continue;
                maxIndex++;
                var l_strName = item.Site.Name;
                if (!l_strName.StartsWith(type.Name))
                    continue;
                // A suffix that is not an integer, as in a renamed component, makes int.Parse
                // throw; the exception is swallowed and that name is ignored.
                try
                {
                    int nameNumber = int.Parse(l_strName.Substring(type.Name.Length));
                    if (nameNumber < minIndexValue)
                        minIndexValue = nameNumber;
                    if (nameNumber > maxIndexValue)
                        maxIndexValue = nameNumber;
                }
                catch (Exception) { }
            }

            // First component of this type, or none of them has a numbered name
            if (maxIndex == 0 || minIndexValue == int.MaxValue)
            {
                return type.Name + "1";
            }

            // A free number below the lowest one is used before going past the highest: Label2 and
            // Label5 give Label1, while Label1 and Label3 give Label4, so gaps in the middle are
            // not filled.
            if (minIndexValue > 1)
            {
                int nameNum = minIndexValue - 1;
                return type.Name + nameNum.ToString();
            }
            else
            {
                int nameNum = maxIndexValue + 1;
                return type.Name + nameNum.ToString();
            }
        }

        public bool IsValidName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;

            if (!char.IsLetter(name, 0))
                return false;

            if (name.StartsWith("_"))
                return false;

            return true;
        }

        public void ValidateName(string name)
        {
            // Throws ArgumentException for any name IsValidName rejects, such as an empty string
            // or one starting with a digit.
            if (!IsValidName(name))
                throw new ArgumentException("Invalid name: " + name);
        }
    }
}
