/*
 * Models a host name as a list of lowercase labels (Dominio) and a final label (Estensione), with
 * a one-label form for the local host. isUrl parses text: an IP counts only when it equals
 * IP.LocalHost, otherwise the text is split on cPunti[0], a leading "www" is skipped and anything
 * after cPunti[1] in the last part is cut off. ToString rebuilds the name with "www" in front.
 * Host and GetHashCode use that text, while Equals compares the parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Zalmevo.Variabili;

namespace Zalmevo.Percorsi
{
    public class Url
    {
        public const string WWW = "www";
        /// <summary>
        /// This is the backing list for Dominio, and the getter hands out a copy of it.
        /// </summary>
        private List<string> lstDomini { get; } = new List<string>();
        public string[] Dominio
        {
            get { return lstDomini.ToArray(); }
            // Null, empty, or all-empty input throws EmptyArrayException. Empty entries are
            // skipped and the rest are lowercased, so { "Shop", "", "Example" } adds "shop" and
            // "example".
            set
            {
                if (value == null)
                    throw new EmptyArrayException("Dominio");
                int l = value.Length;
                if (l < 1)
                    throw new EmptyArrayException("Dominio");

                for (int i = 0; i < l; i++)
                    if (!string.IsNullOrEmpty(value[i]))
                        lstDomini.Add(value[i].ToLower());

                if(lstDomini.Count < 1)
                    throw new EmptyArrayException("Dominio");
            }
        }
        private string sEstensione;
        public string Estensione
        {
            get { return sEstensione; }
            set
            {
                // When the only label is the lowercased sLocalHost, the value is ignored and
                // sEstensione keeps its current value. This test reads Dominio, which is why the
                // constructors set Dominio before Estensione.
                if (Dominio.Length == 1)
                    if (Dominio[0] == Etichette.sLocalHost.ToLower())
                        return;
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentNullException();
                sEstensione = value;
            }
        }
        public Uri Host
        {
            get { return new Uri(Uri.UriSchemeHttp + Uri.SchemeDelimiter + ToString()); }
        }
        public Url(string[] domini, string estensione)
        {
            Dominio = domini;
            Estensione = estensione;
        }
        public Url(string url)
        {
            if (isUrl(url, out Url letto))
            {
                Dominio = letto.Dominio;
                Estensione = letto.Estensione;
            }
            else
                throw new InvalidException(typeof(Url), nameof(url));
        }
        /// <summary>
        /// Only uri.Host is used, so the scheme, port and path are discarded.
        /// </summary>
        public Url(Uri uri) : this(uri.Host)
        {
        }

        public static bool isUrl(string Stringa)
        {
            return isUrl(Stringa, out _);
        }
        public static bool isUrl(string Stringa, out Url url)
        {
            url = null;
            if (!string.IsNullOrEmpty(Stringa))
            {
                // Any IP other than IP.LocalHost makes the result false at once. The local host
                // gets a single label and an Estensione the setter ignores.
                if (IP.IsIP(Stringa, out IP ip))
                    if (ip.Equals(IP.LocalHost))
                    {
                        url = new Url(new string[] { Etichette.sLocalHost.ToLower() }, string.Empty);
                        return true;
                    }
                    else
                        return false;
                if (Stringa.Contains(Etichette.cPunti[0].ToString()))
                {
                    string[] parti = Stringa.Split(Etichette.cPunti[0]);
                    if (parti.Length > 1)
                    {
                        // For the parts "www", "Shop", "Example", "com", a becomes 1, so the
                        // labels are shop and example and the extension is "com".
                        int a = 0;
                        if (parti[a].ToLower() == WWW)
                            a++;
                        // Only the text before the first cPunti[1] in the last part is kept, and
                        // the length check runs on that.
                        parti[parti.Length - 1] = parti.Last().Split(Etichette.cPunti[1])[0];
                        // The last label must be 2 to 63 characters long.
                        if (parti.Last().Length < 2 || parti.Last().Length > 63)
                            return false;
                        List<string> domini = new List<string>();
                        int f = parti.Length;
                        for (int i = a; i < f - 1; i++)
                        {
                            if (!string.IsNullOrEmpty(parti[i]))
                                domini.Add(parti[i].ToLower());
                        }
                        // At least one label must lie between the skipped "www" and the last part.
                        // With the parts "www" and "com" the loop adds nothing and the result is
                        // false.
                        if (domini.Count > 0)
                        {
                            url = new Url(domini.ToArray(), parti.Last());
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The local host prints as its bare label. Any other name gets "www" + cPunti[0] in front
        /// even if the input lacked it, then each label followed by cPunti[0], then Estensione.
        /// </summary>
        public override string ToString()
        {
            if (Dominio.Length == 1)
                if (Dominio[0] == Etichette.sLocalHost.ToLower())
                    return Dominio[0];
            StringBuilder sb = new StringBuilder(WWW + Etichette.cPunti[0].ToString());
            foreach (string i in Dominio)
                sb.Append(i + Etichette.cPunti[0].ToString());
            return sb.Append(Estensione).ToString();
        }
        /// <summary>
        /// The hash follows the text, so Url instances that Equals finds equal hash alike.
        /// </summary>
        public override int GetHashCode() => ToString().GetHashCode();

        /// <summary>
        /// A string or Uri is first parsed into a Url; a string that does not parse throws
        /// InvalidException from the constructor. Labels are compared in order. Estensione keeps
        /// its original case and is compared with ==, so "com" and "COM" differ.
        /// </summary>
        public override bool Equals(object url)
        {
            if (url != null)
            {
                if (url.GetType() == typeof(String))
                    url = new Url(url.ToString()); 
                if (url.GetType() == typeof(Uri))
                    url = new Url((Uri)url);
                if (url.GetType() == typeof(Url))
                {
                    Url u = (Url)url;
                    if (this.Dominio.SequenceEqual(u.Dominio))
                        if (this.Estensione == u.Estensione)
                            return true;
                }
            }
            return false;
        }
    }
}
