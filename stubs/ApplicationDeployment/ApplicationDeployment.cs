/*
 * Stand-in for System.Deployment.Application.ApplicationDeployment, which Mono's System.Deployment
 * lacks. It answers as .NET Framework does for a program that was not deployed through ClickOnce:
 * reading CurrentDeployment throws InvalidDeploymentException. Compiled into the editor in place
 * of the System.Deployment reference.
 */
using System;

namespace System.Deployment.Application
{
    public class InvalidDeploymentException : SystemException
    {
        public InvalidDeploymentException(string message) : base(message)
        {
        }
    }

    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        public static ApplicationDeployment CurrentDeployment
        {
            get { throw new InvalidDeploymentException("Application identity is not set."); }
        }

        public Version CurrentVersion
        {
            get { return null; }
        }
    }
}
