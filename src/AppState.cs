/// <summary>
/// The app's state.
/// </summary>
public class AppState : GlobalSingletonBehaviour<AppState>
{
    public static class EventTypes
    {
        /// <summary>
        /// An opened push notification: message, additional data, whether the app was active.
        /// </summary>
        public const string pnsNotification = "pnsNotification";
    }

    /// <summary>
    /// While true, widgets that don't ignore it take no touch.
    /// </summary>
    public bool lockWidgets;

    public ParentalGateService parentalGateSvc = new ParentalGateService();
}
