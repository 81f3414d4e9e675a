/// <summary>
/// The release flag that the ad calls check: true in a release build.
/// </summary>
public class read_date {
#if DEBUG
	public static bool dev_release = false;
#else
	public static bool dev_release = true;
#endif
}
