/// <summary>
/// The addresses that the menu opens; placeholders.
/// </summary>
public class links {
	public static string privacy_link = "https://example.com/privacy";
	public static string rate_us_link = "https://example.com/rate_us";
	public static string more_games_link = "https://example.com/more_games";
}
