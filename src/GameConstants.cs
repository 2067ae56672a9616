/// <summary>
/// Values shared by the game's screens.
/// </summary>
public static class GameConstants
{
    public static bool videoAdShown;
    public static int SelectedVehicle;
    public static string rateUsUrl = "market://details?id=com.yourcompany.carparking";
    public static string keyForLevel = "Level";
}
