/*
 * Defines the library's exception types, each of which builds a fixed English message at
 * construction by joining words from ErroriStringhe and Etichette. Most classes keep their
 * reusable fragments in an sMessaggio member and place the caller's name, type or object text
 * around them, usually ending with cPunti[0]. Overloads that take a Type pass either its Name or
 * its FullName to the string overload. The empty array, dictionary and list exceptions build their
 * text by creating an EmptyException and copying its Message.
 */
using System;

namespace Zalmevo
{
    public class ActionFailedException : Exception
    {
        /// <summary>
        /// ActionFailedException("Save") gives "Save failed.", and with a string reason it gives
        /// "Save failed because disk full.".
        /// </summary>
        public ActionFailedException(string azione) :
            base(azione + " " + ErroriStringhe.sFail[1].ToLower()
                + Etichette.cPunti[0])
        { }
        public ActionFailedException(string azione, string motivo) :
            base(azione + " " + ErroriStringhe.sFail[1].ToLower() + " "
                + ErroriStringhe.sBecause.ToLower() + " " + motivo + Etichette.cPunti[0])
        { }
        /// <summary>
        /// The inner exception's Message is appended without a final full stop and is not stored as
        /// InnerException. motivo must not be null, because its Message is read during the base
        /// call.
        /// </summary>
        public ActionFailedException(string azione, Exception motivo) :
            base(azione + " " + ErroriStringhe.sFail[1].ToLower() + " "
                + ErroriStringhe.sBecause.ToLower() + " " + motivo.Message)
        { }
    }

    public class DifferentValuesException : Exception
    {
        protected static string[] sMessaggio => new string[]
        {
            ErroriStringhe.sBe[1].ToLower() + " " + ErroriStringhe.sDifferent.ToLower() + " "
                + ErroriStringhe.sFrom.ToLower(),
            Etichette.sValue[0].ToLower()
        };

        protected DifferentValuesException() : base() { }
        /// <summary>
        /// DifferentValuesException("a", "b") gives "a value is different from b value.", using
        /// sMessaggio[1] twice.
        /// </summary>
        public DifferentValuesException(string oggetto1, string oggetto2) :
            base(oggetto1 + " " + sMessaggio[1] + " " + sMessaggio[0] + " " + oggetto2 + " " + sMessaggio[1]
                + Etichette.cPunti[0])
        { }
    }

    public class EmptyException : ArgumentException
    {
        /// <summary>
        /// Computed once, when the type is first used, as "Can't be empty". The parameterless
        /// constructor gives "This Can't be empty.", and the named one gives "x Can't be empty."
        /// with ParamName set to x.
        /// </summary>
        protected static string sMessaggio { get; } = ErroriStringhe.CanBe(false,ErroriStringhe.sEmpty);

        public EmptyException() : base("This " + sMessaggio + Etichette.cPunti[0]) { }
        public EmptyException(string paramName) :
            base(paramName + " " + sMessaggio + Etichette.cPunti[0], paramName) { }
    }

    public class EmptyArrayException : ArgumentException
    {
        /// <summary>
        /// Index 0 is the possessive suffix "'s array" and index 1 is "Can't be empty". Both are
        /// computed once for the type.
        /// </summary>
        private static string[] sMessaggio { get; } =
        {
            Etichette.Apostrofo("",ErroriStringhe.sLettera[0].ToString().ToLower()) + " "
                + Etichette.sArray[0].ToLower(),
            ErroriStringhe.CanBe(false,ErroriStringhe.sEmpty)
        };

        public EmptyArrayException() : base("This " + Etichette.sArray[0].ToLower() + " "
            + sMessaggio[1] + Etichette.cPunti[0])
        { }
        /// <summary>
        /// For "items", the inner EmptyException produces "items's array Can't be empty.", and only
        /// that message is kept. This overload does not set ParamName.
        /// </summary>
        public EmptyArrayException(string paramName) :
            base(new EmptyException(paramName + sMessaggio[0]).Message)            
        { }
    }

    public class EmptyDictonaryException : ArgumentException
    {
        private static string[] sMessaggio { get; } =
        {
            Etichette.Apostrofo("",ErroriStringhe.sLettera[0].ToString().ToLower()) + " "
                + Etichette.sDictonary[0].ToLower(),
            ErroriStringhe.CanBe(false,ErroriStringhe.sEmpty)
        };

        public EmptyDictonaryException() : base("This " + Etichette.sDictonary[0].ToLower() + " "
            + sMessaggio[1] + Etichette.cPunti[0])
        { }
        /// <summary>
        /// The text reads "&lt;name&gt;'s dictonary Can't be empty."; only this overload also sets
        /// ParamName.
        /// </summary>
        public EmptyDictonaryException(string paramName) :
            base(new EmptyException(paramName + sMessaggio[0]).Message, paramName)
        { }
    }

    public class EmptyListException : ArgumentException
    {
        private static string[] sMessaggio { get; } =
        {
            Etichette.Apostrofo("",ErroriStringhe.sLettera[0].ToString().ToLower()) + " "
                + Etichette.sList[0].ToLower(),
            ErroriStringhe.CanBe(false,ErroriStringhe.sEmpty)
        };

        public EmptyListException() : base("This " + Etichette.sList[0].ToLower() + " "
            + sMessaggio[1] + Etichette.cPunti[0])
        { }
        public EmptyListException(string paramName) :
            base(new EmptyException(paramName + sMessaggio[0]).Message)
        { }
    }

    public class FatalError : System.Exception
    {
        /// <summary>
        /// For example "X" gives "X had Fatal error.".
        /// </summary>
        public FatalError(string paramName) : base(paramName + " " +
            ErroriStringhe.sHave[2].ToLower() + " " + ErroriStringhe.sFatalError +
            Etichette.cPunti[0])
        { }
    }

    public class InvalidException : ArgumentException
    {
        private static string sMessaggio =>
            ErroriStringhe.Is(false, ErroriStringhe.sValid);

        /// <summary>
        /// InvalidException("Int32") gives "This Isn't a valid Int32 value.".
        /// </summary>
        public InvalidException(string typeName) :
            base("This " + ErroriStringhe.Is(false, ErroriStringhe.sValid) + " " + typeName + " "
                + Etichette.sValue[0].ToLower() + Etichette.cPunti[0])
        { }
        /// <summary>
        /// Uses Type.Name, so typeof(int) reports "Int32" without its namespace.
        /// </summary>
        public InvalidException(Type paramType) :
            this(paramType.Name)            
        { }
        /// <summary>
        /// With a parameter name the phrase is lowered and "value" is dropped: ("Int32", "x") gives
        /// "x isn't a valid Int32." and sets ParamName.
        /// </summary>
        public InvalidException(string typeName, string paramName) :
            base(paramName + " " + sMessaggio.ToLower() + " " + typeName
                + Etichette.cPunti[0], paramName)
        { }
        public InvalidException(Type paramType, string paramName) :
            this(paramType.Name, paramName)
        { }

    }

    public class InsufficientValuesException : ArgumentException
    {
        private static string sMessaggio =>
            ErroriStringhe.sInsufficient + " " + Etichette.sValue[1].ToLower();

        /// <summary>
        /// The text "Insufficient values" has no full stop and does not mention the parameter, even
        /// when paramName is given.
        /// </summary>
        public InsufficientValuesException() : base(sMessaggio)
        { }
        public InsufficientValuesException(string paramName) : base(sMessaggio, paramName)
        { }
    }

    public class MoreThisThatException : Exception
    {
        private static string[] sMessaggio => new string[]
            {
                "There " + ErroriStringhe.sBe[2].ToLower() + " "
                    + ErroriStringhe.sMore.ToLower(),
                ErroriStringhe.sThen.ToLower() + " " + ErroriStringhe.sThat.ToLower()
            };


        /// <summary>
        /// ("apples", "pears") gives "There are more apples then pears.".
        /// </summary>
        public MoreThisThatException(string oggetto1, string oggetto2) :
            base(sMessaggio[0] + " " + oggetto1 + " " + sMessaggio[1]
                + " " + oggetto2 + Etichette.cPunti[0])
        { }
    }
    public class NegativeException : ArgumentException
    {
        /// <summary>
        /// The whole phrase is lowered to "can't be negative", and neither constructor adds a full
        /// stop, giving "This can't be negative" or "x can't be negative".
        /// </summary>
        private static string sMessaggio =>
            ErroriStringhe.CanBe(false,ErroriStringhe.sNegative).ToLower();

        public NegativeException() : base("This " + sMessaggio)
        { }
        public NegativeException(string paramName) :
            base(paramName + " " + sMessaggio, paramName)
        { }
    }

    public class NoInternetException : Exception
    {
        public NoInternetException() : base(
            ErroriStringhe.sNo[0] + " " + Etichette.sInternet.ToLower()
                + " " + Etichette.sConnetion[0].ToLower() + " " + ErroriStringhe.sDetect[1]
                + Etichette.cPunti[0])
        { }
    }

    public class NotFoundException : ArgumentException
    {
        /// <summary>
        /// No full stop is added. The Type overloads pass FullName, unlike InvalidException, so
        /// typeof(int) gives "System.Int32 not found".
        /// </summary>
        private static string sMessaggio =>
            ErroriStringhe.sNo[1].ToLower() + " " + ErroriStringhe.sFind[1].ToLower();

        public NotFoundException(string typeName) :
            base(typeName + " " + sMessaggio)
        { }
        public NotFoundException(System.Type paramType) :
            this(paramType.FullName)
        { }
        public NotFoundException(string typeName, string paramName) :
            base(typeName + " " + sMessaggio, paramName)
        { }
        public NotFoundException(System.Type paramType, string paramName) :
            this(paramType.FullName, paramName)
        { }
    }

    public class NotInsideException : ArgumentException
    {
        private static string sMessaggio =>
            ErroriStringhe.sBe[2].ToLower() + " " + ErroriStringhe.sNo[1].ToLower() + " " + ErroriStringhe.sInside[0].ToLower();

        /// <summary>
        /// ("List", "x") gives "x are not inside list.". dove must not be null, because it is
        /// lowered.
        /// </summary>
        public NotInsideException(string dove, string paramName) :
            base(paramName + " " + sMessaggio + " " + dove.ToLower()
                + Etichette.cPunti[0], paramName)
        { }
    }

    public class NotSetException : ArgumentException
    {
        /// <summary>
        /// Index 0 is "not set", index 1 is "At Least", and index 2 is "isn't a setting". Only the
        /// array overloads use indices 1 and 2.
        /// </summary>
        private static string[] sMessaggio => new string[]
            {
                ErroriStringhe.sNo[1].ToLower() + " " + ErroriStringhe.sSet[0].ToLower(),
                ErroriStringhe.At(ErroriStringhe.sLeast),
                ErroriStringhe.Is(false, ErroriStringhe.sSet[2]).ToLower()
            };

        public NotSetException() : base("This " + sMessaggio[0] + Etichette.cPunti[0]) { }
        public NotSetException(string paramName) :
            base(paramName + " " + sMessaggio[0] + Etichette.cPunti[0], paramName) { }
        public NotSetException(Type paramType) :
            base(paramType.Name + " " + sMessaggio[0] + Etichette.cPunti[0]) { }
        public NotSetException(Type paramType, string paramName) :
            base(paramType.Name + " " + sMessaggio[0] + Etichette.cPunti[0], paramName) { }
        /// <summary>
        /// For {"a","b"} the middle part is OneParameter lowered, so the text reads "At Least one
        /// of one this parameters(a,b) isn't a setting.". A null or empty array drops the bracketed
        /// list.
        /// </summary>
        public NotSetException(string[] paramArray) : base(
            sMessaggio[1] + " " + ErroriStringhe.OneParameter(paramArray).ToLower()
                + " " + sMessaggio[2] + Etichette.cPunti[0])
        { }
        public NotSetException(string[] paramArray, string paramName) : base(
            sMessaggio[1] + " " + ErroriStringhe.OneParameter(paramArray).ToLower()
                + " " + sMessaggio[2] + Etichette.cPunti[0], paramName)
        { }
    }

    public class NullToSetException : ArgumentException
    {
        private static string[] sMessaggio => new string[]
            {
                "There " + ErroriStringhe.sBe[1].ToLower(),
                ErroriStringhe.sNo[0].ToLower(),
                ErroriStringhe.sTo.ToLower() + " " + ErroriStringhe.sSet[0].ToLower()
            };

        /// <summary>
        /// Gives "There is nothing to set", without a full stop.
        /// </summary>
        public NullToSetException() :
            base(sMessaggio[0] + " " + ErroriStringhe.sNothing.ToLower() + " " + sMessaggio[2])
        { }
        /// <summary>
        /// paramName is lowered and must not be null: "Value" gives "There is no value to set.",
        /// while ParamName keeps the original case.
        /// </summary>
        public NullToSetException(string paramName) :
            base(sMessaggio[0] + " " + sMessaggio[1] + " "
                + paramName.ToLower() + " " + sMessaggio[2] + Etichette.cPunti[0], paramName
            )
        { }
        /// <summary>
        /// Uses FullName, so typeof(string) yields "There is no system.string to set.".
        /// </summary>
        public NullToSetException(Type paramType) : this(paramType.FullName)
        { }
    }
}
