using System;
using Zalmevo.Variabili;

namespace Zalmevo.Percorsi
{
    /// <summary> Determina se il percorso non sia valido </summary>
    public class InvalidPathException : InvalidException
    {
        /// <summary>
        /// The message is the sPath[0] label, and paramName is passed on to InvalidException.
        /// </summary>
        public InvalidPathException() : base(Etichette.sPath[0]) { }
        public InvalidPathException(string paramName) : base(Etichette.sPath[0], paramName) { }
    }
    /// <summary> Determina se il percorso non sia stato trovato </summary>
    public class PathNotFoundException : NotFoundException
    {
        /// <summary>
        /// Same pattern as InvalidPathException, built on NotFoundException.
        /// </summary>
        public PathNotFoundException() : base(Etichette.sPath[0]) { }
        public PathNotFoundException(string paramName) : base(Etichette.sPath[0], paramName) { }
    }
    /// <summary> Determina se il percorso di analisi sia effettivamente un percorso </summary>
    public class PhishingAttemptException : ArgumentException
    {
        /// <summary>
        /// The message is assembled from labels and closed with cPunti[0]. This overload puts sThis
        /// where the other puts paramName.
        /// </summary>
        public PhishingAttemptException() : base(ErroriStringhe.sProbably + " " + ErroriStringhe.sThis + " " + ErroriStringhe.sBe[1].ToLower() + " " + ErroriStringhe.sA[0].ToLower() + " " + ErroriStringhe.sPhishing + Etichette.cPunti[0])
        { }
        public PhishingAttemptException(string paramName) : base(ErroriStringhe.sProbably + " " + paramName + " " + ErroriStringhe.sBe[1].ToLower() + " " + ErroriStringhe.sA[0].ToLower() + " " + ErroriStringhe.sPhishing + Etichette.cPunti[0], paramName)
        { }
    }
}
