/// <summary>
/// Fixed values for the home screen: rotations in degrees for street, home, work and gym, menu
/// margins, a charge time, and street menu positions.
/// </summary>
internal static class HomeDefine
{
    public const float StreetRotation = 90f;
    public const float HomeRotation = 0f;
    public const float WorkRotation = 180f;
    public const float GymRotation = 270f;

    public const float MenuMargin = 15f;
    public const float MenuMarginDefault = 12.5f;
    public const float APChargeTime = 6f;

    public static float[] StreetMenuPosition = new float[] { 907f, 755f, 603f, 452f, 299f, 147f, -5f };
}
