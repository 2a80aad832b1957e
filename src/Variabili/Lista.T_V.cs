using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zalmevo.Variabili
{
    /// <summary>
    /// Lista per coppia Chiave - Elemento
    /// </summary>
    public class Lista<TipoChiave,TipoElemento> : IEnumerable<TipoElemento>, IList<TipoElemento>
    {
        #region PROPRIETA'

        /// <summary>
        /// Le chiavi della lista
        /// </summary>
        public TipoChiave[] Chiavi => lstChiavi.ToArray();
        /// <summary>
        /// Ritorna l'elemento all'indice specifico
        /// </summary>
        public TipoElemento this[int index]
        {
            // Positional access to the element; the key at the same position does not change.
            get => lstElementi[index];
            set => lstElementi[index] = value;
        }
        /// <summary>
        /// Ritorna gli elementi con la chiave specifica
        /// </summary>
        public TipoElemento[] this[TipoChiave key]
        {
            // All elements whose key equals key, in list order; empty when none match. Keys may
            // repeat.
            get
            {
                List<TipoElemento> elementi = new List<TipoElemento>();
                int count = lstChiavi.Count;
                for (int i = 0; i < count; i++)
                {
                    if (lstChiavi[i].Equals(key))
                    {
                        elementi.Add(lstElementi[i]);
                    }
                }
                return elementi.ToArray();
            }
            // Overwrites the elements with matching keys in order, one per array entry. Extra
            // array entries are ignored, and extra matches keep their old values. An empty array
            // throws IndexOutOfRangeException on the first match.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                int indice = 0;
                int count = lstChiavi.Count;
                for (int i = 0; i < count; i++)
                {
                    if (lstChiavi[i].Equals(key))
                    {
                        lstElementi[i] = value[indice];
                        indice++;
                    }
                    // Checked after every index, so with value.Length 2 the loop stops right after
                    // the second match.
                    if (indice >= value.Length)
                    {
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Ritorna la lista di elementi in formato collection
        /// </summary>
        public System.Collections.ObjectModel.Collection<TipoElemento> ToCollection
        {
            get
            {
                System.Collections.ObjectModel.Collection<TipoElemento> objCollection = new System.Collections.ObjectModel.Collection<TipoElemento>();
                for (int i = 0; i < lstElementi.Count; i++)
                {
                    objCollection.Add(lstElementi[i]);
                }
                return objCollection;
            }
        }
        /// <summary>
        /// Ritorna la lista di elementi in formato lista
        /// </summary>
        public List<TipoElemento> ToList => lstElementi.ToList();
        /// <summary>
        /// Ritorna la lista di elementi in formato di array
        /// </summary>
        public TipoElemento[] ToArray => lstElementi.ToArray();
        /// <summary>
        /// Ritorna la lista di elementi in formato di dizionario
        /// </summary>
        public Dictionary<TipoChiave, TipoElemento> ToDictionary
        {
            get
            {
                Dictionary<TipoChiave, TipoElemento> objDictionary = new Dictionary<TipoChiave, TipoElemento>();
                int count = lstElementi.Count;
                for (int i = 0; i < count; i++)
                {
                    // Dictionary.Add throws ArgumentException on a repeated key, so this fails
                    // whenever keys repeat.
                    objDictionary.Add(lstChiavi[i], lstElementi[i]);
                }
                return objDictionary;
            }
        }

        /// <summary>
        /// In sola lettura
        /// </summary>
        public bool IsReadOnly => false;
        /// <summary>
        /// Ritorna vero se la lista è vuota o nul
        /// </summary>
        public bool isNullOrEmpty => !this.Any();
        /// <summary>
        /// Numero di elementi nella lista
        /// </summary>
        public int Count => lstElementi.Count;
        /// <summary>
        /// Numero di elementi nella lista
        /// </summary>
        public int Length => lstElementi.Count;
        /// <summary>
        /// Le chiavi degli elementi
        /// </summary>
        private List<TipoChiave> lstChiavi { get; } = new List<TipoChiave>();
        /// <summary>
        /// Gli elementi
        /// </summary>
        private List<TipoElemento> lstElementi { get; } = new List<TipoElemento>();

        #endregion PROPRIETA'
        #region CLASSI

        /// <summary>
        /// Determina se la lista contiene un oggeto
        /// </summary>
        public bool Contains(TipoElemento item) => lstElementi.Contains(item);
        /// <summary>
        /// Determina se la lista contiene una chiave
        /// </summary>
        public bool ContainsKey(TipoChiave key) => lstChiavi.Contains(key);

        /// <summary>
        /// Ritorna l'oggetto alla chiave specificata
        /// </summary>
        public TipoElemento getElemento(TipoChiave chiave) => lstElementi[IndexOf(chiave)];
        /// <summary>
        /// Ritorna l'oggetto all'indice specificato
        /// </summary>
        public TipoElemento getElemento(int indice) => lstElementi[indice];
        /// <summary>
        /// Ritorna la chiave all'indice indicato
        /// </summary>
        public TipoChiave getChiave(int indice) => lstChiavi[indice];
        
        /// <summary>
        /// Ritorna i codici chiave di un elemento
        /// </summary>
        public TipoChiave[] getChiavi(TipoElemento elemento)
        {
            // Every key paired with elements equal to elemento; a null stored element is compared
            // without calling Equals on it.
            List<TipoChiave> chiavi = new List<TipoChiave>();
            int count = lstElementi.Count;
            for (int i = 0; i < count; i++)
            {
                if (Equals(lstElementi[i], elemento))
                {
                    chiavi.Add(lstChiavi[i]);
                }
            }
            return chiavi.ToArray();
        }

        /// <summary>
        /// Ritorna l'indice della lista alla chiave specificata
        /// </summary>
        public int IndexOf(TipoChiave key)
        {
            int count = lstChiavi.Count;
            for (int i = 0; i < count; i++)
            {
                // First match only; a repeated key returns its earliest position.
                if (lstChiavi[i].Equals(key))
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Ritorna l'indice della lista all'elemento specificato
        /// </summary>
        public int IndexOf(TipoElemento item)
        {
            int count = lstElementi.Count;
            for (int i = 0; i < count; i++)
            {
                if (Equals(lstElementi[i], item))
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Ritorna l'enumeratore
        /// </summary>
        public IEnumerator<TipoElemento> GetEnumerator() => lstElementi.GetEnumerator();
        /// <summary>
        /// Non-generic enumeration yields elements only, never keys.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator() => lstElementi.GetEnumerator();

        /// <summary>
        /// Inserisce un elemento con la chiave del suo indice
        /// </summary>
        public void Insert(int index, TipoElemento item) => Insert(index, item, index < lstChiavi.Count ? lstChiavi[index] : lstChiavi.LastOrDefault());
        /// <summary>
        /// Inserisce l'elemento nella lista all'indice specificato
        /// </summary>
        public void Insert(int index, TipoElemento item, TipoChiave key)
        {
            //controllo le variabili
            if (key == null)
            {
                // Keys and elements are stored as parallel lists; both are inserted at the same
                // index to keep them aligned.
                throw new ArgumentNullException("key");
            }
            //aggiungo l'elemento
            lstElementi.Insert(index, item);
            lstChiavi.Insert(index, key);
        }

        /// <summary>
        /// Aggiunge elemento alla lista con la chiave dell'ultimo elemento, o quella di default se vuota
        /// </summary>
        public void Add(TipoElemento item) => Add(lstChiavi.LastOrDefault(), item);
        /// <summary>
        /// Aggiunge elemento alla lista con la chiave specificata
        /// </summary>
        public void Add(TipoChiave key, TipoElemento item)
        {
            //controllo le variabili
            if (key == null)
            {
                // Key is added first and element second; both lists must stay the same length for
                // every index-based member.
                throw new ArgumentNullException("key");
            }
            //aggiungo l'elemento
            lstChiavi.Add(key);
            lstElementi.Add(item);
        }
        /// <summary>
        /// Copia la lista su array
        /// </summary>
        public void CopyTo(TipoElemento[] array, int arrayIndex)
        {
            int count = lstElementi.Count;
            // No bounds check: if the target array is too short, it throws after copying part of
            // the list.
            for (int i = arrayIndex, j = 0; j < count; i++, j++)
            {
                array[i] = lstElementi[j];
            }
        }

        /// <summary>
        /// Rimuove un elemento all'indice specificato
        /// </summary>
        public void RemoveAt(int index)
        {
            // An out-of-range index is silently ignored instead of throwing.
            if (index >= 0 && index < Count)
            {
                lstElementi.RemoveAt(index);
                lstChiavi.RemoveAt(index);
            }
        }
        /// <summary>
        /// Rimuove un elemento dalla lista
        /// </summary>
        public bool Remove(TipoElemento item)
        {
            int iIndice = IndexOf(item);
            // Removes only the first equal element, together with its key.
            if (iIndice == -1) return false;
            RemoveAt(iIndice);
            return true;
        }
        /// <summary>
        /// Pulisce la lista
        /// </summary>
        public void Clear()
        {
            // Both lists are cleared so the pairing stays consistent.
            lstElementi.Clear();
            lstChiavi.Clear();
        }

        /// <summary>
        /// Riproduce in forma di stringa la lista
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder objStringa = new System.Text.StringBuilder();
            int count = lstElementi.Count;
            for (int i = 0; i < count; i++)
            {
                // Each line is key, separator, element; no newline after the last one.
                objStringa.Append(lstChiavi[i] + Etichette.cPunti[1].ToString() + lstElementi[i]);
                if (i < lstElementi.Count - 1)
                {
                    objStringa.AppendLine();
                }
            }
            return objStringa.ToString();
        }
        /// <summary>
        /// Ottiene il codice hash dell'istanza corrente.
        /// </summary>
        public override int GetHashCode() => ToString().GetHashCode();
        /// <summary>
        /// Determina se l'oggetto specificato è uguale a quell'attuale
        /// </summary>
        public override bool Equals(object lista)
        {
            if(lista != null)
            {
                // Equality needs the exact same closed type, keys and elements pairwise in order;
                // a subclass instance never compares equal.
                if (lista.GetType() == typeof(Lista<TipoChiave, TipoElemento>))
                {
                    Lista<TipoChiave, TipoElemento> lista2 = (Lista<TipoChiave, TipoElemento>)lista;
                    if (this.Count == lista2.Count)
                    {
                        for (int i = 0; i < this.Count; i++)
                        {
                            if (this.lstChiavi[i].Equals(lista2.getChiave(i)) == false)
                            {
                                return false;
                            }

                            if (Equals(this.lstElementi[i], lista2.getElemento(i)) == false)
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                }
                else if (lista.GetType() == typeof(Lista<object, TipoElemento>))
                {
                    Lista<object, TipoElemento> lista2 = (Lista<object, TipoElemento>)lista;
                    if (this.Count == lista2.Count)
                    {
                        for (int i = 0; i < this.Count; i++)
                        {
                            if (this.lstElementi[i].Equals(lista2.getElemento(i)) == false)
                            {
                                return false;
                            }
                        }
                        return true;
                    }
                }
            }
            return false;
        }
 
        #endregion CLASSI
    }
}
