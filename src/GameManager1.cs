/// <summary>
/// Static selection flags and volumes, outliving scene loads, reset per test.
/// </summary>
public class GameManager1 {
	public static bool make_character_selection, make_weapon_selection;
	public static float sound_volume, music_volume;
}
