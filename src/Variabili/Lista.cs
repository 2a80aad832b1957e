/*
 * Extension that counts an array as empty when it is null, or when each element is null or gives
 * an empty string from ToString. For example, { null, "" } is empty while { "", "a" } is not.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zalmevo.Variabili
{
    /// <summary>
    /// Lista di un normale elemento
    /// </summary>
    public static class Lista
    {
        /// <summary>
        /// Determina se l'array è nullo o vuoto
        /// </summary>
        public static bool IsNullOrEmpty(this Array array)
        {
            if (array != null)
            {
                // Cast<object> works for any element type and any rank.
                object[] elementi = array.Cast<object>().ToArray();
                List<object> pieni = new List<object>();
                foreach (object elemento in elementi)
                {
                    if (elemento != null)
                    {
                        if (string.IsNullOrEmpty(elemento.ToString()) == false)
                        {
                            pieni.Add(elemento);
                        }
                    }
                }
                if (pieni.Count > 0) return false;
            }
            return true;
        }
    }
}
