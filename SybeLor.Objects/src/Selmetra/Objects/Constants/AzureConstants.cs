/*
 * Compile-time constants for push messaging: a cloud-messaging project id, plus a Service Bus
 * connection string and notification hub name for each of a dev and a prod environment.
 */
namespace Selmetra.Objects.Constants
{
    public class AzureConstants
    {
        public const string GoogleCloudMessagingProjectId = "<gcm-project-id>";
        /// <summary>
        /// Const values are copied into each calling assembly at compile time, so changing one
        /// means rebuilding every caller too.
        /// </summary>
        public const string AzureConnectiongStringDev = "Endpoint=sb://<namespace-dev>.servicebus.windows.net/;SharedAccessKeyName=DefaultFullSharedAccessSignature;SharedAccessKey=<shared-access-key-dev>";
        public const string AzureNotificationHubNameDev = "<notification-hub-name-dev>";

        public const string AzureConnectiongStringProd = "Endpoint=sb://<namespace-prod>.servicebus.windows.net/;SharedAccessKeyName=DefaultFullSharedAccessSignature;SharedAccessKey=<shared-access-key-prod>";        
        public const string AzureNotificationHubNameProd = "<notification-hub-name-prod>";        

    }
}
