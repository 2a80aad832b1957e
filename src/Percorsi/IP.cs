/*
 * Holds a network address as a string array of either four decimal octets or six four-character
 * hex groups. Every constructor funnels its input into the Elementi setter, which validates and
 * normalizes before storing. IsIP turns text into that array by picking a separator from
 * Etichette.cPunti and splitting, then reports any InvalidException from the setter as false.
 * Versione, Tipo, ToString and Equals are all derived from the stored elements, and the static
 * LocalHost and ReteLocale instances are built through the int constructor.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using Zalmevo.Variabili;
using System.Net;

namespace Zalmevo.Percorsi {
    public class IP {
        public string[] Elementi
        {
            get => sElementi;
            set
            {
                if (Lista.IsNullOrEmpty(value))
                    throw new EmptyArrayException("Elementi");
                if (value.Length < 4)
                    throw new InvalidException("Elementi");
                // Arrays of length 4 or 5 take the four-octet branch and arrays of 6 or more take
                // the six-group branch; extra entries are ignored, so a five-element array
                // silently loses its fifth item.
                if (value.Length < 6)
                {
                    string[] vIPv4 = new string[4];
                    for (int conta = 0; conta < 4; conta++)
                        if (int.TryParse(value[conta], out int risultato))
                        {
                            if (risultato < 0 || risultato > 255)
                                throw new InvalidException("Elementi");
                            // Storing the parsed value rather than the input normalizes text, so
                            // "007" is kept as "7" and later compares equal to an address built
                            // from 7.
                            vIPv4[conta] = risultato.ToString();
                        }
                        else
                            throw new InvalidException("Elementi");
                    sElementi = vIPv4;
                }
                else
                {
                    string[] vIPv6 = new string[6];
                    for (int conta = 0; conta < 6; conta++)
                    {
                        // Each group must have at least four characters; longer groups are cut to
                        // their first four, so "0db8ff" is stored as "0db8".
                        int Lunghezza = value[conta].Length;
                        if (Lunghezza < 4)
                            throw new InvalidException("Elementi");
                        if (Lunghezza > 4)
                            value[conta] = value[conta].Substring(0, 4);
                        foreach (char carattere in value[conta])
                            if (!char.IsLetterOrDigit(carattere))
                                throw new InvalidException("Elementi");
                            else
                            {
                                // Digits pass directly; any other letter must be a through f in
                                // either case, so "00G1" is rejected while "0DB8" is accepted with
                                // its case kept.
                                if (!int.TryParse(carattere + "", out int numero))
                                {
                                    switch ((carattere + "").ToLower())
                                    {
                                        case "a":
                                        case "b":
                                        case "c":
                                        case "d":
                                        case "e":
                                        case "f":
                                            break;
                                        default:
                                            throw new InvalidException("Elementi");
                                    }
                                }
                            }
                        vIPv6[conta] = value[conta];
                    }
                    sElementi = vIPv6;
                }
            }
        }
        string[] sElementi { get; set; } = new string[6];
        public string Versione
        {
            get
            {
                // The setter only ever stores four or six elements, so the label depends purely on
                // that count.
                if (Elementi.Length == 4)
                    return Etichette.sIP[1];
                else if (Elementi.Length == 6)
                    return Etichette.sIP[2];
                throw new InvalidException("Elementi");
            }
        }
        public string Tipo
        {
            get
            {
                if (Versione == Etichette.sIP[1])
                {
                    string local = Etichette.sLocal + " " + Etichette.sNetwork[0].ToLower();
                    if (Elementi[0] == ReteLocale[1].Elementi[0])
                        return local;
                    if (Elementi[0] == ReteLocale[0].Elementi[0])
                        if (Elementi[1] == ReteLocale[0].Elementi[1])
                            return local;
                }
                return Etichette.sGeneric + " " + Versione + " " + Etichette.IPAdress;
            }
        }
        public IP(string[] elementi) => Elementi = elementi;
        public IP(string indirizzo)
        {
            // Parsing happens in IsIP, and its elements are then passed through the setter a
            // second time.
            if (!IsIP(indirizzo, out var IpGenerico))
                throw new InvalidException(Etichette.IPAdress,"indirizzo");
            Elementi = IpGenerico.Elementi;
        }
        /// <summary>
        /// Out-of-range values such as 256 are not caught here but by the setter, which throws
        /// InvalidException.
        /// </summary>
        public IP(int valore1, int valore2, int valore3, int valore4) =>
            Elementi = new[] { valore1.ToString(), valore2.ToString(),
                valore3.ToString(), valore4.ToString() };
        public IP(byte valore1, byte valore2, byte valore3, byte valore4) =>
            Elementi = new[] { valore1.ToString(), valore2.ToString(),
                valore3.ToString(), valore4.ToString() };
        /// <summary>
        /// Six elements are used when either valore5 or valore6 is non-empty, so supplying only
        /// valore5 leaves an empty sixth group that the setter rejects.
        /// </summary>
        public IP(string valore1, string valore2, string valore3, string valore4,
            string valore5 = "", string valore6 = "") =>
            Elementi = string.IsNullOrEmpty(valore5 + valore6) ? new[] { valore1, valore2, valore3, valore4 }
                : new[] { valore1, valore2, valore3, valore4,valore5,valore6 };
        /// <summary> Check if a string is a IP </summary>
        /// <param name="ip"> Variabile da controlalre </param>
        public static bool IsIP(string ip)
        {
            return IsIP(ip, out _);
        }
        public static bool IsIP(string Stringa, out IP ip)
        {
            ip = null;
            if (!string.IsNullOrEmpty(Stringa))
            {
                // The text before the first cPunti[1] is compared case-insensitively with
                // sLocalHost, and a match returns the shared LocalHost instance.
                if (Stringa.Split(Etichette.cPunti[1])[0].ToLower() == Etichette.sLocalHost.ToLower())
                {
                    ip = IP.LocalHost;
                    return true;
                }
                if (Stringa.Contains(Etichette.cPunti[0]) || Stringa.Contains(Etichette.cPunti[1]))
                {
                    char Punti = Etichette.cPunti[1];
                    // When both separators occur, cPunti[0] wins and the four-octet path is taken.
                    if (Stringa.Contains(Etichette.cPunti[0]))
                        Punti = Etichette.cPunti[0];
                    string[] Elementi = Stringa.Split(Punti);
                    if (Punti == Etichette.cPunti[0])
                    {
                        // Anything after cPunti[1] in the last piece is dropped before counting,
                        // so a trailing suffix on the final octet does not break parsing.
                        Elementi[Elementi.Length - 1] = Elementi.Last().Split(Etichette.cPunti[1])[0];
                        switch (Elementi.Length)
                        {
                            case 4:
                                // Only integer parsing is checked here; the 0–255 range is
                                // enforced by the setter during construction at the end.
                                foreach (var elemento in Elementi)
                                    if (!int.TryParse(elemento, out _))
                                        return false;
                                break;
                            default:
                                return false;
                        }
                    }
                    else
                    {
                        // Seven pieces are reduced to six by discarding the last one.
                        if (Elementi.Length == 7)
                            Elementi = new[] { Elementi[0], Elementi[1], Elementi[2], Elementi[3], Elementi[4], Elementi[5] };
                        
                        if (Elementi.Length == 6)
                            foreach (var elemento in Elementi)
                            {
                                foreach (var Carattere in elemento)
                                {
                                    // Whitespace is rejected anywhere in a group, including after
                                    // the fourth character, which the setter would otherwise
                                    // truncate away unchecked.
                                    if (Char.IsWhiteSpace(Carattere))
                                        return false;
                                }
                            }
                        else return false;
                    }
                    // Setter failures on range, length or hex characters surface here as false
                    // instead of exceptions.
                    try { ip = new IP(Elementi); }
                    catch (InvalidException) { return false; }
                    return true;
                }
            }
            return false;
        }
        public static IP[] getIP()
        {
            List<IP> Ips = new List<IP>();
            // Resolves the machine's own host name through DNS and keeps only the addresses whose
            // text IsIP accepts; others are left out without error.
            foreach (var ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                if (IsIP(ip.ToString(), out IP indirizzo))
                    Ips.Add(indirizzo);
            return Ips.ToArray();
        }
        /// <summary>
        /// Prende un percorso come input netto per capire se ci sia un Indirizzo IP di intestazione e ritorna il suddetto - "IP\" Esempio: "192.168.0.1\C:" Ritornerà un valore come 192.168.0.1
        /// </summary>
        /// <param name="percorso"> Percorso - Variabile da analizzare </param>
        /// <returns> L'IP se esiste </returns>
        /// <exception cref="ArgumentNullException"> percorso </exception>
        public static string getIP(string percorso)
        {
            if (string.IsNullOrEmpty(percorso))
                throw new ArgumentNullException("percorso");
            // Skips the first two characters, then returns everything up to the first
            // Etichette.cSlash[0]. Input shorter than two characters or with no such separator
            // makes Substring throw.
            percorso = percorso.Substring(2);
            return percorso.Substring(0, percorso.IndexOf(Etichette.cSlash[0]));
        }
        public static IP LocalHost { get; } = new IP(127, 0, 0, 1);
        public static IP[] ReteLocale { get; } =
            new[] { new IP(192, 168, 0, 0),
                new IP(10, 0, 0, 0) };
        #region System.Object
        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="indirizzo">The <see cref="T:System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="T:System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object indirizzo)
        {
            // Equality requires the exact IP type, the same element count and ordinal,
            // case-sensitive matches, so six-group addresses differing only in letter case are not
            // equal.
            if (indirizzo != null)
                if (indirizzo.GetType() == typeof(IP))
                {
                    IP ip = (IP)indirizzo;
                    int Lunghezza = Elementi.Length;
                    if (Lunghezza == ip.Elementi.Length)
                    {
                        for (int Conta = 0; Conta < Lunghezza; Conta++)
                            if (Elementi[Conta] != ip.Elementi[Conta])
                                return false;
                        return true;
                    }
                }
            return false;
        }
        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object" />.
        /// </returns>
        public override int GetHashCode() => ToString().GetHashCode();
        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Four-octet addresses are joined with cPunti[0] and six-group ones with cPunti[1],
            // with separators only between elements; GetHashCode hashes this text, keeping it
            // consistent with Equals.
            char Separatore = Etichette.cPunti[0];
            if (Versione == Etichette.sIP[2])
                Separatore = Etichette.cPunti[1];
            StringBuilder Builder = new StringBuilder();
            int Lunghezza = Elementi.Length;
            for (int conta = 0; conta < Lunghezza; conta++)
            {
                Builder.Append(Elementi[conta]);
                if (conta < Lunghezza - 1)
                    Builder.Append(Separatore);
            }
            return Builder.ToString();
        }
        #endregion
    }
}
