using System;
using System.Linq;
using System.Text;
namespace Zalmevo.Variabili
{
    /// <summary>
    /// A date and time stored as separately validated fields plus a fixed offset. DataFusoOrario
    /// builds the DateTimeOffset on demand from them.
    /// </summary>
    public class Orario
    {
        public const string FormatoData = "yyyy-MM-dd";
        public const string FormatoOrario = "HH:mm:ss";
        protected const string sFormatoMilionesimi = ".fffffff";
        public int Anno
        {
            get => iAnno;
            set
            {
                if (!AnnoValido(value))
                    throw new InvalidException("Anno");
                iAnno = value;
            }
        }
        /// <summary>
        /// Field defaults match the constructor defaults, giving 1991-01-01 00:00:00.000 at UTC.
        /// </summary>
        private int iAnno = 1991;
        public bool Bisestile => isBisestile(Anno);
        public int Mese
        {
            get => iMese;
            set
            {
                if (value < 1) throw new InvalidException("Mese");
                else if (value > 12) throw new InvalidException("Mese");
                else iMese = value;
            }
        }
        private int iMese = 1;
        /// <summary>
        /// Depends on both Anno and Mese. Example: Mese 2 gives 29 in 2000 and 28 in 1900.
        /// </summary>
        public int GiorniDelMese => getGiorniDelMese(Bisestile)[Mese-1];
        public int Giorno {
            get => iGiorno;
            set
            {
                // Checked against the current Anno and Mese, so those must be set first. Changing
                // Mese or Anno later does not recheck Giorno, and DataFusoOrario throws if the
                // stored fields do not form a real date.
                if (value < 1) throw new InvalidException("Giorno");
                else if (value > GiorniDelMese) throw new InvalidException("Giorno");
                else iGiorno = value;
            }
        }
        private int iGiorno = 1;
        public int Ora
        {
            get => iOra;
            set
            {
                if (value < 0) throw new InvalidException("Ora");
                else if (value > 23) throw new InvalidException("Ora");
                else iOra = value;
            }
        }
        private int iOra = 0;
        public int Minuti
        {
            get => iMinuti;
            set
            {
                if (!MinutiSecondiValidi(value))
                    throw new InvalidException("Minuti");
                else iMinuti = value;
            }
        }
        private int iMinuti = 0;
        public int Secondi
        {
            get => iSecondi; set
            {
                if (!MinutiSecondiValidi(value))
                    throw new InvalidException("Secondi");
                else iSecondi = value;
            }
        }
        private int iSecondi = 0;
        public int Millisecondi
        {
            get => iMillisecondi;
            set
            {
                if (value < 0) throw new InvalidException("Millisecondi");
                else if (value > 999) throw new InvalidException("Millisecondi");
                else iMillisecondi = value;
            }
        }
        private int iMillisecondi = 0;

        /// <summary>
        /// A null value is ignored and the previous zone is kept.
        /// </summary>
        public FusoOrario Fusoorario { get=> foFuso;
            set
            {
                if (value != null)
                    foFuso = value;
            }
        }
        /// <summary>
        /// BaseUTC builds a new object on each call. Comparisons go through FusoOrario.Equals,
        /// which compares Ora and Minuti.
        /// </summary>
        private FusoOrario foFuso = FusoOrario.BaseUTC;
        public DateTimeKind TipoFusoOrario
        {
            get
            {
                // Utc is checked before Local, so on a machine whose base offset is zero the
                // result is Utc. Local compares against the base offset only, with daylight saving
                // not considered.
                if (Fusoorario.Equals(FusoOrario.BaseUTC))
                    return DateTimeKind.Utc;
                else if (Fusoorario.Equals(FusoOrario.Locale))
                    return DateTimeKind.Local;
                else return DateTimeKind.Unspecified;
            }
        }
        /// <summary>
        /// The current instant expressed in UTC, with a zero offset.
        /// </summary>
        public static Orario Now => new Orario(DateTime.Now.ToUniversalTime(), TimeZoneInfo.Utc);
        public long Ticks {
            // DateTimeOffset.Ticks counts the clock time in this object's own zone, not the UTC
            // instant.
            get => DataFusoOrario.Ticks;
            set {
                // Ticks beyond DateTime.MaxValue make the DateTime constructor throw.
                // Sub-millisecond ticks are lost because only Millisecondi is kept.
                if (value < 0)
                    throw new InvalidException("Ticks");
                // The current zone is reused, so the offset does not change.
                var temp = new Orario(value, Fusoorario);
                // Anno and Mese are assigned before Giorno, because the day range depends on them.
                Anno = temp.Anno;
                Mese = temp.Mese;
                Giorno = temp.Giorno;
                Ora = temp.Ora;
                Minuti = temp.Minuti;
                Secondi = temp.Secondi;
                Millisecondi = temp.Millisecondi;
            }
        }
        /// <summary>
        /// Example: 10:00 at +02:00 gives 08:00 with Kind Utc.
        /// </summary>
        public DateTime Data => DataFusoOrario.UtcDateTime; // L'orario in UTC secondo il proprio fuso, non quello dell'elaboratore
        /// <summary>
        /// DateTimeOffset needs a real date and an offset within fourteen hours, so an offset such
        /// as +14:30 throws here.
        /// </summary>
        public DateTimeOffset DataFusoOrario => new DateTimeOffset(Anno, Mese, Giorno, Ora, Minuti,Secondi,Millisecondi,Fusoorario.Differenza);
        // Metodi 
        /// <summary> Costruisce l'oggetto orario fornito a partire dai dati ricevuti in input . Se non viene scritto nulla si intende una data nulla </summary>
        /// <param name="anno"> Anno di riferimento </param>
        /// <param name="mese"> Mese dell'anno </param>
        /// <param name="giorno">  Giorno del mese  </param>
        /// <param name="ora"> Ora del giorno </param>
        /// <param name="minuti"> Minuti in base al minuto del mese </param>
        /// <param name="secondi"> Secondi del minuto </param>
        /// <param name="millisecondi"> Millisecondi dei secondi</param>
        /// <param name="fusoorario"> Fuso orario in cui è situato questo oggetto orario. Per default viene inserito il BaseUTC </param>
        public Orario(int anno = 1991, int mese = 1, int giorno = 1, int ora = 0, int minuti = 0, int secondi = 0, int millisecondi = 0, FusoOrario fusoorario = null)
        {
            // A null zone means UTC.
            if (fusoorario == null)
                fusoorario = FusoOrario.BaseUTC;
            // Giorno is validated against Anno and Mese, so this order is required.
            Anno = anno;
            Mese = mese;
            Giorno = giorno;
            Ora = ora;
            Minuti = minuti;
            Secondi = secondi;
            Millisecondi = millisecondi;
            Fusoorario = fusoorario;
        }
        /// <summary> Costruisce un oggetto orario tramite un DateTime ed un eventuale fuso orario determinato da una stringa determinata attraverso TimeZoneInfo.Id . Nel caso non venga
        /// specificato nulla il fuso viene considerato UTC </summary>
        /// <param name="data"> Data col datetime da reinterpretare </param>
        /// <param name="fusoorario"> Fuso orario in cui è informato il DateTime, se non viene specificato viene considerato TimeZoneInfo.Utc </param>
        public Orario(DateTime data, TimeZoneInfo fusoorario = null) : this(data.Year,data.Month,data.Day,data.Hour,data.Minute,data.Second,data.Millisecond,new FusoOrario((fusoorario ?? TimeZoneInfo.Utc).GetUtcOffset(data))) { }
        /// <summary> Costruisce un oggetto orario tramite un DateTime ed un eventuale fuso orario determinato da una stringa determinata attraverso TimeZoneInfo.Id . Nel caso non venga
        /// specificato nulla il fuso viene considerato UTC </summary>
        /// <param name="data"> Data col datetime da reinterpretare </param>
        /// <param name="fusoorario"> Fuso orario in cui è informato il DateTime, se non viene specificato viene considerato TimeZoneInfo.Utc </param>
        public Orario(DateTime data,TimeSpan fusoorario) : this(data.Year, data.Month, data.Day, data.Hour, data.Minute, data.Second, data.Millisecond, new FusoOrario(fusoorario)) { }
        /// <summary> Costruisce un oggetto orario tramite un DateTimeOffset per informazioni più accurate sul fuso orario indicato dal DateTimeOffset fornito </summary>
        /// <param name="data"> Data col datetimeoffset da reinterpretare </param>
        public Orario(DateTimeOffset data) : this(data.Year, data.Month, data.Day, data.Hour, data.Minute, data.Second, data.Millisecond, new FusoOrario(data.Offset)) { }
        /// <summary> Costruisce un oggetto orario tramite ticks e un fuso orario determinato da una stringa determinata attraverso TimeZoneInfo.Id . Nel caso non venga
        /// specificato nulla il fuso viene considerato UTC </summary>
        /// <param name="ticks"> Ticks con cui calcolare la data </param>
        /// <param name="fusoorario"> Fuso orario in cui è informato il DateTime, se non viene specificato viene considerato TimeZoneInfo.Utc </param>
        public Orario(long ticks, FusoOrario fusoorario) : this(new DateTime(ticks), fusoorario.Differenza) { }
        /// <summary> Modifica la data del DateTime data da ricevere in input cambiando il fuso orario a partire da quello fornito  </summary>
        /// <param name="data"> Data da ricevere per la modifica del fuso orario </param>
        /// <param name="zona"> Nome della nuova zona attraverso l'utilizzo del TimeZoneInfo.Id di DotNet</param>
        /// <returns> L'orario del fuso cambiato </returns>
        public static DateTime setFusoOrario(DateTime data,string zona)
        {
            // An empty zone throws here. An unknown id makes FindSystemTimeZoneById throw
            // TimeZoneNotFoundException.
            if (string.IsNullOrEmpty(zona))
                throw new ArgumentNullException("zona");
            var  zonaLocale = TimeZone.CurrentTimeZone; // Fuso orario attuale ovvero quello dell'elaboratore 
            // A DateTime of Kind Utc passes through unchanged. Local or Unspecified values are
            // read as this machine's local time.
            data = zonaLocale.ToUniversalTime(data); // Converto il tempo dalla zona attuale a quella fornita come tipo di fuso orario
            /// ora cambio la zona temporale sul DateTime.U alla nuova, per cui transito attraverso TimeZoneInfo per convertire attraverso la sua stringa di zona
            var target = TimeZoneInfo.FindSystemTimeZoneById(zona);
            return TimeZoneInfo.ConvertTimeFromUtc(data,target); // Ora converto dalla il valore precedente in UTC al fuso orario selezionato
        }
        /// <summary> Modifica la data dell'Orario data da ricevere in input cambiando il fuso orario a partire da quello fornito  </summary>
        /// <param name="data"> Orario da ricevere per la modifica del fuso orario </param>
        /// <param name="zona"> Nome della nuova zona attraverso l'utilizzo del TimeZoneInfo.Id di DotNet</param>
        /// <returns> L'orario del fuso cambiato </returns>
        public static Orario setFusoOrario(Orario data,string zona)
        {
            /// Stesse operazione fatte nel metodo con datetime ma con alcune differenze
            if (data == null)
                throw new ArgumentNullException("data"); // Controllo se la data sia presenta
            if (string.IsNullOrEmpty(zona))
                throw new ArgumentNullException("zona"); // E se la zona non è presente nonostante il metodo si basi su quella
            var zonaLocale = TimeZone.CurrentTimeZone;// Fuso orario attuale ovvero quello dell'elaboratore 
            // data.Data already has Kind Utc, so this step keeps the same instant and yields an
            // Orario with a zero offset.
            data = new Orario(zonaLocale.ToUniversalTime(data.Data)); // Converto il tempo dalla zona attuale a quella fornita come tipo di fuso orario
            /// ora cambio la zona temporale sul DateTime.U alla nuova, per cui transito attraverso TimeZoneInfo per convertire attraverso la sua stringa di zona
            var target = TimeZoneInfo.FindSystemTimeZoneById(zona);
            // Passing target makes the offset come from that zone at this moment, so daylight
            // saving is reflected in the result.
            return new Orario(TimeZoneInfo.ConvertTimeFromUtc(data.Data, target), target); // Ora converto dalla il valore precedente in UTC al fuso orario selezionato
        }
        /// <summary> Un metodo per ricevere tutti i giorni di un mese per un anno determinato direttamente da un bool se l'anno sia Bisestile o meno</summary>
        /// <param name="bisestile"> Indica se l'anno sia bisestile </param>
        /// <returns> Array di 12 numeri col cui funzionamento sarà Array[numero del mese - 1]</returns>
        /// <example>Se Febbraio --> Array[2-1] = Array[1] </example> <br/>
        /// Metodo di esempio <code>Orario.getGiorniDelMese(bisestile)[Mese-1]</code>
        public static int[] getGiorniDelMese(bool bisestile = false)
        {
            // A fresh array is built on each call, so callers may change it. It is indexed with
            // Mese - 1.
            int[] Mesi = new[] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
            // February goes from 28 to 29.
            if (bisestile)
                Mesi[1]++;
            return Mesi;
        }
        /// <summary> Un metodo per ricevere tutti i giorni di un mese per un anno determinato direttamente da un bool se l'anno sia Bisestile o meno</summary>
        /// <param name="bisestile"> Indica se l'anno sia bisestile </param>
        /// <returns> Array di 12 numeri col cui funzionamento sarà Array[numero del mese - 1]</returns>
        /// <example>Se Febbraio --> Array[2-1] = Array[1] </example> <br/>
        public int[] getGiorniDelMese(int anno=1991) =>getGiorniDelMese(isBisestile(anno));
        /// <summary> Metodo Interno utilizzato per controllare se un dato numero da 0 a 59</summary>
        /// <param name="valore"> Il valore intero da controllare eventuale secondo o minuto</param>
        internal static bool MinutiSecondiValidi(int valore)
        {
            // Accepts 0 to 59 inclusive.
            if (valore > -1 && valore < 60)
                return true;
            else return false;
        }
        /// <summary> Metodo Interno utilizzato per controllare se un dato numero dai 1 ai 9999 cui un normale anno</summary>
        /// <param name="valore"> Il valore intero da controllare eventuale anno</param>
        internal static bool AnnoValido(int anno=1991)
        {
            // Accepts 1 to 9999, the year range DateTime supports.
            if (anno > 0 && anno < 10000)
                return true;
            else return false;
        }
        /// <summary>Controlla se una data stringa rispecca un normale orario</summary>
        /// <param name="orario">Orario da controllare </param>
        public static bool isOrario(string orario,out Orario uscita)
        {
            uscita = null; //Inizializzazione
            if (!string.IsNullOrEmpty(orario)) // Controllo se orario sia null
            {
                bool soloCifre=true; // Il bool serve per capire se mi veniva fornito un DateTime standard quindi puntuato oppure una serie di numeri interrotti da vuoti o caratteri puntuali
                StringBuilder scrittore = new StringBuilder(); // Eliminatore di interruzioni/caratteri - quindi scriverà solo i numeri di orario
                foreach (var carattere in orario)
                {
                    // Only digits, separators and punctuation are allowed. A letter such as the
                    // ISO "T" returns false, and so does '+', which is not punctuation.
                    if (!char.IsDigit(carattere))
                    {
                        if (char.IsSeparator(carattere) || char.IsPunctuation(carattere))
                        {
                            soloCifre = false;
                            continue;
                        }
                        else return false;
                    } else scrittore.Append(carattere);
                }
                // Only the digits remain. Example: "2024-03-15" becomes "20240315", eight digits.
                orario = scrittore.ToString();
                // Controllo di sicurezza
                if (!string.IsNullOrEmpty(orario))
                {
                    // Text made of digits alone is read as ticks, not as a date. Example:
                    // "20240315" is 20240315 ticks, about 2.024 seconds after 0001-01-01. More
                    // than 19 digits overflow long and return false.
                    if (soloCifre)
                    {
                        try { uscita = new Orario(long.Parse(orario), FusoOrario.BaseUTC); } // Senza Puntuazioni sara un long
                        catch (Exception) { return false; } // Troppe cifre per dei ticks
                        return true; // Avvio il metodo come long e lo ritorno
                    }
                    // Defaults follow the constructor. The last slot stays 0 unless the digit
                    // count carries it.
                    int[] OrarioDivisioni = new int[] { 1991, 1, 1, 0, 0, 0, 0, 0 }; // Inizializzo un array di tipo int per assembrare i valori dati dalle sottostringhe del orario in un Date, con la data di default del costruttore
                    switch (orario.Length)
                    {
                        case 21: // Con fuso orario id 17010101125502110000
                            OrarioDivisioni[0] = int.Parse(orario.Substring(0, 4)); // Anno
                            OrarioDivisioni[1] = int.Parse(orario.Substring(4, 2));  // Mese
                            OrarioDivisioni[2] = int.Parse(orario.Substring(6, 2)); // Giorno
                            OrarioDivisioni[3] = int.Parse(orario.Substring(8, 2)); // Ora
                            OrarioDivisioni[4] = int.Parse(orario.Substring(10, 2)); // Minuti
                            OrarioDivisioni[5] = int.Parse(orario.Substring(12, 2)); // Secondi
                            OrarioDivisioni[6] = int.Parse(orario.Substring(14, 3)); // Millisecondi
                            OrarioDivisioni[7] = int.Parse(orario.Substring(17, 4)); // Automa
                            break;
                        case 17: // Senza Fuso Orario 17010101125502110
                            OrarioDivisioni[0] = int.Parse(orario.Substring(0, 4));
                            OrarioDivisioni[1] = int.Parse(orario.Substring(4, 2));
                            OrarioDivisioni[2] = int.Parse(orario.Substring(6, 2));
                            OrarioDivisioni[3] = int.Parse(orario.Substring(8, 2));
                            OrarioDivisioni[4] = int.Parse(orario.Substring(10, 2));
                            OrarioDivisioni[5] = int.Parse(orario.Substring(12, 2));
                            OrarioDivisioni[6] = int.Parse(orario.Substring(14, 3));
                            break;
                        case 13: // Data senza anno con fuso orario 010101125502110000
                            OrarioDivisioni[3] = int.Parse(orario.Substring(0, 2));
                            OrarioDivisioni[4] = int.Parse(orario.Substring(2, 2));
                            OrarioDivisioni[5] = int.Parse(orario.Substring(4, 2));
                            OrarioDivisioni[6] = int.Parse(orario.Substring(6, 3));
                            OrarioDivisioni[7] = int.Parse(orario.Substring(9, 4));
                            break;
                        case 9: // Data senza anno senza fuso orario 010101125502110
                            OrarioDivisioni[3] = int.Parse(orario.Substring(0, 2));
                            OrarioDivisioni[4] = int.Parse(orario.Substring(2, 2));
                            OrarioDivisioni[5] = int.Parse(orario.Substring(4, 2));
                            OrarioDivisioni[6] = int.Parse(orario.Substring(6, 3));
                            break;
                        case 8: // Solo data 20240315
                            OrarioDivisioni[0] = int.Parse(orario.Substring(0, 4));
                            OrarioDivisioni[1] = int.Parse(orario.Substring(4, 2));
                            OrarioDivisioni[2] = int.Parse(orario.Substring(6, 2));
                            break;
                        // Example: "10:20:30" gives 10, 20 and 30 on 1991-01-01.
                        case 6:
                            OrarioDivisioni[3] = int.Parse(orario.Substring(0, 2));
                            OrarioDivisioni[4] = int.Parse(orario.Substring(2, 2));
                            OrarioDivisioni[5] = int.Parse(orario.Substring(4, 2));
                            break;
                        // Example: "10:20" gives 10:20 on 1991-01-01.
                        case 4:
                            OrarioDivisioni[3] = int.Parse(orario.Substring(0, 2));
                            OrarioDivisioni[4] = int.Parse(orario.Substring(2, 2));
                            break;
                        case 2:
                            OrarioDivisioni[3] = int.Parse(orario);
                            break;
                        default: return false;
                    }
                    // Out-of-range fields, such as month 13 or 30 February, throw
                    // InvalidException, which becomes false.
                    try
                    {
                        uscita = new Orario(OrarioDivisioni[0],
                        OrarioDivisioni[1],
                        OrarioDivisioni[2],
                        OrarioDivisioni[3],
                        OrarioDivisioni[4],
                        OrarioDivisioni[5],
                        OrarioDivisioni[6],
                        null);
                    }catch(Exception) { return false; } // Nel caso di eccezione ritorno false
                    if (OrarioDivisioni[7] > 0)
                        uscita = new Orario((uscita.Data.AddTicks(OrarioDivisioni[7] * 1000)));
                    return true;
                }
                // Nel caso sia vuoto ritorno false
            }
            return false;
        }

        /// <summary>
        /// Gregorian rule. 2024 and 2000 are leap years, 1900 is not. A year outside 1 to 9999
        /// throws instead of returning false.
        /// </summary>
        public static bool isBisestile(int anno = 1991){
            if (AnnoValido(anno))
            {
                if (anno % 4 == 0)
                {
                    if (anno % 100 == 0)
                    {
                        return (anno % 400 == 0);
                    }
                    return true;
                }
            } else throw new InvalidException("Anno","anno");
            return false;
        }
        public string ToString(string formato = "")
        {
            // Without a format, the default DateTimeOffset text is used. An invalid format string
            // makes DateTimeOffset throw FormatException.
            if (string.IsNullOrEmpty(formato))
                return DataFusoOrario.ToString();
            else return DataFusoOrario.ToString(formato);
        }
        /// <summary>
        /// Equal fields and zone give an equal instant, so the hash agrees with Equals.
        /// </summary>
        public override int GetHashCode() => DataFusoOrario.GetHashCode();
        /// <summary> Confronta l'orario con un altro Orario, DateTime o DateTimeOffset </summary>
        /// <param name="data"> Oggetto da confrontare </param>
        public override bool Equals(object data)
        {
            if (data != null)
            {
                // A DateTime is read with the machine's local offset for that date, whatever its
                // Kind.
                if (data.GetType() == typeof(DateTime))
                    data = new Orario((DateTime)data, TimeZoneInfo.Local);
                if (data.GetType() == typeof(DateTimeOffset))
                    data = new Orario((DateTimeOffset)data);
                // Clock fields and zone are compared, not the instant. 10:00+02:00 and 08:00+00:00
                // are unequal.
                if (data.GetType() == typeof(Orario))
                {
                    Orario altro = (Orario)data;
                    if (Millisecondi == altro.Millisecondi && Secondi == altro.Secondi && Minuti == altro.Minuti &&
                        Ora == altro.Ora && Giorno == altro.Giorno && Mese == altro.Mese && Anno == altro.Anno)
                        return Fusoorario.Equals(altro.Fusoorario);
                }
            }
            return false;
        }
    
        #region Formati
        /// <summary>
        /// Date format if the date doesn't contain miliseconds
        /// </summary>
        /// <value>The formato esteso.</value>
        public static string[] FormatoEsteso => new[] { FormatoData + " " + FormatoOrario, FormatoData + " " + FormatoOrario + sFormatoMilionesimi };
        public static string[] FormatoFile
        {
            get
            {
                return new string[]
                {
                    FormatoData.Replace(Etichette.cTrattini[0]+"", ""),
                    FormatoData.Replace(Etichette.cTrattini[0] +"", "") +" " + FormatoOrario.Replace(Etichette.cPunti[1]+"","")
                };
            }
        }
        #endregion
        /// <summary>
        /// For more information access:
        /// <see href="https://msdn.microsoft.com/en-us/library/system.timezoneinfo(v=vs.110).aspx"></see>
        /// </summary>
        public class FusoOrario {
            /// <summary>
            /// Range -12 to 14 covers the offsets in use worldwide.
            /// </summary>
            public int Ora
            {
                get => iOra;
                set
                {
                    if (value < -12)
                        throw new InvalidException("Ora");
                    else if (value > 14)
                        throw new InvalidException("Ora");
                    else iOra = value;
                }
            }
            private int iOra = 0;
            public int Minuti
            {
                get => iMinuti;
                set
                {
                    // The minutes carry the sign of the hour. Example: TimeSpan -03:30 gives Ora
                    // -3 and Minuti -30.
                    if (!MinutiSecondiValidi(Math.Abs(value))) // Un fuso negativo ha minuti negativi
                        throw new InvalidException("Minuti");
                    else iMinuti = value;
                }
            }
            private int iMinuti = 0;
            public string UTC
            {
                get
                {
                    StringBuilder app = new StringBuilder();
                    if (Ora >= 0)
                        app.Append(Etichette.cPunteggiaturaExtra[2].ToString());
                    else app.Append(Etichette.cTrattini[0].ToString());
                    app.Append(Math.Abs(Ora).ToString());
                    // Zero minutes are omitted, so a whole-hour offset shows only the hour.
                    if (iMinuti != 0)
                        app.Append(Etichette.cPunti[1] + Math.Abs(iMinuti).ToString());
                    return app.ToString();
                }
            }
            /// <summary>
            /// Example: Ora -3 and Minuti -30 give -03:30.
            /// </summary>
            public TimeSpan Differenza => new TimeSpan(Ora,Minuti,0);
            public DateTimeKind Tipo
            {
                get {
                    // Utc is checked first, so an offset of zero is Utc even when the local zone
                    // is also at zero.
                    if (Equals(BaseUTC) || Differenza.Equals(TimeZoneInfo.Utc.BaseUtcOffset))
                        return DateTimeKind.Utc;
                    else if (Equals(Locale) || Differenza.Equals(TimeZoneInfo.Local.BaseUtcOffset))
                        return DateTimeKind.Local;
                    else return DateTimeKind.Unspecified;
                }
            }
            /// <summary> Ritorna la zona geografica del Fuso orario </summary>
            public TimeZoneInfo ZonaGeografica
            {
                get
                {
                    // The first system zone with the same base offset wins. Several zones share an
                    // offset, so the result follows the system list order. Daylight saving is
                    // ignored, and no match throws.
                    foreach (var zona in ZoneGeografiche)
                        if (Differenza.Equals(zona.BaseUtcOffset))
                            return zona;
                    throw new TimeZoneNotFoundException();
                }
            }
            // Static Members for Default Values
            /// <summary> Returns the TimeZoneInfo.Utc,it represents a deafult client</summary>
            public static FusoOrario BaseUTC => new FusoOrario(TimeZoneInfo.Utc.BaseUtcOffset.Hours, TimeZoneInfo.Utc.BaseUtcOffset.Minutes);
            /// <summary> Returns the TimeZoneInfo.Local </summary>
            public static FusoOrario Locale => new FusoOrario(TimeZoneInfo.Local.BaseUtcOffset.Hours,TimeZoneInfo.Local.BaseUtcOffset.Minutes);
            /// <summary>
            /// A new array is built from the system list on each call.
            /// </summary>
            public static TimeZoneInfo[] ZoneGeografiche => TimeZoneInfo.GetSystemTimeZones().ToArray();
            public static string[] IDZoneGeografiche
            {
                get
                {
                    TimeZoneInfo[] Zone = ZoneGeografiche;
                    var Ritorno = new System.Collections.Generic.List<string>();
                    foreach (var zona in Zone)
                        Ritorno.Add(zona.Id);
                    return Ritorno.ToArray();
                }
            }

            // Constructors 
            public FusoOrario(int ora = 0, int minuti= 0)
            {
                // Each part is validated separately. Ora and Minuti are not checked together.
                Ora = ora;
                Minuti = minuti;
            }
            public FusoOrario(TimeSpan differenza) : this(differenza.Hours,differenza.Minutes) { }
            /// <summary>
            /// Uses the zone's base offset, without daylight saving.
            /// </summary>
            public FusoOrario(TimeZoneInfo fusoorario) : this(fusoorario.BaseUtcOffset) { }
            /// <summary>
            /// An unknown id throws TimeZoneNotFoundException.
            /// </summary>
            public FusoOrario(string fusoorario) : this(TimeZoneInfo.FindSystemTimeZoneById(fusoorario)) { }
            public override string ToString()
            {
                return "UTC" + UTC;
            }
            public override bool Equals(object fusoorario)
            {
                // Types must match exactly, and the comparison uses Ora and Minuti, in line with
                // the hash taken from Differenza.
                if (fusoorario != null)
                    if (fusoorario.GetType() == typeof(FusoOrario))
                        if (Ora == ((FusoOrario)fusoorario).Ora)
                            return Minuti == ((FusoOrario)fusoorario).Minuti;
                return false;
            }
            public override int GetHashCode() => Differenza.GetHashCode();
        }
    }

}
