/*
 * Supplies an empty placeholder value chosen from a type's short name, and reports whether the
 * Windows wininet call sees a live network connection.
 */
using System;

namespace Zalmevo
{
    public class Generale
    {
        /// <summary>
        /// <para>Controlla e restituisce il valore della connessione.</para>
        /// </summary>
        [System.Runtime.InteropServices.DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int conn, int val);

        /// <summary>
        /// <para>Restituisce il valore nullo in base al tipo.</para>
        /// </summary>
        public static object getNull(Type tipo)
        {
            // A null type is treated as object, which falls to the default case and returns null.
            if (tipo == null)
            {
                tipo = typeof(object);
            }

            // Matching uses the lowercased short Name, so namespaces are ignored, and
            // Nullable<int> (named "Nullable`1") falls to the default case and gets null.
            switch (tipo.Name.ToLower())
            {
                case "char":
                    return Etichette.cVuoto;
                case "color":
                    return System.Drawing.Color.Empty;
                case "guid":
                    return Guid.Empty;
                case "datetime":
                    return DateTime.MinValue;
                case "int16":
                case "int32":
                case "int64":
                case "uint16":
                case "uint32":
                case "uint64":
                case "numeric":
                case "float":
                case "single":
                case "double":
                    // Every numeric name returns the same boxed int 0, so a request for Double or
                    // Int64 still yields an Int32 object.
                    return 0;
                default:
                    return null;
            }
        }
        /// <summary>
        /// <para>Controlla se la connessione di rete è attiva.</para>
        /// </summary>
        public static bool InternetConnesso(out int connessione)
        {
            // Passes 0 as the reserved argument. The result is true when Windows reports a
            // connection, and connessione receives the flags describing it.
            return InternetGetConnectedState(out connessione, 0);
        }
    }
}
