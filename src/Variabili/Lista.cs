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
            // Null counts as empty, and so does an array whose items are all null or convert to an
            // empty string, e.g. { null, "" } returns true.
            if (array != null)
            {
                object[] obj = Enumerable.ToArray(Enumerable.Cast<object>(array));
                List<object> obj2 = new List<object>();
                foreach (object obj3 in obj)
                {
                    if (obj3 != null)
                    {
                        if (string.IsNullOrEmpty(obj3.ToString()) == false)
                        {
                            obj2.Add(obj3);
                        }
                    }
                }
                // One non-empty item is enough to return false.
                if (obj2.Count > 0) return false;
            }
            return true;
        }
    }
}
