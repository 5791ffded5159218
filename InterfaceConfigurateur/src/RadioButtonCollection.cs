using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace InterfaceConfigurateur
{
    /// <summary>
    /// Ordered list of RadioButtonItem wrappers with text as the lookup key. The collection owns
    /// each item's RadioButton: every removal path disposes the control before dropping the item.
    /// </summary>
    class RadioButtonCollection
    {
        public enum Type_Apparence
        {
            RadioButton_Classic,
            RadioButton_Flat,
            Button_Classic,
            Button_Flat
        }

        /// <summary>
        /// Raised after an item is appended. The constructor sets it; the string Add checks for
        /// null but the item Add calls it without a check.
        /// </summary>
        public ElementAddingEventHandler ElementAdding;

        List<RadioButtonItem> _items = new List<RadioButtonItem>();
        public RadioButtonItem this[int index]
        {
            get
            {
                // A negative index returns null instead of throwing. Indices at or past Count
                // still throw ArgumentOutOfRangeException.
                if (index > -1)
                    return _items[index];
                else
                    return null;
            }
            set
            {
                _items[index] = value;
            }
        }
        /// <summary>
        /// Lookup by exact, case-sensitive text. The first match wins, and null is returned when
        /// nothing matches.
        /// </summary>
        public RadioButtonItem this[string text]
        {
            get
            {
                for (int i = 0; i < _items.Count; i++)
                {
                    if (_items[i].Text == text)
                        return _items[i];
                }
                return null;
            }
            // Replaces only the first item whose text matches. When nothing matches, the
            // assignment is silently ignored.
            set
            {
                for (int i = 0; i < _items.Count; i++)
                {
                    if (_items[i].Text == text)
                    {
                        _items[i] = value;
                        return;
                    }
                }
            }
        }

        Type_Apparence _apparence = Type_Apparence.RadioButton_Classic;

        public RadioButtonCollection(ElementAddingEventHandler eventHandler)
        {
            ElementAdding = eventHandler;
        }

        /// <summary>
        /// Juste pour que les éléments de la collection aient le bon style
        /// </summary>
        public Type_Apparence Apparence
        {
            get
            {
                return _apparence;
            }
            // Restyles only the items present now. Items added later keep their own default look.
            // RadioButton_Flat has no case here, so selecting it stores the value but leaves
            // existing controls unchanged.
            set
            {
                _apparence = value;
                switch(_apparence)
                {
                    case Type_Apparence.RadioButton_Classic:
                        for(int i=0; i<_items.Count; i++)
                        {
                            _items[i]._radioButton.Appearance = Appearance.Normal;
                            _items[i]._radioButton.FlatStyle = FlatStyle.Standard;
                        }
                        break;
                    case Type_Apparence.Button_Classic:
                        for (int i = 0; i < _items.Count; i++)
                        {
                            _items[i]._radioButton.Appearance = Appearance.Button;
                            _items[i]._radioButton.FlatStyle = FlatStyle.Standard;
                        }
                        break;
                    case Type_Apparence.Button_Flat:
                        for (int i = 0; i < _items.Count; i++)
                        {
                            _items[i]._radioButton.Appearance = Appearance.Button;
                            _items[i]._radioButton.FlatStyle = FlatStyle.Flat;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Renvoi le nombre d'élements de la collection
        /// </summary>
        public int Count
        {
            get
            {
                return _items.Count;
            }
        }

        /// <summary>
        /// Ajoute un element à la collection (basic)
        /// </summary>
        /// <param name="text">Texte de l'élément</param>
        public void Add(string text)
        {
            // A duplicate text is silently ignored, so the listener is not notified for it.
            // Contrast with Add(RadioButtonItem), which throws.
            bool ok = true;

            for (int i = 0; i < _items.Count; i++)
            {
                if (_items[i].Text == text)
                    ok = false;
            }
            if (ok)
            {
                _items.Add(new RadioButtonItem(text));
                
                if (ElementAdding != null)
                    ElementAdding(this, new EventArgs());
            }
        }

        /// <summary>
        /// Ajoute un element à la collection
        /// </summary>
        /// <param name="item">Element à ajouter</param>
        public void Add(RadioButtonItem item)
        {
            // Text must stay unique so lookups by text are unambiguous. A null item throws
            // NullReferenceException when it reads item.Text.
            for (int i = 0; i < _items.Count; i++)
            {
                if (_items[i].Text == item.Text)
                    throw new Exception("Element déjà exitant.");
            }
            _items.Add(item);
            ElementAdding(this, new EventArgs());
        }

        /// <summary>
        /// Retire un element de la collection
        /// </summary>
        /// <param name="index">Index de l'element à retirer</param>
        public void Remove(int index)
        {
            // Dispose runs before removal so the control is released while still reachable.
            // List.Remove removes the first reference-equal entry, and that is this same item.
            _items[index]._radioButton.Dispose();
            _items.Remove(_items[index]);
        }

        /// <summary>
        /// Retire un element de la collection
        /// </summary>
        /// <param name="texte">Texte de l'element à retirer</param>
        public void Remove(string texte)
        {
            int index = -1;
            bool contient = false;

            // The loop variable starts at 0, so the -1 initial value never survives. When no text
            // matches, index ends at Count, and only the contient flag stops an out-of-range
            // Remove.
            for (index = 0; index < _items.Count; index++)
            {
                if (_items[index].Text == texte)
                {
                    contient = true;
                    break;
                }
            }
            if (index > -1 && contient)
            {
                Remove(index);
            }
        }

        /// <summary>
        /// Retire un element de la collection
        /// </summary>
        /// <param name="item">Element à retirer</param>
        public void Remove(RadioButtonItem item)
        {
            // Null is ignored. The control is disposed even if the item was not in the list, so a
            // foreign item's button is disposed anyway.
            if (item != null)
            {
                item._radioButton.Dispose();
                _items.Remove(item);
            }
        }

        /// <summary>
        /// Cherche l'index d'un élément avec son texte
        /// </summary>
        /// <param name="text">Texte (Exacte) à chercher</param>
        /// <returns>Index de l'élément</returns>
        public int IndexOf(string text)
        {
            int index = -1;
            bool contient = false;

            // When no text matches, index ends at Count, so it is reset to -1 after the loop.
            for (index = 0; index < _items.Count; index++)
            {
                if (_items[index].Text == text)
                {
                    contient = true;
                    break;
                }
            }
            if (!contient)
                index = -1;

            return index;
        }

        /// <summary>
        /// Cherche l'index d'un élément
        /// </summary>
        /// <param name="item">Element à chercher</param>
        /// <returns>Index de l'élément</returns>
        public int IndexOf(RadioButtonItem item)
        {
            int index = -1;
            bool contient = false;

            // Matches by text rather than by reference. A different item instance with the same
            // text reports that item's index.
            for (index = 0; index < _items.Count; index++)
            {
                if (_items[index].Text == item.Text)
                {
                    contient = true;
                    break;
                }
            }
            if (!contient)
                index = -1;

            return index;
        }

        /// <summary>
        /// Détermine si la collection contient l'element recherché
        /// </summary>
        /// <param name="text">Texte (Exacte) à chercher</param>
        /// <returns>True si existant false si inexistant</returns>
        public bool Contains(string text)
        {
            return (IndexOf(text) > -1);
        }

        /// <summary>
        /// Détermine si la collection contient l'element recherché
        /// </summary>
        /// <param name="item">Element à chercher</param>
        /// <returns>True si existant false si inexistant</returns>
        public bool Contains(RadioButtonItem item)
        {
            return (IndexOf(item) > -1);
        }

        /// <summary>
        /// Vide totalement la collection
        /// </summary>
        public void Clear()
        {
            if (_items.Count > 0)
            {
                // Disposes every control before emptying the list, so no control is left orphaned.
                // Calling this on an empty collection does nothing.
                for (int i = _items.Count - 1; i >= 0; i--)
                {
                    _items[i]._radioButton.Dispose();
                }
                _items.Clear();
            }
        }
    }
}
