// Stands in for ClickOnce's System.Deployment.Application (ApplicationDeployment and its update
// types), which Mono's System.Deployment.dll lacks. The program is never network-deployed here,
// so IsNetworkDeployed is false and the update members are never reached.
using System.ComponentModel;

namespace System.Deployment.Application
{
    /// <summary>
    /// The running program's deployment. It is never network-deployed.
    /// </summary>
    public sealed class ApplicationDeployment
    {
        private ApplicationDeployment()
        {
        }

        public static bool IsNetworkDeployed => false;

        /// <summary>
        /// Throws, as there is no network deployment to return.
        /// </summary>
        public static ApplicationDeployment CurrentDeployment =>
            throw new InvalidDeploymentException("Приложение не развернуто через ClickOnce.");

        public event AsyncCompletedEventHandler UpdateCompleted { add { } remove { } }

        public UpdateCheckInfo CheckForDetailedUpdate() => new UpdateCheckInfo();

        public bool Update() => false;
    }

    /// <summary>
    /// Result of an update check: no update is ever available.
    /// </summary>
    public class UpdateCheckInfo
    {
        public bool UpdateAvailable => false;

        public bool IsUpdateRequired => false;

        public Version MinimumRequiredVersion => null;
    }

    public class DeploymentException : SystemException
    {
        public DeploymentException(string message) : base(message)
        {
        }
    }

    public class DeploymentDownloadException : DeploymentException
    {
        public DeploymentDownloadException(string message) : base(message)
        {
        }
    }

    public class InvalidDeploymentException : DeploymentException
    {
        public InvalidDeploymentException(string message) : base(message)
        {
        }
    }
}
