/// <summary>Schedules the reminder to come back. No device here, so it keeps that it was scheduled.</summary>
public class NotificationUtils
{
	public static bool scheduled;

	public static void StartNotification() { scheduled = true; }
}
