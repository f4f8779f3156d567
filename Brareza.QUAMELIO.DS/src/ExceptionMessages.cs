namespace Brareza.QUAMELIO.DS
{
    /// <summary>
    /// Maintains a set of consts for internal exception's names and messages.
    /// </summary>
    public class ExceptionMessages
    {
        #region QUAMELIOInsufficientPermissionException

        /// <summary>
        /// Message format parameters:
        ///     0 - user name
        ///     1 - command name
        /// </summary>
        public const string QUAMELIOInsufficientPermissionException_Name = "QUAMELIOInsufficientPermissionException";

        /// <summary>
        /// Message format parameters:
        ///     0 - user name
        ///     1 - command name
        /// </summary>
        public const string QUAMELIOInsufficientPermissionException_Message =
            "User {0} has insufficient permission to execute command {1}.";

        #endregion

        #region QUAMELIODoesNotExistException

        /// <summary>
        /// Message format parameters:
        ///     0 - item name
        ///     1 - item value
        /// </summary>
        public const string QUAMELIODoesNotExistException_Name = "QUAMELIODoesNotExistException";

        /// <summary>
        /// Message format parameters:
        ///     0 - item name
        ///     1 - item value
        /// </summary>
        public const string QUAMELIODoesNotExistException_Message =
            "{0} {1} does not exist.";

        #endregion

        #region QUAMELIOInvalidTypeException

        /// <summary>
        /// Message format parameters:
        ///     0 - item name
        ///     1 - item type
        /// </summary>
        public const string QUAMELIOInvalidTypeException_Name = "QUAMELIOInvalidTypeException";

        /// <summary>
        /// Message format parameters:
        ///     0 - item name
        ///     1 - item type
        /// </summary>
        public const string QUAMELIOInvalidTypeException_Message = "{0} is not of type {1}.";

        #endregion

        #region QUAMELIOInternalException

        /// <summary>
        /// Message format parameters:
        ///     0 - message
        /// </summary>
        public const string QUAMELIOInternalException_Name = "QUAMELIOInternalException";

        /// <summary>
        /// Message format parameters:
        ///     0 - message
        /// </summary>
        public const string QUAMELIOInternalException_Message = "An internal exception occurred: {0}";

        #endregion

        #region QUAMELIOInvalidParameterException

        /// <summary>
        /// Message format parameters:
        ///     0 - parameter name
        ///     1 - additional info
        /// </summary>
        public const string QUAMELIOInvalidParameterException_Name = "QUAMELIOInvalidParameterException";

        /// <summary>
        /// Message format parameters:
        ///     0 - parameter name
        ///     1 - explanation
        /// </summary>
        public const string QUAMELIOInvalidParameterException_Message = "Invalid parameter {0}. {1}";

        #endregion

        #region QUAMELIONoProductExistsException

        /// <summary>
        /// Message format parameters:
        ///     0 - product name
        ///     1 - additional info
        /// </summary>
        public const string QUAMELIONoProductExistsException_Name = "QUAMELIONoProductExistsException";

        /// <summary>
        /// Message format parameters:
        ///     0 - resource name
        ///     1 - additional info
        /// </summary>
        public const string QUAMELIONoProductExistsException_Message =
            "{0} was not found. This product must be installed before calling related methods. {1}";

        #endregion

        #region QUAMELIOInvalidLicenseException

        /// <summary>
        /// Message format parameters:
        ///     0 - product name
        ///     1 - additional info
        /// </summary>
        public const string QUAMELIOInvalidLicenseException_Name = "QUAMELIOInvalidLicenseException";

        /// <summary>
        /// Message format parameters:
        ///     0 - resource name
        ///     1 - additional info
        /// </summary>
        public const string QUAMELIOInvalidLicenseException_Message =
            "A license for {0} was not found or is expired. A valid license must exist before calling related methods. {1}";

        #endregion
    }
}
