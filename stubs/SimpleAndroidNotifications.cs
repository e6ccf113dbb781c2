// Stand-in for the Android notifications plug-in, not the plug-in itself: MainMenuManager only
// names its namespace, so it holds one empty class.
namespace Assets.SimpleAndroidNotifications
{
    public static class NotificationManager
    {
    }
}
