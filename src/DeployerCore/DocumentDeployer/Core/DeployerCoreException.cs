/*
 * Exception raised by the deployer core; two constructors pass the message through string.Format,
 * so literal braces there must be doubled.
 */
using System;

namespace Norrevik.DocumentDeployer.Core
{
    public class DeployerCoreException : ApplicationException
    {
        public DeployerCoreException(string message) : base(message) { }
        public DeployerCoreException(string message, params string[] formatting) : base(string.Format(message, formatting)) { }
        public DeployerCoreException(string message, Exception innerException, params string[] formatting) : base(string.Format(message, formatting), innerException) { }
    }
}
