/*
 * Three exception types that only pass a message to the base Exception;
 * FuzzyScale.AddScaleRelation throws WrongFScaleTruthValueException when a relation's truth value
 * is not one of the scale's own.
 */
using System;

namespace LANRERIA.MVAController.Exceptions
{
    class ScalesAtributeException : Exception
    {
        public ScalesAtributeException(string zprava) : base(zprava) { }
    }

    class WrongFScaleTruthValueException : Exception
    {
        public WrongFScaleTruthValueException(string zprava) : base(zprava) { }
    }

    class NotFoundObjectInRelationException:Exception
    {
        public NotFoundObjectInRelationException(string zprava) : base(zprava) { }
    }
}
