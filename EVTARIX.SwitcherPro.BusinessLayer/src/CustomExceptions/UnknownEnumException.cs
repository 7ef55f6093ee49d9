using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace EVTARIX.SwitcherPro.BusinessLayer.CustomExceptions
{
    /// <summary>
    /// Serializable together with the protected (info, context) constructor, so the exception can
    /// be serialized and restored. It adds no fields of its own.
    /// </summary>
    [Serializable()]
    public class UnknownEnumException : Exception
    {

        #region Constructors
        public UnknownEnumException()
        {
        }

        public UnknownEnumException(string message)
            : base(message)
        {
        }

        public UnknownEnumException(string message,
            Exception innerException)
            : base(message, innerException)
        {
        }

        // This constructor needs to be implemented
        // if your custom exception class introduces new properties
        protected UnknownEnumException(SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        // This method is needed only if your custom exceptions
        // contain new properties that must be serialized
        // including the base class properties
        [SecurityPermission(SecurityAction.LinkDemand,
            Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(
            SerializationInfo info, StreamingContext context)
        {
            // There is no state of its own to add, so only the base exception data is written.
            base.GetObjectData(info, context);
        }
    }
}
