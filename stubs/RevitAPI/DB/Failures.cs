// Stand-in for the Revit API's failure handling (Autodesk.Revit.DB): what a transaction's failure
// preprocessor is handed and returns. The host, here the caller, fills the FailuresAccessor.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Revit's enum also has ProceedWithCommit and WaitForUserInput; this stub keeps only these
    /// two.
    /// </summary>
    public enum FailureProcessingResult
    {
        Continue,
        ProceedWithRollBack
    }

    /// <summary>
    /// Revit defines more resolution types than these three.
    /// </summary>
    public enum FailureResolutionType
    {
        Default,
        DeleteElements,
        FixElements
    }

    public class FailureDefinitionId
    {
        public FailureDefinitionId(Guid guid)
        {
            Guid = guid;
        }

        public Guid Guid { get; }

        public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b)
        {
            return a?.Guid == b?.Guid;
        }

        public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is FailureDefinitionId other && other == this;
        }

        public override int GetHashCode()
        {
            return Guid.GetHashCode();
        }
    }

    public static class BuiltInFailures
    {
        public static class FamilyFailures
        {
            public static FailureDefinitionId CannotMakeTypeCB { get; } =
                new FailureDefinitionId(new Guid("3b7ab1ad-1f5c-4e3a-9b0e-6b1f0c2a7e01"));
        }
    }

    public class FailureMessageAccessor
    {
        private readonly FailureDefinitionId _id;

        public FailureMessageAccessor(FailureDefinitionId id)
        {
            _id = id;
        }

        public FailureDefinitionId GetFailureDefinitionId()
        {
            return _id;
        }
    }

    /// <summary>
    /// Revit builds this accessor itself and has no AddFailure; in this stub the caller creates and
    /// fills it.
    /// </summary>
    public class FailuresAccessor
    {
        private readonly List<FailureMessageAccessor> _messages = new List<FailureMessageAccessor>();
        private readonly Dictionary<FailureMessageAccessor, IList<FailureResolutionType>> _attempts =
            new Dictionary<FailureMessageAccessor, IList<FailureResolutionType>>();

        /// <summary>
        /// Records a failure of the transaction with the resolutions already tried on it.
        /// </summary>
        public void AddFailure(FailureMessageAccessor message, params FailureResolutionType[] attempted)
        {
            _messages.Add(message);
            _attempts[message] = new List<FailureResolutionType>(attempted);
        }

        public IList<FailureMessageAccessor> GetFailureMessages()
        {
            return _messages;
        }

        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor failure)
        {
            return _attempts[failure];
        }
    }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }
}
